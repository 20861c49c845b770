/*
 * Checks OFFSET_CAPTURE: each parsed token carries a pos entry, its start in the whole SQL text.
 * OffsetCalculator.FindOffsetWithinString finds a value only as a whole token. Union parts and a
 * trailing ORDER BY are measured in the whole text, not in their own part.
 */
using System.Linq;
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class OffsetTests
    {
        /// <summary>
        /// Lists base_expr@pos for each keyed entry, skipping the plain whitespace strings left
        /// between tokens, such as the " " at index 1.
        /// </summary>
        private static string[] Positions(StringCell tokens)
        {
            return tokens.Enumerator.Where(token => token.IsDictionary).Select(token => (string)token["base_expr"] + "@" + (string)token["pos"]).ToArray();
        }

        [Fact]
        public void OffsetCaptureGivesEveryTokenItsPosition()
        {
            StringCell parsed = new Parser(EnParserOptions.OFFSET_CAPTURE).Execute("SELECT a, COUNT(*) FROM t WHERE x=B");
            // (*)@15 follows COUNT@10 because COUNT is five characters long and the group opens
            // right after it.
            Assert.Equal(new[] { "SELECT@0", "a@7", ",@8", "COUNT@10", "(*)@15", "FROM@19", "t@24", "WHERE@26", "x@32", "=@33", "B@34" }, Positions(parsed));
            Assert.Equal(" ", (string)parsed[1]);
        }

        [Theory]
        [InlineData("uid, id", "id", "colref", 5)]
        [InlineData("uid", "id", "colref", -1)]
        [InlineData("x=B", "=", "operator", 1)]
        [InlineData("a1<=2", "<=", "operator", 2)]
        [InlineData("x'ab'y", "'ab'", "colref", 1)]
        [InlineData("x'ab'Y", "'ab'", "colref", 1)]
        [InlineData("f(a)b", "(a)", "colref", 1)]
        public void FindsWholeTokensOnly(string sql, string value, string exprType, int expected)
        {
            // The result is the index of the first whole-token match, or -1: uid does not hold id
            // as a token, so in "uid, id" the match is at 5.
            Assert.Equal(expected, OffsetCalculator.FindOffsetWithinString(sql, value, exprType));
        }

        [Fact]
        public void PointsUnionPartsAndTheTrailingOrderByIntoTheWholeText()
        {
            StringCell parsed = new Parser(EnParserOptions.OFFSET_CAPTURE).Execute("SELECT a FROM t UNION ALL (SELECT b FROM u) ORDER BY a");
            Assert.Equal(new[] { "SELECT@0", "a@7", "FROM@9", "t@14" }, Positions(parsed.get_Item("UNION ALL", 0)));
            Assert.Equal(new[] { "SELECT@27", "b@34", "FROM@36", "u@41" }, Positions(parsed.get_Item("UNION ALL", 1)));
            Assert.Equal(new[] { "ORDER@44", "BY@50", "a@53" }, Positions(parsed["0"]));
            // A chain that goes back to UNION files c and d before b, which stands before them.
            parsed = new Parser(EnParserOptions.OFFSET_CAPTURE).Execute("SELECT a UNION SELECT b UNION ALL SELECT c UNION SELECT d");
            Assert.Equal(new[] { "SELECT@0", "a@7", "SELECT@34", "c@41", "SELECT@49", "d@56" }, parsed["UNION"].Enumerator.SelectMany(Positions).ToArray());
            Assert.Equal(new[] { "SELECT@15", "b@22" }, Positions(parsed.get_Item("UNION ALL", 0)));
        }
    }
}
