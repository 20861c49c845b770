using System.Text;

namespace BlackbirdDsl
{
	/// <summary>
	/// Base of the parsers: holds the options and joins the IParser entry points to Parse.
	/// </summary>
	public abstract class AbstractParser : IParser
	{
		protected EnParserOptions _Options;

		public AbstractParser()
			: this(EnParserOptions.NONE)
		{
		}

		public AbstractParser(EnParserOptions options)
		{
			_Options = options;
		}

		/// <summary>
		/// Tokenizes sql and parses the tokens.
		/// </summary>
		public virtual CellStrings.StringCell Execute(string sql)
		{
			return Parse(Scanner.Split(sql));
		}

		/// <summary>
		/// Parses a token cell that the caller already has.
		/// </summary>
		public virtual CellStrings.StringCell Execute(CellStrings.StringCell node)
		{
			return Parse(node);
		}

		public abstract CellStrings.StringCell Parse(CellStrings.StringCell root);

		/// <summary>
		/// UnionParser keys its result by UNION or UNION ALL only when it split a union chain; a
		/// plain statement comes back as an unkeyed list.
		/// </summary>
		protected bool IsUnion(CellStrings.StringCell parsed)
		{
			return parsed.IsDictionary;
		}

		/// <summary>
		/// Removes the parentheses that enclose the whole text, as around "( SELECT ... )".
		/// </summary>
		protected string RemoveParenthesis(string sql)
		{
			string trimmed = sql.Trim();
			if (trimmed.StartsWith("(") && trimmed.EndsWith(")"))
			{
				return trimmed.Substring(1, trimmed.Length - 2).Trim();
			}
			return trimmed;
		}

		/// <summary>
		/// The unquoted form of text: each pair of quotes (', " or `) is removed, and inside it the
		/// quote character doubled stands for one, so `my``col` gives my`col and "a"."b" gives a.b.
		/// </summary>
		internal static CellStrings.StringCell ExtractQuotesPairs(string text)
		{
			StringBuilder unquoted = new StringBuilder(text.Length);
			char quote = '\0';
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (quote == '\0' && Scanner.IsQuote(c))
				{
					quote = c;
				}
				else if (quote == '\0' || c != quote)
				{
					unquoted.Append(c);
				}
				else if (i + 1 < text.Length && text[i + 1] == quote)
				{
					unquoted.Append(c);
					i++;
				}
				else
				{
					quote = '\0';
				}
			}
			return unquoted.ToString();
		}
	}
}
