/*
 * Checks two parts of Account. Balance should be credits minus debits, worked out from History.
 * UpdateSchedules should fire only the schedules whose day of month falls after LastScheduleUpdate
 * and no later than today.
 */
#region Using Directives

using System;
using MoneyMate.Classes;
using Xunit;

#endregion

namespace MoneyMate.Classes.Tests
{
	public class AccountTests
	{
		#region Methods (2) 

		[Fact]
		public void BalanceIsCreditsLessDebitsIncludingDirectHistoryChanges()
		{
			Account account = new Account( "Current" );
			account.AddTransaction( new Transaction( 100m, "Salary", TransactionType.Credit ) );
			account.AddTransaction( new Transaction( 30.25m, "Food", TransactionType.Debit ) );
			Assert.Equal( 69.75m, account.Balance );

			// This adds straight to History and skips AddTransaction, yet the balance still moves
			// from 69.75 to 60. That only works if Balance is worked out from History each time
			// and not kept as a running total.
			account.History.Add( new Transaction( 9.75m, "Bus", TransactionType.Debit ) );
			Assert.Equal( 60m, account.Balance );
		}

		[Fact]
		public void UpdateSchedulesFiresOnMatchingDaysAfterTheStartingDayUpToToday()
		{
			// The update starts three days back, so the days that count are start+1 through
			// start+3. The schedule on the starting day is skipped, the one on start+2 fires, and
			// the one on start+4 has not come yet.
			DateTime start = DateTime.Now.AddDays( -3 );
			Account account = new Account( "Current" );
			account.LastScheduleUpdate = start;
			account.Schedules.Add( new ScheduledTransaction( "Starting day", 5m, start.Day, TransactionType.Debit, false ) );
			account.Schedules.Add( new ScheduledTransaction( "Refund", 40m, start.AddDays( 2 ).Day, TransactionType.Credit, true ) );
			account.Schedules.Add( new ScheduledTransaction( "Tomorrow", 9m, start.AddDays( 4 ).Day, TransactionType.Debit, false ) );

			account.UpdateSchedules();

			Transaction fired = Assert.Single( account.History );
			Assert.Equal( "Refund", fired.Description );
			Assert.Equal( 40m, fired.Amount );
			Assert.Equal( TransactionType.Credit, fired.Type );
			Assert.True( fired.Attention );
			// The fired transaction takes the date of its matching day, and LastScheduleUpdate
			// moves on to the last day checked, which is start+3.
			Assert.Equal( start.AddDays( 2 ), fired.Date );
			Assert.Equal( start.AddDays( 3 ), account.LastScheduleUpdate );
			Assert.Equal( 40m, account.Balance );
		}

		#endregion Methods 
	}
}
