using System;
using System.Collections.Generic;

namespace QUARANIA.Base
{
    /// <summary>
    /// Child expressions of a parent. Operators are not stored as items; they are attached as the
    /// Sign of the next operand.
    /// </summary>
    public class WLExpressions : List<WLExpression>
    {
        /// <summary>
        /// Index of current child processing 
        /// </summary>
        public int CurrentIndex { get; set; }
        /// <summary>
        /// Parent container
        /// </summary>
        public WLExpression Parent { get; set; }
        /// <summary>
        /// Temporary variable to hold the operator when ading a child expression
        /// </summary>
        string HoldOperator { get; set; }
        /// <summary>
        /// Constructor Clause
        /// </summary>
        /// <param name="parent">Parent Expression</param>
        public WLExpressions(WLExpression parent)
        {
            Parent = parent;
            CurrentIndex = 0;
        }
        /// <summary>
        /// Hides List.Sort and does nothing, so operand order is never changed through this method.
        /// </summary>
        public new void Sort()
        {
        }
        /// <summary>
        /// Add a child Expression
        /// </summary>
        /// <param name="expression">Child Expression</param>
        public new void Add(WLExpression expression)
        {
            // An operator is held until the next operand arrives.
            if (expression.RequestType == WLExpressionRequestType.Operator)
            {
                HoldOperator = expression.CommandText;
                return;
            }
            // Attaches the held operator, if any; the first operand gets null, since nothing is
            // held yet.
            expression.Sign = HoldOperator;
            base.Add(expression);
            // Clears the hold so one operator applies to one operand only.
            HoldOperator = "";
        }
    }
}
