/*
 * Checks TOKENIZE_ONLY: the parser returns the Scanner tokens unparsed, and joining them rebuilds
 * the SQL exactly.
 */
using System.Linq;
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class TokenizeTests
    {
        private static string[] Tokens(string sql)
        {
            // Reads each token back as its text.
            return new Parser(EnParserOptions.TOKENIZE_ONLY).Execute(sql).Enumerator.Select(token => (string)token).ToArray();
        }

        [Fact]
        public void TokenizeOnlyReturnsTheTokensThatRebuildTheSql()
        {
            string sql = "SELECT a, b FROM t WHERE x >= 'it''s' AND (y + 1) <> 2";
            StringCell tokens = new Parser(EnParserOptions.TOKENIZE_ONLY).Execute(sql);
            Assert.Equal(sql, tokens.Implode());
            // 'it''s' stays one token because the doubled quote does not close it, and (y + 1)
            // stays one group token.
            Assert.Equal(new[] { "SELECT", " ", "a", ",", " ", "b", " ", "FROM", " ", "t", " ", "WHERE", " ", "x", " ", ">=", " ", "'it''s'", " ", "AND", " ", "(y + 1)", " ", "<>", " ", "2" }, Tokens(sql));
        }

        /// <summary>
        /// An unclosed quote or group runs to the end, a ")" inside quotes does not close a group,
        /// and two-character operators such as &lt;=, ||, := and != stay whole.
        /// </summary>
        [Theory]
        [InlineData("`my``col`.\"a\"\"b\"", new[] { "`my``col`", ".", "\"a\"\"b\"" })]
        [InlineData("x = 'open", new[] { "x", " ", "=", " ", "'open" })]
        [InlineData("f((a, ')'), b) (c", new[] { "f", "((a, ')'), b)", " ", "(c" })]
        [InlineData("a<=b||c:=@v;d!=1<2", new[] { "a", "<=", "b", "||", "c", ":=", "@v", ";", "d", "!=", "1", "<", "2" })]
        [InlineData("", new string[0])]
        public void SplitsQuotesGroupsAndOperators(string sql, string[] expected)
        {
            Assert.Equal(expected, Tokens(sql));
        }
    }
}
