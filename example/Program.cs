/*
 * Builds a profile holding one account with a credit, a debit and a monthly rent schedule, then
 * saves it to the path given as the first argument. It loads the file back and prints each
 * account's balance and its history, newest first.
 */
#region Using Directives

using System;
using MoneyMate.Classes;

#endregion

namespace MoneyMate.Example
{
	public static class Program
	{
		#region Methods (1) 

		public static void Main( string[] args )
		{
			Profile profile = new Profile();
			Account account = new Account( "Current" );
			account.AddTransaction( new Transaction( 1500m, "Salary", TransactionType.Credit ) );
			account.AddTransaction( new Transaction( 42.50m, "Groceries", TransactionType.Debit ) );
			// Using today's day of month makes the rent schedule fall due today.
			account.Schedules.Add( new ScheduledTransaction( "Rent", 700m, DateTime.Now.Day, TransactionType.Debit, true ) );
			// Setting the last update three days back gives UpdateSchedules days to walk through
			// up to today, so the rent is booked when it runs.
			account.LastScheduleUpdate = DateTime.Now.AddDays( -3 );
			account.UpdateSchedules();
			profile.Accounts.Add( account );
			// With no command-line argument, args[0] throws IndexOutOfRangeException before
			// anything is written.
			profile.Save( args[0] );

			foreach ( Account loaded in Profile.Load( args[0] ).Accounts )
			{
				loaded.History.Sort();
				Console.WriteLine( "{0}: {1}", loaded.Name, loaded.Balance );
				foreach ( Transaction tran in loaded.History )
				{
					Console.WriteLine( "  {0:yyyy-MM-dd}  {1}  {2,10}  {3}", tran.Date, Shared.TransactionTypeAsString( tran.Type ), tran.Amount, tran.Description );
				}
			}
			Shared.Log( "Example saved and loaded " + args[0] );
		}

		#endregion Methods 
	}
}
