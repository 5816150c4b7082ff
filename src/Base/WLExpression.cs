using System;

namespace QUARANIA.Base
{
    /// <summary>
    /// One node of an expression tree: a command text with child expressions joined by operators.
    /// </summary>
    public class WLExpression
    {
        /// <summary>
        /// Expression Request Type, could be a Variable , Expression ...
        /// </summary>
        public WLExpressionRequestType RequestType { get; set; }
        /// <summary>
        /// Expression Command Text
        /// </summary>
        public string CommandText { get; set; }
        /// <summary>
        /// Child Expressions
        /// </summary>
        public WLExpressions Expressions { get; set; }
        /// <summary>
        /// Sign for Child Expression
        /// </summary>
        public string Sign { get; set; }
        /// <summary>
        /// Operator between Child Expressions
        /// </summary>
        public string Operator { get; set; }
        /// <summary>
        /// Constructor Clause
        /// </summary>
        /// <param name="commandtext">CommandText</param>
        /// <param name="requesttype">expression request type</param>
        public WLExpression(string commandtext, WLExpressionRequestType requesttype)
        {
            // A Variable whose text is all digits, such as "42", is reclassified as NumericValue.
            // A text like "4x" throws from IsNumeric.
            if (requesttype == WLExpressionRequestType.Variable && WLTools.IsNumeric(commandtext))
                requesttype = WLExpressionRequestType.NumericValue;
            RequestType = requesttype;
            CommandText = commandtext;
        }
    }
}
