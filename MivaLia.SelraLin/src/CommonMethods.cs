using System;

namespace MivaLia.SelraLin
{
	public static class CommonMethods
	{
		/// <summary>
		/// Method joins lines of adress by ';' (and trims trailing ';' and spaces)
		/// </summary>
		/// <param name="aLines">array of strings representing lines in adress</param>
		/// <returns>Adress in on string</returns>
		public static string LinesToDelimiterText(string[] aLines) 
		{		
			// Each line gets a trailing ';'. The last separator and any trailing spaces are then
			// trimmed, so {"a","b ",""} gives "a;b". A null element becomes an empty segment.
			string tmpString = string.Empty;		

			foreach (string tmpLine in aLines) 
				tmpString += String.Format("{0};", tmpLine);

			// An empty array leaves the string empty, and the result is "".
			if (!string.IsNullOrEmpty(tmpString))
				tmpString = tmpString.TrimEnd(new char[] { ';', ' '});

			return tmpString;
		}

	}
}
