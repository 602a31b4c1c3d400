/*
 * Writes every account, with its transactions and schedules, to an XML file and rebuilds accounts
 * from such a file. Load finds nodes by position rather than by name, so the element order in Save
 * and the indexes in Load must change together. The stored balance is written but never read back.
 * Load rebuilds it from the transactions through AddTransaction.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

#endregion

namespace MoneyMate.Classes
{
	[Serializable]
	public class Profile
	{
		#region Properties (1) 

		public List<Account> Accounts
		{
			get
			{
				return _accounts;
			}
			set
			{
				_accounts = value;
			}
		}

		#endregion Properties 

		#region Constructors (1) 

		public Profile()
		{
			_accounts = new List<Account>();
		}

		#endregion Constructors 

		#region Methods (2) 

		// Public Methods (2) 

		public bool Save( string Filename )
		{
			using XmlTextWriter xtw = new XmlTextWriter( Filename, System.Text.Encoding.UTF8 );
			// Namespace handling is turned off, so names are written exactly as given.
			xtw.Namespaces = false;

			xtw.WriteStartDocument();

			xtw.WriteStartElement( "profile" );
			xtw.WriteStartElement( "accounts" );
			foreach ( Account account in _accounts )
			{
				xtw.WriteStartElement( "account" );
				xtw.WriteStartAttribute( "name" );
				xtw.WriteString( account.Name.ToString() );
				xtw.WriteEndAttribute();
				xtw.WriteStartAttribute( "balance" );
				// Kept only for readers of the file. Load ignores this attribute.
				xtw.WriteString( account.Balance.ToString() );
				xtw.WriteEndAttribute();
				xtw.WriteStartAttribute( "lastupdate" );
				// WriteValue writes the XML schema date format, which DateTime.Parse in Load
				// accepts.
				xtw.WriteValue( account.LastScheduleUpdate );
				xtw.WriteEndAttribute();

				xtw.WriteStartElement( "transactions" );
				foreach ( Transaction transaction in account.History )
				{
					xtw.WriteStartElement( "transaction" );
					xtw.WriteStartAttribute( "amount" );
					// Written with current-culture formatting, and read back in Load with
					// current-culture decimal.Parse. The two match only when the file is saved and
					// loaded under the same number format.
					xtw.WriteString( transaction.Amount.ToString() );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "description" );
					xtw.WriteString( transaction.Description );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "type" );
					// Stored as "CR" or "DB". Load treats any value other than "CR" as a debit.
					xtw.WriteString( Shared.TransactionTypeAsString( transaction.Type ) );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "date" );
					xtw.WriteValue( transaction.Date );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "attention" );
					xtw.WriteValue( transaction.Attention );
					xtw.WriteEndAttribute();
					xtw.WriteEndElement();
				}
				xtw.WriteEndElement();

				xtw.WriteStartElement( "schedules" );
				foreach ( ScheduledTransaction schedule in account.Schedules )
				{
					xtw.WriteStartElement( "schedule" );
					xtw.WriteStartAttribute( "description" );
					xtw.WriteValue( schedule.Description );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "amount" );
					// Written in invariant XML format and read back with XmlConvert.ToDecimal,
					// unlike the transaction amount.
					xtw.WriteValue( schedule.Amount );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "dayofmonth" );
					xtw.WriteValue( schedule.DayOfMonth );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "type" );
					xtw.WriteValue( Shared.TransactionTypeAsString( schedule.Type ) );
					xtw.WriteEndAttribute();
					xtw.WriteStartAttribute( "attention" );
					xtw.WriteValue( schedule.Attention );
					xtw.WriteEndAttribute();
					xtw.WriteEndElement();
				}
				xtw.WriteEndElement();


				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();
			xtw.WriteEndElement();

			xtw.Close();

			// Always returns true. A write failure surfaces as an exception instead.
			return true;
		}
		public static Profile Load( string Filename )
		{
			Profile returner = new Profile();
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading fetches no external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load( Filename );

				// Node 0 is the XML declaration written by WriteStartDocument, node 1 is
				// "profile", and its first child is "accounts".
				foreach ( XmlElement accountEle in doc.ChildNodes[1].ChildNodes[0].ChildNodes )
				{
					Account account = new Account( accountEle.Attributes["name"].Value );
					// Restoring this lets UpdateSchedules resume from the saved day instead of
					// from the load time.
					account.LastScheduleUpdate = DateTime.Parse( accountEle.Attributes["lastupdate"].Value );
					// Child 0 of each account is "transactions" and child 1 is "schedules",
					// matching the order Save writes them.
					foreach ( XmlNode transactionNode in accountEle.ChildNodes[0].ChildNodes )
					{
						decimal amount = decimal.Parse( transactionNode.Attributes["amount"].Value ) ;
						string desc = transactionNode.Attributes["description"].Value;
						TransactionType ty;
						if ( transactionNode.Attributes["type"].Value == "CR" )
							ty = TransactionType.Credit;
						else
							ty = TransactionType.Debit;
						DateTime date = DateTime.Parse( transactionNode.Attributes["date"].Value );
						bool attent = bool.Parse( transactionNode.Attributes["attention"].Value );

						Transaction transaction = new Transaction( amount, desc, ty, date, attent );

						// AddTransaction recomputes the balance after each entry, so the balance
						// is correct once the loop ends.
						account.AddTransaction( transaction );
					}

					foreach ( XmlNode scheduleNode in accountEle.ChildNodes[1].ChildNodes )
					{
						string desc = scheduleNode.Attributes["description"].Value;
						decimal amount = XmlConvert.ToDecimal( scheduleNode.Attributes["amount"].Value );
						int dayofmonth = int.Parse( scheduleNode.Attributes["dayofmonth"].Value );
						TransactionType ty;
						if ( scheduleNode.Attributes["type"].Value == "CR" )
							ty = TransactionType.Credit;
						else
							ty = TransactionType.Debit;
						bool attention = bool.Parse( scheduleNode.Attributes["attention"].Value );

						ScheduledTransaction schedule = new ScheduledTransaction( desc, amount, dayofmonth, ty, attention );

						// Added straight to the list. Schedules do not affect the balance until
						// UpdateSchedules posts them.
						account.Schedules.Add( schedule );
					}
					returner.Accounts.Add( account );
				}
			}
			catch ( Exception ) when ( !File.Exists( Filename ) )
			{
				// Only a missing file gives an empty profile. A file that cannot be read or has a
				// missing attribute, bad number or date, or unexpected layout throws.
				returner = new Profile();
			}

			return returner;
		}

		#endregion Methods 

		#region Fields (1) 

		private List<Account> _accounts;

		#endregion Fields 
	}
}
