using System;
namespace BlackbirdDsl {
    static partial class OffsetCalculator
    {
        private static void PrintOffset(string text, string sql, int charPos, string key, bool parsed, string backtracking)
        {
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
                        int num2 = value.Length + charPos;
                        if (sql.Length > num2)
                        {
                            charAfter = sql[value.Length + charPos];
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
