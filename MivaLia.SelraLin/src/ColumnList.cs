/*
 * Choice of column set; None is 0 and is therefore the default value.
 */
using System;

namespace MivaLia.SelraLin
{
	[Serializable]
	public enum ColumnList
	{
		None = 0,
		Normal = 1,
		Export = 2
	}
}
