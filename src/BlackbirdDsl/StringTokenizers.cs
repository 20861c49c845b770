/*
 * Holds shared string constants: three quote characters, each paired with its doubled form, plus
 * two label strings.
 */
namespace BlackbirdDsl 
{
	/// <summary>
	/// Token, parser, and scanner strings.
	/// </summary>
	internal static class Quote 
	{
		public static string GRAVE = @"`", GRAVES = @"``";
		public static string SINGLE = "'", SINGLES = "''";
		public static string DOUBLE = @"""", DOUBLES = @"""""";
	}

	internal static class Operators 
	{
		public static string OPERATOR = "operator";
		public static string COLUMNS = "column-list";
	}
}
