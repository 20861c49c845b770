/*
 * Checks ExpressionToken, whose properties hold one parsed element: its type checks, its export to
 * expr_type, base_expr, sub_tree and no_quotes pairs, the unquoting done when NoQuotes is set, the
 * removal of an entry set to null, and comparison with a bool on either side of ==.
 */
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class ExpressionTokenTests
    {
        [Fact]
        public void CarriesAParsedElementAndExportsItsPairs()
        {
            ExpressionToken token = new ExpressionToken();
            token.Token = "`my``col`";
            token.TokenType = "colref";
            token.TrimToken = "`my``col`";
            // NoQuotes is given the quoted text but reads back unquoted, with the doubled grave
            // standing for one: `my``col` becomes my`col.
            token.NoQuotes = "`my``col`";
            Assert.True(token.IsColumnReference);
            Assert.False(token.IsOperator);
            Assert.True(token.EndsWith("col`"));

            StringCell pairs = token.ToCellPairs();
            // The pairs come out in this fixed key order, and sub_tree is present but null because
            // no sub-tree was set.
            Assert.Equal(new[] { "expr_type", "base_expr", "sub_tree", "no_quotes" }, pairs.Keys);
            Assert.Equal("colref", (string)pairs["expr_type"]);
            Assert.Equal("`my``col`", (string)pairs["base_expr"]);
            Assert.Null(pairs["sub_tree"]);
            Assert.Equal("my`col", (string)pairs["no_quotes"]);
            // op_Implicit, called by name, gives a token that still answers true to the
            // column-reference check.
            Assert.True(ExpressionToken.op_Implicit(token).IsColumnReference);
        }

        [Fact]
        public void EndsWithReadsATokenListAsItsJoinedText()
        {
            ExpressionToken token = new ExpressionToken();
            token.Token = "ab";
            // AddToken after Token turns the value into a token list, and EndsWith reads it as the
            // joined text abcd.
            token.AddToken("cd");
            Assert.True(token.EndsWith("cd"));
            Assert.False(token.EndsWith("x"));
            // A token with nothing set answers false rather than throwing.
            Assert.False(new ExpressionToken().EndsWith("x"));
        }

        [Theory]
        [InlineData("\"a\".\"b\"", "a.b")]
        [InlineData("'it''s'", "it's")]
        [InlineData("plain", "plain")]
        public void NoQuotesHoldsTheUnquotedText(string text, string expected)
        {
            ExpressionToken token = new ExpressionToken();
            token.NoQuotes = text;
            Assert.Equal(expected, (string)token.NoQuotes);
        }

        [Fact]
        public void ChecksSubqueriesParenthesesAndVariables()
        {
            ExpressionToken token = new ExpressionToken();
            token.TrimToken = "( select 1 )";
            token.UpperToken = "( SELECT 1 )";
            Assert.True(token.IsSubQueryToken);
            Assert.True(token.IsEnclosedWithinParenthesis);
            Assert.False(token.IsVariableToken);

            // With a group that holds no SELECT and an @ name, the subquery and parenthesis checks
            // turn false and the variable check turns true.
            token.TrimToken = "(a + b)";
            token.UpperToken = "@V";
            Assert.False(token.IsSubQueryToken);
            Assert.False(token.IsEnclosedWithinParenthesis);
            Assert.True(token.IsVariableToken);
            // An empty token is not enclosed within parentheses.
            Assert.False(new ExpressionToken().IsEnclosedWithinParenthesis);
        }

        [Fact]
        public void NullNoQuotesRemovesTheEntry()
        {
            ExpressionToken token = new ExpressionToken();
            token.NoQuotes = "'a'";
            // Setting NoQuotes to null removes its entry, _NoQuotes_, instead of storing a null
            // value.
            token.NoQuotes = null;
            Assert.False(token.ContainsKey("_NoQuotes_"));

            // The indexed setter set_NoQuotes, called by name, keeps the same rule for null.
            token.set_NoQuotes(0, "'a'");
            token.set_NoQuotes(0, null);
            Assert.False(token.ContainsKey("_NoQuotes_"));
        }

        [Fact]
        public void ComparesWithABoolInEitherOrder()
        {
            // A token made from true equals true, a token holding only Token equals false, and ==
            // gives the same answer with the bool on either side.
            ExpressionToken truthy = ExpressionToken.op_Implicit(true);
            ExpressionToken keyed = new ExpressionToken();
            keyed.Token = "a";
            Assert.True(true == truthy);
            Assert.True(truthy == true);
            Assert.True(false == keyed);
            Assert.True(keyed == false);
        }
    }
}
