/*
 * Holds shared helpers: the folder of the running assembly, the two-letter type codes used in the
 * profile XML, and an append-only log file kept in that folder.
 */
#region Using Directives

using System;
using System.IO;
using System.Reflection;

#endregion

namespace MoneyMate.Classes
{
	public static class Shared
	{
		#region Properties (1) 

		public static string AppPath
		{
			get
			{
				// CodeBase is a URI, and LocalPath turns it into a file-system path before the
				// directory is taken.
				return Path.GetDirectoryName( new Uri( Assembly.GetExecutingAssembly().GetName().CodeBase ).LocalPath );
			}
		}

		#endregion Properties 

		#region Methods (2) 

		// Public Methods (2) 

		public static string TransactionTypeAsString( TransactionType type )
		{
			string returner;
			// Every value other than Credit maps to "DB".
			if ( TransactionType.Credit == type )
			{
				returner = "CR";
			}
			else
			{
				returner = "DB";
			}

			return returner;
		}
		public static void Log( string message )
		{
			FileStream logFile = new FileStream( Path.Combine( AppPath, "moneymatelog.txt" ), FileMode.Append, FileAccess.Write );
			StreamWriter logSw = new StreamWriter( logFile );
			// "hh" is a 12-hour clock with no AM/PM marker.
			logSw.WriteLine( "{0}\t{1}", DateTime.Now.ToString( "dd/MM/yyyy hh:mm:ss" ), message );
			logSw.Flush();
			logSw.Close();
		}

		#endregion Methods 
	}
}
