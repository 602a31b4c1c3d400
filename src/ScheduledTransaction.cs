/*
 * Holds a recurring transaction template. Account.UpdateSchedules copies its description, amount,
 * type and attention flag into a new Transaction on each day whose day of the month matches
 * DayOfMonth.
 */
#region Using Directives

using System;

#endregion

namespace MoneyMate.Classes
{
	public class ScheduledTransaction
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
		/// <summary>
		/// Compared with the calendar day (1 to 31). No range is enforced, so a value outside that
		/// range never fires.
		/// </summary>
		public int DayOfMonth
		{
			get
			{
				return _dayofmonth;
			}
			set
			{
				_dayofmonth = value;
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

		#region Constructors (2) 

		public ScheduledTransaction( string description, decimal amount, int dayofmonth, TransactionType type, bool attention )
		{
			_description = description;
			_amount = amount;
			_dayofmonth = dayofmonth;
			_type = type;
			_attention = attention;
		}
		/// <summary>
		/// This leaves a null description, a zero amount and day 0, which never matches. The type
		/// is 0, which is neither Credit nor Debit, so it is saved as "DB".
		/// </summary>
		public ScheduledTransaction()
		{
		}

		#endregion Constructors 

		#region Fields (5) 

		private decimal _amount;
		private bool _attention;
		private int _dayofmonth;
		private string _description;
		private TransactionType _type;

		#endregion Fields 
	}
}
