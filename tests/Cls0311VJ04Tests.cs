/*
 * Unit tests for cls0311VJ04.pdblCalc: the full-width operators ＋, －, × and ÷ give their usual
 * results, and bad input raises pevtError with a code and a Japanese message and returns 0.
 */
using _0311VJ04;
using Xunit;

namespace tests
{
    public class Cls0311VJ04Tests
    {
        [Fact]
        public void FourOperators()
        {
            cls0311VJ04 cls = new cls0311VJ04();
            Assert.Equal(9, cls.pdblCalc("7", "2", "＋"));
            Assert.Equal(5, cls.pdblCalc("7", "2", "－"));
            Assert.Equal(14, cls.pdblCalc("7", "2", "×"));
            // 7 ÷ 2 gives 3.5, so the result is not integer division.
            Assert.Equal(3.5, cls.pdblCalc("7", "2", "÷"));
        }

        /// <summary>
        /// Codes are 1 for a bad first number, 2 for a bad second number and 3 for an unknown
        /// operator; the half-width + counts as unknown.
        /// </summary>
        [Theory]
        [InlineData("x", "2", "＋", 1, "数値を指定してください。")]
        [InlineData("7", "y", "＋", 2, "数値を指定してください。")]
        [InlineData("7", "2", "+", 3, "演算子を選択してください。")]
        public void ErrorsRaisePevtErrorAndReturnZero(string num1, string num2, string term, int code, string message)
        {
            cls0311VJ04 cls = new cls0311VJ04();
            int intError = 0;
            string strError = null;
            cls.pevtError += (i, s) => { intError = i; strError = s; };
            Assert.Equal(0, cls.pdblCalc(num1, num2, term));
            Assert.Equal(code, intError);
            Assert.Equal(message, strError);
        }

        /// <summary>
        /// With no subscriber to pevtError, an error must still return 0 and not throw.
        /// </summary>
        [Fact]
        public void ErrorWithoutHandlerReturnsZero()
        {
            Assert.Equal(0, new cls0311VJ04().pdblCalc("x", "2", "＋"));
        }
    }
}
