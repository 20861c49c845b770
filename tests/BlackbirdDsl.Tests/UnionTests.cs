/*
 * Checks how the parser splits a UNION chain. A chain comes back keyed by UNION or UNION ALL, with
 * each part's tokens in a list, and a plain statement comes back unkeyed. A parenthesized part and
 * a trailing ORDER BY are parsed again on their own.
 */
using System.Linq;
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class UnionTests
    {
        private static string[] Parts(StringCell parsed, string unionType)
        {
            // Joins each part's tokens back to text; the parts keep their surrounding spaces.
            return parsed[unionType].Enumerator.Select(part => part.Implode()).ToArray();
        }

        [Fact]
        public void SplitsAUnionIntoKeyedParts()
        {
            StringCell parsed = new Parser().Execute("SELECT a FROM t UNION SELECT b FROM u");
            Assert.Equal(new[] { "UNION" }, parsed.Keys);
            Assert.Equal(new[] { "SELECT a FROM t ", " SELECT b FROM u" }, Parts(parsed, "UNION"));
        }

        [Fact]
        public void ReturnsAPlainStatementAsItsTokens()
        {
            IParser parser = new Parser();
            Assert.Equal("SELECT a FROM t", parser.Execute("SELECT a FROM t").Implode());
            StringCell tokens = new Parser(EnParserOptions.TOKENIZE_ONLY).Execute("SELECT a UNION SELECT b");
            // Executing on a token cell skips tokenizing, so tokens from TOKENIZE_ONLY still split
            // into a union.
            Assert.Equal(new[] { "UNION" }, parser.Execute(tokens).Keys);
        }

        [Fact]
        public void GroupsEachPartUnderTheUnionKeywordThatFollowsIt()
        {
            StringCell parsed = new Parser().Execute("A UNION B UNION ALL C");
            // A stands before UNION and B before UNION ALL, and C, the last part, takes the key of
            // the keyword before it.
            Assert.Equal(new[] { "A " }, Parts(parsed, "UNION"));
            Assert.Equal(new[] { " B ", " C" }, Parts(parsed, "UNION ALL"));
        }

        [Fact]
        public void ParsesAParenthesizedPartAgainWithoutItsParentheses()
        {
            StringCell parsed = new Parser().Execute("SELECT a FROM t UNION ALL (SELECT b UNION SELECT c)");
            StringCell inner = parsed.get_Item("UNION ALL", 1);
            Assert.Equal(new[] { "SELECT b ", " SELECT c" }, Parts(inner, "UNION"));
            // A part that is one parenthesized token is stored once, with no unkeyed copy.
            parsed = new Parser().Execute("SELECT a UNION(SELECT b)");
            Assert.Equal(new[] { "UNION" }, parsed.Keys);
            Assert.Equal(new[] { "SELECT a ", "SELECT b" }, Parts(parsed, "UNION"));
        }

        [Fact]
        public void ParsesTrailingOrderByAsAnUnkeyedStatement()
        {
            StringCell parsed = new Parser().Execute("SELECT a FROM t UNION ALL (SELECT b FROM u) ORDER BY a");
            // The ORDER BY after the last part is stored under key 0, ahead of UNION ALL, and the
            // parenthesized part loses its parentheses.
            Assert.Equal(new[] { "0", "UNION ALL" }, parsed.Keys);
            Assert.Equal("ORDER BY a", parsed["0"].Implode());
            Assert.Equal(new[] { "SELECT a FROM t ", "SELECT b FROM u" }, Parts(parsed, "UNION ALL"));
        }

        [Fact]
        public void StoresNoEmptyPartAndNothingForEmptySql()
        {
            StringCell parsed = new Parser().Execute("UNION SELECT a");
            // Nothing before the first UNION stores no empty part, and empty SQL gives an empty
            // result.
            Assert.Equal(new[] { " SELECT a" }, Parts(parsed, "UNION"));
            Assert.Equal(0, new Parser().Execute("").Count);
        }
    }
}
