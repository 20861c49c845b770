/*
 * Splits a token list at UNION and UNION ALL and parses the pieces. Parse files the tokens before
 * each keyword under that keyword's type. SplitRemainder files the tokens after the last keyword
 * and hands a trailing ORDER clause to a new Parser. ParseMySql then replaces the filed groups
 * with their parse results.
 */
using System; 
using System.Linq;

namespace BlackbirdDsl
{
	internal class UnionParser : AbstractParser
	{ 
		/// <summary>
		/// Keys under which groups are filed; ParseMySql visits them in this order.
		/// </summary>
		protected static string[] UnionTypes = { "UNION", "UNION ALL" };
		//--------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------
		public UnionParser()
			: base()
		{
		}
		public UnionParser(EnParserOptions options)
			: base(options)
		{
		}
		//--------------------------------------------------------------------------------------
		// 	ParseMySql 
		//--------------------------------------------------------------------------------------	
		protected void ParseMySql(CellStrings.StringCell root)
		{
			CellStrings.StringCell sub = null;
			string	sql;
			foreach (string unionType in UnionTypes)
			{
				if (root.TryGetValue(unionType, ref sub) && sub != null && sub.IsCollection)
				{ 
                    // Each entry's replica key says whether to write the result back by name
                    // (Segment) or by position (Ordinal).
                    foreach (var replicaKeyCell in sub.ReplicaKeyEnumerator)
					{
                        foreach (var eachSql in replicaKeyCell.Value.Enumerator)
						{
							// Only the first non-blank element of an entry is examined; the break
							// below ends the loop after it.
							sql = eachSql.Trim();
							if (string.IsNullOrEmpty(sql))
							{
								continue;
							}
							// A SELECT goes through RemoveParenthesis and is parsed recursively by
							// a new Parser with the same options.
							if (RegexLexer.SelectIsMatch(sql))
							{
								sql = RemoveParenthesis(sql);
								CellStrings.StringCell parsedStructure = new BlackbirdDsl.Parser(_Options).Execute(sql);
                                if ( replicaKeyCell.Key.Named )
                                {
                                    sub[replicaKeyCell.Key.Segment] = parsedStructure;
                                }
                                else
                                {
                                    sub[replicaKeyCell.Key.Ordinal] = parsedStructure;
                                }
							}
							else 
							{
                                // Otherwise the whole entry goes to SqlParser, whose Parse returns
                                // it unchanged.
                                SqlParser sqlParser = new SqlParser(_Options);
                                CellStrings.StringCell subCell = sqlParser.Parse(replicaKeyCell.Value) ;
                                if (replicaKeyCell.Key.Named)
                                {
                                    sub[replicaKeyCell.Key.Segment] = subCell;
                                }
                                else
                                {
                                    sub[replicaKeyCell.Key.Ordinal] = subCell;
                                }
							}
							break;
						}
					}
				}
			}
		}
		//--------------------------------------------------------------------------------------
		// 	SplitRemainder 
		//--------------------------------------------------------------------------------------		
		protected void SplitRemainder(string unionType, CellStrings.StringCell root, CellStrings.StringCell remainder)
		{
			// Tokens up to the first ORDER are filed under unionType; the rest is parsed as a
			// statement of its own.
			CellStrings.StringCell union = new CellStrings.StringCell();
			bool wrapped = false;
			// A single populated token wrapped in parentheses is filed whole, and nothing is left
			// over.
			if ( remainder.Count == 1 && !remainder[0].IsUnpopulated ) 
			{
				string check = remainder[0].Trim();
				if (check.StartsWith("(") && check.EndsWith(")"))
				{
					root.Add(unionType, remainder);
					remainder = new CellStrings.StringCell();
					wrapped = true;
				}
			}
			if (!wrapped)
			{
				while (0 < remainder.Count)
				{
					CellStrings.StringCell value = remainder[0];
					// For the tokens SELECT b ORDER BY c, the group keeps SELECT b, and ORDER BY c
					// is parsed and added unkeyed.
					if (value.ToUpper == "ORDER")
					{
							break;
					}
					union.Add(value);
					remainder.RemoveAt(0);
				}
			}
			if (union.Implode().Trim() != "")
			{
				root.Add(unionType, union);
			}
			string sql = remainder.Implode().Trim();
			if (sql != "")
			{
				root.Add(new BlackbirdDsl.Parser(_Options).Execute(sql));
			}
		}
	    //--------------------------------------------------------------------------------------
	    // 	Parse method
	    //--------------------------------------------------------------------------------------		
		public override CellStrings.StringCell Parse(CellStrings.StringCell root)
		{
			// word holds ALL once it has been folded into unionType, so the scan skips that token
			// when it reaches it.
			string word = null;
			string unionType = null;
			CellStrings.StringCell parsed = new CellStrings.StringCell();
			CellStrings.StringCell	union = new CellStrings.StringCell();
			int size = root.Count;
	        int i;
			for (i = 0; i < size; i++)
			{
				CellStrings.StringCell value = root[i];
				string trimmed = value.Trim();
				// While ALL is pending, blank tokens are dropped instead of joining a group.
				if (word != null)
				{
					if (string.IsNullOrEmpty(trimmed))
					{   
                        continue;
					}
					if ((trimmed.ToUpper().Equals(word)))
					{
						word = null;
                        continue;
					}
				}
				if (!trimmed.ToUpper().Equals("UNION"))
				{
					union.Add(value);
					continue;
				}
				unionType = "UNION";
                int next = i + 1;
				// Looks past blank tokens; a following ALL makes the type UNION ALL.
				if (i + 1 < size)
				{
					do
					{
						string nextWord = root[next].Trim();
						if (!string.IsNullOrEmpty(nextWord))
						{
							if (!nextWord.ToUpper().Equals("ALL"))
							{
								break;
							}
							word = "ALL";
							unionType = "UNION ALL";
						}
                        ++next;
					}
					while (next < size);
				}

                if (union.Count > 0)
                {
                    parsed.Add(unionType, union);
                    union = new CellStrings.StringCell();
                }
			}
			// Tokens after the last keyword go through SplitRemainder; with no keyword at all, the
			// whole list is added unkeyed.
			if (union.IsCollection)
			{
				if (unionType != null)
				{
					SplitRemainder(unionType, parsed, union);
				}
				else
				{
					parsed.Add(union);
				}
			}
			// Runs last, once every group is filed, so each group can be replaced by its parse
			// result.
			ParseMySql(parsed);
			return (parsed);
		}
	}
}
