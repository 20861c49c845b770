namespace BlackbirdDsl
{
	/// <summary>
	/// Splits SQL text into tokens, so that the tokens joined give back the text exactly.
	/// </summary>
	internal static class Scanner
	{
		/// <summary>
		/// The two-character operator spellings; they are tried before the one-character ones, so
		/// "&lt;=" is not read as "&lt;" followed by "=".
		/// </summary>
		private static readonly string[] TwoCharacterOperators = {
			Values.TOK_NEQ, Values.TOK_NOT_GTR, Values.TOK_NOT_LSS, Values.TOK_GEQ, Values.TOK_LEQ,
			Values.TOK_NOT_GTR_LSS, Values.TOK_BIN_COMPLEMENT_GTR, Values.TOK_BIN_COMPLIMENT_LSS,
			Values.TOK_BIN_OPR_COMPLEMENT, Values.TOK_BIN_OPR_XOR, Values.TOK_BIN_XOR_GTR,
			Values.TOK_BIN_XOR_LSS, Values.TOK_BIND_PARAM, Values.TOK_CONCATENATE };

		/// <summary>
		/// A list cell of the tokens of sql, in order: a run of whitespace, a quoted text with its
		/// quotes, a parenthesized group with its nested groups, a comma, a semicolon or an
		/// operator, or a run of any other characters. Empty sql gives an empty cell.
		/// </summary>
		public static CellStrings.StringCell Split(string sql)
		{
			CellStrings.StringCell tokens = new CellStrings.StringCell();
			int start = 0;
			while (start < sql.Length)
			{
				int end = TokenEnd(sql, start);
				tokens.Add(sql.Substring(start, end - start));
				start = end;
			}
			return tokens;
		}

		private static int TokenEnd(string sql, int start)
		{
			char c = sql[start];
			int end = start + 1;
			if (char.IsWhiteSpace(c))
			{
				while (end < sql.Length && char.IsWhiteSpace(sql[end]))
				{
					end++;
				}
				return end;
			}
			if (IsQuote(c))
			{
				return QuotedEnd(sql, start);
			}
			if (c == '(')
			{
				return GroupEnd(sql, start);
			}
			if (IsTwoCharacterOperator(sql, start))
			{
				return start + 2;
			}
			if (Gram.InlineSymbols.IndexOf(c) != -1)
			{
				return end;
			}
			// Words, numbers, dotted names and @variables run up to the next token of another kind.
			while (end < sql.Length && !char.IsWhiteSpace(sql[end]) && !IsQuote(sql[end]) && Gram.InlineSymbols.IndexOf(sql[end]) == -1 && !IsTwoCharacterOperator(sql, end))
			{
				end++;
			}
			return end;
		}

		internal static bool IsQuote(char c)
		{
			return (Quote.SINGLE + Quote.DOUBLE + Quote.GRAVE).IndexOf(c) != -1;
		}

		private static bool IsTwoCharacterOperator(string sql, int start)
		{
			foreach (string spelling in TwoCharacterOperators)
			{
				if (string.CompareOrdinal(sql, start, spelling, 0, 2) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The end of the quoted text that opens at start: the same quote character closes it, and
		/// that character doubled stands for itself. An unclosed quote runs to the end.
		/// </summary>
		private static int QuotedEnd(string sql, int start)
		{
			char quote = sql[start];
			int end = start + 1;
			while (end < sql.Length)
			{
				if (sql[end] == quote)
				{
					if (end + 1 < sql.Length && sql[end + 1] == quote)
					{
						end += 2;
						continue;
					}
					return end + 1;
				}
				end++;
			}
			return end;
		}

		/// <summary>
		/// The end of the group that opens at start, past its matching ")"; parentheses inside
		/// quoted text do not count. A group that is never closed runs to the end.
		/// </summary>
		private static int GroupEnd(string sql, int start)
		{
			int depth = 0;
			int end = start;
			while (end < sql.Length)
			{
				char c = sql[end];
				if (IsQuote(c))
				{
					end = QuotedEnd(sql, end);
					continue;
				}
				end++;
				if (c == '(')
				{
					depth++;
				}
				else if (c == ')' && --depth == 0)
				{
					break;
				}
			}
			return end;
		}
	}
}
