/*
 * Checks that sorting a list of Transaction objects with the default comparer puts them in
 * descending date order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using MoneyMate.Classes;
using Xunit;

#endregion

namespace MoneyMate.Classes.Tests
{
	public class TransactionTests
	{
		#region Methods (1) 

		[Fact]
		public void SortPutsTheNewestFirst()
		{
			DateTime day = new DateTime( 2026, 5, 10 );
			List<Transaction> history = new List<Transaction>();
			// The items are added middle, oldest, newest. Sort has to rely on Transaction's own
			// comparison to reach the order newest, middle, oldest.
			history.Add( new Transaction( 1m, "Middle", TransactionType.Debit, day, false ) );
			history.Add( new Transaction( 1m, "Oldest", TransactionType.Debit, day.AddDays( -1 ), false ) );
			history.Add( new Transaction( 1m, "Newest", TransactionType.Debit, day.AddDays( 1 ), false ) );

			history.Sort();

			Assert.Equal( new[] { "Newest", "Middle", "Oldest" }, history.ConvertAll( t => t.Description ) );
		}

		#endregion Methods 
	}
}
