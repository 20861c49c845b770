using System.Linq;
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class OffsetTests
    {
        private static string[] Positions(StringCell tokens)
        {
            return tokens.Enumerator.Where(token => token.IsDictionary).Select(token => (string)token["base_expr"] + "@" + (string)token["pos"]).ToArray();
        }

        [Fact]
        public void OffsetCaptureGivesEveryTokenItsPosition()
        {
            StringCell parsed = new Parser(EnParserOptions.OFFSET_CAPTURE).Execute("SELECT a, COUNT(*) FROM t WHERE x=B");
            Assert.Equal(new[] { "SELECT@0", "a@7", ",@8", "COUNT@10", "(*)@15", "FROM@19", "t@24", "WHERE@26", "x@32", "=@33", "B@34" }, Positions(parsed));
            Assert.Equal(" ", (string)parsed[1]);
        }

        [Theory]
        [InlineData("uid, id", "id", "colref", 5)]
        [InlineData("uid", "id", "colref", -1)]
        [InlineData("x=B", "=", "operator", 1)]
        [InlineData("a1<=2", "<=", "operator", 2)]
        [InlineData("x'ab'y", "'ab'", "colref", 1)]
        [InlineData("f(a)b", "(a)", "colref", 1)]
        public void FindsWholeTokensOnly(string sql, string value, string exprType, int expected)
        {
            Assert.Equal(expected, OffsetCalculator.FindOffsetWithinString(sql, value, exprType));
        }

        [Fact]
        public void PointsUnionPartsIntoTheWholeText()
        {
            StringCell parsed = new Parser(EnParserOptions.OFFSET_CAPTURE).Execute("SELECT a UNION (SELECT b)");
            Assert.Equal(new[] { "SELECT@0", "a@7" }, Positions(parsed.get_Item("UNION", 0)));
            Assert.Equal(new[] { "SELECT@16", "b@23" }, Positions(parsed.get_Item("UNION", 1)));
        }
    }
}
