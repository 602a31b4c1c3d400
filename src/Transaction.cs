/*
 * Records one account entry, created in one of three ways. It can be stamped with the current time
 * and no attention flag, given an explicit date and flag (as Load does), or copied from a schedule
 * for a given posting date. Sorting uses CompareTo, which orders entries newest first.
 */
#region Using Directives

using System;

#endregion

namespace MoneyMate.Classes
{
	[Serializable]
	public class Transaction : IComparable<Transaction>
	{
		#region Properties (5) 

		public decimal Amount
		{
			get
			{
				return _amount;
			}
			set
			{
				_amount = value;
			}
		}
		public bool Attention
		{
			get
			{
				return _attention;
			}
			set
			{
				_attention = value;
			}
		}
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}
		public TransactionType Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		#endregion Properties 

		#region Constructors (4) 

		private Transaction()
		{
		}

		public Transaction( decimal amount, string description, TransactionType type )
		{
			_type = type;
			_description = description;
			_amount = amount;
			// Stamped at construction time, not at the time it is added to an account.
			_date = DateTime.Now;
			_attention = false;
		}
		public Transaction( decimal amount, string description, TransactionType type, DateTime date, bool attention )
		{
			_type = type;
			_description = description;
			_amount = amount;
			_date = date;
			_attention = attention;
		}
		/// <summary>
		/// Copies the template's values, so later edits to the schedule do not change entries that
		/// have already been posted.
		/// </summary>
		public Transaction( ScheduledTransaction schedule, DateTime date )
		{
			_type = schedule.Type;
			_description = schedule.Description;
			_amount = schedule.Amount;
			_date = date;
			_attention = schedule.Attention;
		}

		#endregion Constructors 

		#region Methods (1) 

		//// Public Methods (1) 

		public int CompareTo( Transaction other )
		{
			// The comparison is reversed to put newer entries first. If this entry is dated day 5
			// and the other day 2, the call returns a negative number and this entry sorts first.
			// A null argument throws.
			return other.Date.CompareTo( Date );
		}

		#endregion Methods 

		#region Fields (5) 

		private decimal _amount;
		private bool _attention;
		private string _description;
		private DateTime _date;
		private TransactionType _type;

		#endregion Fields 
	}
}
