/*
 * Keeps a named account whose balance is rebuilt from its transaction history. Credits add to the
 * total and every other type subtracts. UpdateSchedules turns scheduled transactions into history
 * entries by stepping one day at a time from the last update up to today. Both UpdateSchedules and
 * AddTransaction recompute the balance after they change the history.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace MoneyMate.Classes
{
	[Serializable]
	public class Account
	{
		#region Fields (5) 

		private string _name;
		private decimal _balance;
		private List<ScheduledTransaction> _schedules = new List<ScheduledTransaction>();
		private List<Transaction> _history = new List<Transaction>();
		/// <summary>
		/// Starting at the creation time means a new account posts no schedules for days before it
		/// existed.
		/// </summary>
		private DateTime _lastScheduleUpdate = DateTime.Now;

		#endregion Fields 

		#region Properties (5) 

		// Public Properties (5) 

		public List<Transaction> History
		{
			get
			{
				return _history;
			}
		}
		public DateTime LastScheduleUpdate
		{
			get
			{
				return _lastScheduleUpdate;
			}
			set
			{
				_lastScheduleUpdate = value;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public List<ScheduledTransaction> Schedules
		{
			get
			{
				return _schedules;
			}
			set
			{
				_schedules = value;
			}
		}
		public decimal Balance
		{
			get
			{
				// The balance is recomputed from the full history on every read, so a read costs
				// time proportional to the number of transactions.
				CalculateBalance();
				return _balance;
			}
		}

		#endregion Properties 

		#region Constructors (1) 

		public Account( string name )
		{
			_name = name;
		}

		#endregion Constructors 

		#region Methods (3) 

		// Public Methods (3) 

		public void CalculateBalance()
		{
			// Reset before summing. For example, a credit of 100 and a debit of 30 give 70.
			_balance = 0;
			foreach ( Transaction tran in _history )
			{
				if ( tran.Type == TransactionType.Credit )
					_balance += tran.Amount;
				else
					_balance -= tran.Amount;
			}
		}
		public void UpdateSchedules()
		{
			// Only the date parts are compared. If the last update was day 3 and today is day 5,
			// days 4 and 5 are processed. Running again the same day adds nothing, so schedules
			// are not posted twice.
			while ( _lastScheduleUpdate.Date < DateTime.Now.Date )
			{
				_lastScheduleUpdate = _lastScheduleUpdate.AddDays( 1 );
				foreach ( ScheduledTransaction schedule in _schedules )
				{
					// A schedule for day 31 does not fire in a month with fewer days.
					if ( schedule.DayOfMonth == _lastScheduleUpdate.Day )
					{
						Transaction t = new Transaction( schedule, _lastScheduleUpdate );
						_history.Add( t );
					}
				}
			}
			CalculateBalance();
		}
		public void AddTransaction( Transaction tran )
		{
			_history.Add( tran );
			CalculateBalance();
		}

		#endregion Methods 
	}
}
