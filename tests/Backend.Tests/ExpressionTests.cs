/*
 * Runs the expression compiler and interpreter over literals, operators and two named variables,
 * and checks the error messages for malformed text. Variables answers name lookups with s as
 * "hello" and x as 5.0, so results are doubles, strings or booleans.
 */
using System;
using System.Globalization;
using QUARANIA.Base;
using Xunit;

namespace Backend.Tests
{
    public class ExpressionTests
    {
        class Variables : ILinkedObject
        {
            public object GetValue(int index) { return null; }
            public object GetValue(string name) { return name == "s" ? "hello" : name == "x" ? (object)5.0 : null; }
        }

        static object Run(string text)
        {
            return new WLExpressionCompiler(new Variables(), text).Execute();
        }

        [Theory]
        [InlineData("2 + 3 * 4", 14.0)]
        [InlineData("(2 + 3) * 4", 20.0)]
        [InlineData("10 - 6 / 2 - 1", 6.0)]
        [InlineData("x * (x - 1)", 20.0)]
        [InlineData("(1 + 2 * 3)", 7.0)]
        [InlineData("f(1 + 2, 3)", 12.0)]
        [InlineData("x ^ 3", 6.0)]
        [InlineData(@"'it\'s' + ' ok'", "it's ok")]
        [InlineData("x > 4 and s = 'hello'", true)]
        [InlineData("x < 3 or x > 4", true)]
        [InlineData("x < 3 or x > 6", false)]
        [InlineData("not x > 6", true)]
        [InlineData("s like 'he'", true)]
        [InlineData("s contains 'll'", true)]
        public void EvaluatesExpressions(string text, object expected)
        {
            Assert.Equal(expected, Run(text));
        }

        [Theory]
        [InlineData("(1 + 2", "Expected ')'")]
        [InlineData("1, 2", "invalid character ','")]
        [InlineData("2a + 1", "Invalid Numeric Value Format")]
        [InlineData(@"1 \ 2", @"Invalid character '\'")]
        public void RejectsMalformedExpressions(string text, string message)
        {
            Assert.Contains(message, Assert.Throws<Exception>(() => Run(text)).Message);
        }

        [Fact]
        public void RunsAListBuiltByHand()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE the comma is the decimal separator; the result below holds only if "0.5"
            // is read with a dot, since 3 > 5 would give False!.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                WLExpressions list = new WLExpressions(null);
                list.Add(new WLExpression("3", WLExpressionRequestType.NumericValue) { Operator = "" });
                // An Operator entry is not stored on its own: the list keeps three entries and the
                // sign lands on the next value, 0.5.
                list.Add(new WLExpression("+", WLExpressionRequestType.Operator));
                list.Add(new WLExpression("0.5", WLExpressionRequestType.NumericValue) { Operator = ">" });
                list.Add(new WLExpression("!", WLExpressionRequestType.StringValue) { Operator = "+" });
                Assert.Equal(3, list.Count);
                Assert.Equal("+", list[1].Sign);

                WLExpressionInterpreter interpreter = new WLExpressionInterpreter(list, new Variables());
                interpreter.Link();
                // 3 > 0.5 gives True, and + joins it with the string "!".
                Assert.Equal("True!", interpreter.Run());
            }
            finally
            {
                // Restoring the culture keeps de-DE from leaking into later tests on this thread.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
