#region Using Directives

using System;

#endregion

namespace MoneyMate.Classes
{
	/// <summary>
	/// Defines the type of transaction, whether it's a debit or credit
	/// </summary>
	[Serializable]
	public enum TransactionType
	{
		/// <summary>
		/// Credit
		/// </summary>
		Credit = 1,
		/// <summary>
		/// Debit
		/// </summary>
		Debit = 2,
	}
}
