/*
 * Checks the keyword-category queries of Str: words match ignoring case, each query tests its own
 * category, and empty, null or unknown words belong to none.
 */
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class KeywordTests
    {
        [Fact]
        public void StrAnswersFromTheKeywordTable()
        {
            Assert.True(Str.IsReserved("select"));
            // TIME is a parameterized function but not a plain function, so one category does not
            // imply another.
            Assert.False(Str.IsFunction("TIME"));
            Assert.True(Str.IsParameterizedFunction("time"));
            Assert.True(Str.IsAggregateFunction("Bin_And"));
            Assert.False(Str.IsParameterizedFunction("BIN_AND"));
            Assert.True(Str.IsCustomFunction("abs"));
            Assert.False(Str.IsCustomFunction("my_func"));
            Assert.False(Str.IsReserved("") || Str.IsFunction("") || Str.IsParameterizedFunction("") || Str.IsAggregateFunction("") || Str.IsCustomFunction(""));
        }

        /// <summary>
        /// Each row gives the expected answers of the five queries in parameter order; Avg carries
        /// four categories at once and From only the reserved one.
        /// </summary>
        [Theory]
        [InlineData("Abs", false, true, false, false, true)]
        [InlineData("TIMESTAMP", false, false, true, false, true)]
        [InlineData("Avg", false, true, true, true, true)]
        [InlineData("From", true, false, false, false, false)]
        [InlineData("my_func", false, false, false, false, false)]
        [InlineData(null, false, false, false, false, false)]
        public void TestsOneCategoryBitEach(string word, bool reserved, bool function, bool parameterized, bool aggregate, bool custom)
        {
            Assert.Equal(reserved, Str.IsReserved(word));
            Assert.Equal(function, Str.IsFunction(word));
            Assert.Equal(parameterized, Str.IsParameterizedFunction(word));
            Assert.Equal(aggregate, Str.IsAggregateFunction(word));
            Assert.Equal(custom, Str.IsCustomFunction(word));
        }
    }
}
