/*
 * Checks that Shared.Log appends one dated, tab-separated line per call to moneymatelog.txt in
 * Shared.AppPath.
 */
#region Using Directives

using System;
using System.IO;
using MoneyMate.Classes;
using Xunit;

#endregion

namespace MoneyMate.Classes.Tests
{
	public class SharedTests
	{
		#region Methods (1) 

		[Fact]
		public void LogAppendsADatedLineToTheFileInAppPath()
		{
			string file = Path.Combine( Shared.AppPath, "moneymatelog.txt" );
			// Counting the lines already there lets the test pass even when earlier runs have left
			// entries in the log.
			int before = File.Exists( file ) ? File.ReadAllLines( file ).Length : 0;

			Shared.Log( "first message" );
			Shared.Log( "second message" );

			string[] lines = File.ReadAllLines( file );
			Assert.Equal( before + 2, lines.Length );
			// Each line should be a two-digit, two-digit, four-digit date, then a time, then a
			// tab, then the message.
			Assert.Matches( @"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\tfirst message$", lines[before] );
			Assert.Matches( @"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\tsecond message$", lines[before + 1] );
		}

		#endregion Methods 
	}
}
