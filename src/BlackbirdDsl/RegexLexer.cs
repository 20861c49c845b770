using System.Text.RegularExpressions;

namespace BlackbirdDsl
{
	internal static class RegexLexer
	{
		private static readonly Regex SelectRegex = new Regex(@"^\(\s*SELECT\b", RegexOptions.IgnoreCase);
		private static readonly Regex SubQueryRegex = new Regex(@"^\(\s*SELECT\b.*\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>
		/// True for a part that opens with "(" and then SELECT, in any case.
		/// </summary>
		public static bool SelectIsMatch(string sql)
		{
			return SelectRegex.IsMatch(sql);
		}

		/// <summary>
		/// True for a text that opens with "(" and then SELECT, in any case, and ends with ")";
		/// the inner query is not checked.
		/// </summary>
		public static bool SubQueryIsMatch(string token)
		{
			return SubQueryRegex.IsMatch(token);
		}
	}
}
