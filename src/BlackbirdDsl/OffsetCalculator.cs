using System;
using System.Linq;
namespace BlackbirdDsl {
    static partial class OffsetCalculator
    {
        private static void PrintOffset(string text, string sql, int charPos, string key, bool parsed, string backtracking)
        {
        }

        /// <summary>
        /// Gives every token of parsed its offset in sql: each token that is not blank becomes a
        /// keyed cell of base_expr (the token) and pos (its offset, or -1 when it is not found).
        /// </summary>
        public static void SetOffsetsWithinSql(string sql, CellStrings.StringCell parsed)
        {
            int charPos = 0;
            SetOffsets(sql, parsed, ref charPos);
        }

        /// <summary>
        /// The offset in sql, from charPos on, of a union part's text, or -1; a nested union
        /// stands where the first of its parts does (-1 is the largest as a uint).
        /// </summary>
        private static int Start(string sql, CellStrings.StringCell part, int charPos)
        {
            if (part.IsDictionary)
            {
                return (int)Parts(part).Min(each => (uint)Start(sql, each, charPos));
            }
            return FindOffsetWithinString(sql.Substring(charPos), string.Concat(part.Enumerator.Select(token => token.IsDictionary ? token.get_Item("base_expr").ToString() : token.ToString())).Trim(), Expressions.COLREF);
        }

        /// <summary>
        /// A union's parts: each part filed under a union keyword, and each unkeyed statement (a
        /// trailing ORDER BY) as one part.
        /// </summary>
        private static System.Collections.Generic.List<CellStrings.StringCell> Parts(CellStrings.StringCell union)
        {
            return union.Keys.SelectMany(key => int.TryParse(key, out _) ? new[] { union.get_Item(key) } : union.get_Item(key).Enumerator).ToList();
        }

        /// <summary>
        /// Walks the cell in order, searching each token from charPos on and moving charPos past
        /// each token found. A keyed cell is a union, whose parts are filed by union keyword and
        /// not in text order, so its parts are walked in the order they stand in sql.
        /// </summary>
        private static void SetOffsets(string sql, CellStrings.StringCell parsed, ref int charPos)
        {
            if (parsed.IsDictionary)
            {
                System.Collections.Generic.List<CellStrings.StringCell> parts = Parts(parsed);
                while (parts.Count > 0)
                {
                    int from = charPos;
                    // A part whose text is not found is walked last: -1 is the largest as a uint.
                    int next = Enumerable.Range(0, parts.Count).OrderBy(each => (uint)Start(sql, parts[each], from)).First();
                    CellStrings.StringCell part = parts[next];
                    parts.RemoveAt(next);
                    SetOffsets(sql, part, ref charPos);
                }
                return;
            }
            for (int index = 0; index < parsed.Count; index++)
            {
                CellStrings.StringCell cell = parsed.get_Item(index);
                if ((object)cell == null)
                {
                    continue;
                }
                // A token cell that already has an offset (a union part parsed on its own) keeps
                // its text, and its offset is found again in the caller's sql.
                bool token = cell.IsDictionary && cell.ContainsKey("base_expr");
                if (cell.IsCollection && !token)
                {
                    SetOffsets(sql, cell, ref charPos);
                    continue;
                }
                string value = token ? cell.get_Item("base_expr").ToString() : cell.ToString();
                if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
                {
                    continue;
                }
                // A token with no letter or digit, such as a comma or an operator, is looked up as
                // an operator.
                bool symbol = !value.Any(char.IsLetterOrDigit);
                int pos = FindOffsetWithinString(sql.Substring(charPos), value, symbol ? Operators.OPERATOR : Expressions.COLREF);
                if (pos != -1)
                {
                    pos += charPos;
                    charPos = pos + value.Length;
                }
                if (!token)
                {
                    cell = new CellStrings.StringCell();
                    cell["base_expr"] = value;
                    parsed[index] = cell;
                }
                cell[Expressions.POSITION] = pos.ToString();
            }
        }

        /// <summary>
        /// True when c opens a quoted or enclosed text: ', ", ` or "(".
        /// </summary>
        private static bool QuotedBefore(char c)
        {
            return "'\"`(".IndexOf(c) != -1;
        }

        /// <summary>
        /// True when c closes a quoted or enclosed text: ', ", ` or ")".
        /// </summary>
        private static bool QuotedAfter(char c)
        {
            return "'\"`)".IndexOf(c) != -1;
        }
        
        /// <summary>
        /// Calculate offset position for a substring within a string respecting SQL tokens (varchars for instance)
        /// </summary>
        public static int FindOffsetWithinString(string sql, string value, string exprType)
        {
            // A null or empty value has no position and gives -1 before exprType is read.
            if (!(value==null) && !(value == ""))
            {
                // exprType is lowercased before it is compared with the operator and column kinds.
                exprType = exprType.ToLower();
                // The search is case-sensitive; only the characters around a hit are lowercased
                // before they are checked.
                int charPos = sql.IndexOf(value, 0);
                if (charPos != -1)
                {
                    char charBefore;
                    char charAfter;
                    int nextPos;
                    bool quotedBefore;
                    bool quotedAfter;
                    do
                    {
                        // '\0' marks the edge of the string, which counts as a valid boundary on
                        // either side.
                        charBefore = '\0';
                        if (charPos > 0)
                        {
                            charBefore = (char)(Module1.tolower(sql[charPos - 1]));
                        }
                        quotedBefore = QuotedBefore(sql[charPos]);
                        // Both quote checks look inside the hit, at its first and its last
                        // character, while charBefore and charAfter lie just outside it.
                        quotedAfter = QuotedAfter(sql[value.Length + charPos - 1]);
                        charAfter = '\0';
                        if (sql.Length > value.Length + charPos)
                        {
                            charAfter = (char)(Module1.tolower(sql[value.Length + charPos]));
                        }
                        if (!(exprType == Operators.OPERATOR) && !(exprType == Operators.COLUMNS))
                        {
                            // For other kinds, a hit counts as a whole token only when each
                            // neighbour is the string edge, a letter while the hit is quoted on
                            // that side, or an inline symbol; for example, "id" inside "uid" is
                            // skipped.
                            if ((charBefore == '\0' || (quotedBefore && (charBefore >= 'a' && charBefore <= 'z') || Gram.InlineSymbols.IndexOf(charBefore) != -1)) && (charAfter == '\0' || (quotedAfter && (charAfter >= 'a' && charAfter <= 'z') || Gram.InlineSymbols.IndexOf(charAfter) != -1)))
                            {
                                break;
                            }
                            nextPos = charPos + 1;
                        }
                        else
                        {
                            // Operators and column lists accept any letter or operator symbol next
                            // to the hit, with no quote test.
                            if ((charBefore == '\0' || ((charBefore >= 'a' && charBefore <= 'z') || Gram.OperatorSymbols.IndexOf(charBefore) != -1)) && (charAfter == '\0' || ((charAfter >= 'a' && charAfter <= 'z') || Gram.OperatorSymbols.IndexOf(charAfter) != -1)))
                            {
                                break;
                            }
                            nextPos = charPos + 1;
                        }
                        // The next search starts one character past the rejected hit, so
                        // overlapping hits are still tried; the loop ends with -1 when none fits.
                        charPos = sql.IndexOf(value, nextPos);
                    } while (charPos != -1);
                }
                return charPos;
            }
            return -1;
        }
    }
}
