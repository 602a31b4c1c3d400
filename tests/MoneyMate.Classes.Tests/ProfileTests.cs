/*
 * Round-trips a fixed profile through Profile.Save and Profile.Load. It checks the XML layout Save
 * writes, that every field comes back under a comma-decimal culture, and that Load returns an
 * empty profile only when the file is missing, not when it is malformed.
 */
#region Using Directives

using System;
using System.Globalization;
using System.IO;
using System.Xml;
using MoneyMate.Classes;
using Xunit;

#endregion

namespace MoneyMate.Classes.Tests
{
	public class ProfileTests
	{
		#region Methods (4) 

		/// <summary>
		/// Fixed dates keep the round-trip comparisons exact. The empty Savings account checks that
		/// an account with no transactions or schedules is still written and read back.
		/// </summary>
		private static Profile MakeProfile()
		{
			Account account = new Account( "Current" );
			account.LastScheduleUpdate = new DateTime( 2026, 3, 4, 5, 6, 7, DateTimeKind.Local );
			account.AddTransaction( new Transaction( 250.5m, "Salary", TransactionType.Credit, new DateTime( 2026, 3, 1, 9, 0, 0, DateTimeKind.Local ), true ) );
			account.AddTransaction( new Transaction( 20m, "Food", TransactionType.Debit, new DateTime( 2026, 3, 2, 9, 0, 0, DateTimeKind.Local ), false ) );
			account.Schedules.Add( new ScheduledTransaction( "Rent", 700.25m, 28, TransactionType.Debit, true ) );
			Profile profile = new Profile();
			profile.Accounts.Add( account );
			profile.Accounts.Add( new Account( "Savings" ) );
			return profile;
		}

		[Fact]
		public void SaveWritesAccountsWithTransactionsBeforeSchedules()
		{
			string file = Path.GetTempFileName();
			Assert.True( MakeProfile().Save( file ) );

			XmlDocument doc = new XmlDocument();
			doc.Load( file );
			// The expected layout has one account element per account, under /profile/accounts,
			// named by its name attribute. Each account holds its transactions element before its
			// schedules element, and the type attribute is written as CR for credit and DB for
			// debit.
			XmlNodeList accounts = doc.SelectNodes( "/profile/accounts/account" );
			Assert.Equal( 2, accounts.Count );
			Assert.Equal( "Current", accounts[0].Attributes["name"].Value );
			Assert.Equal( "transactions", accounts[0].ChildNodes[0].Name );
			Assert.Equal( "schedules", accounts[0].ChildNodes[1].Name );
			Assert.Equal( "CR", accounts[0].ChildNodes[0].ChildNodes[0].Attributes["type"].Value );
			Assert.Equal( "DB", accounts[0].ChildNodes[0].ChildNodes[1].Attributes["type"].Value );
			Assert.Equal( "DB", accounts[0].ChildNodes[1].ChildNodes[0].Attributes["type"].Value );
		}

		[Fact]
		public void LoadReadsBackWhatSaveWrote()
		{
			string file = Path.GetTempFileName();
			CultureInfo culture = CultureInfo.CurrentCulture;
			// Both Save and Load run under de-DE, where the decimal separator is a comma, so
			// amounts such as 250.5 and 700.25 must still survive the round trip. The old culture
			// is put back before the asserts.
			CultureInfo.CurrentCulture = new CultureInfo( "de-DE" );
			MakeProfile().Save( file );

			Profile loaded = Profile.Load( file );
			CultureInfo.CurrentCulture = culture;

			Assert.Equal( 2, loaded.Accounts.Count );
			Account account = loaded.Accounts[0];
			Assert.Equal( "Current", account.Name );
			// DateTime equality compares ticks only, so the expected value needs no Kind to match
			// the local time that was saved.
			Assert.Equal( new DateTime( 2026, 3, 4, 5, 6, 7 ), account.LastScheduleUpdate );
			// 250.5 credit less 20 debit gives 230.5.
			Assert.Equal( 230.5m, account.Balance );
			Transaction credit = account.History[0];
			Assert.Equal( 250.5m, credit.Amount );
			Assert.Equal( "Salary", credit.Description );
			Assert.Equal( TransactionType.Credit, credit.Type );
			Assert.Equal( new DateTime( 2026, 3, 1, 9, 0, 0 ), credit.Date );
			Assert.True( credit.Attention );
			Assert.Equal( TransactionType.Debit, account.History[1].Type );
			Assert.False( account.History[1].Attention );
			ScheduledTransaction schedule = Assert.Single( account.Schedules );
			Assert.Equal( "Rent", schedule.Description );
			Assert.Equal( 700.25m, schedule.Amount );
			Assert.Equal( 28, schedule.DayOfMonth );
			Assert.Equal( TransactionType.Debit, schedule.Type );
			Assert.True( schedule.Attention );
			Assert.Equal( "Savings", loaded.Accounts[1].Name );
		}

		[Fact]
		public void LoadGivesAnEmptyProfileOnlyForAMissingFile()
		{
			string file = Path.GetTempFileName();
			MakeProfile().Save( file );
			// Removing the Food transaction's description attribute turns the file malformed. Load
			// is expected to throw on it, while a path that does not exist gives a profile with no
			// accounts.
			File.WriteAllText( file, File.ReadAllText( file ).Replace( " description=\"Food\"", "" ) );

			Assert.ThrowsAny<Exception>( () => Profile.Load( file ) );
			Assert.Empty( Profile.Load( file + ".missing" ).Accounts );
		}

		#endregion Methods 
	}
}
