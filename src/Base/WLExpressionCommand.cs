/*
 * Static helpers evaluate expression operators on dynamically typed operands, so the runtime
 * binder picks the operator from the actual values. MODULO and XOR return double; the comparison
 * and boolean helpers return bool.
 */
using System;

namespace QUARANIA.Base
{
    public class WLExpressionCommand
    {
        public static dynamic INC(dynamic value1, dynamic value2)
        {
            // A null first operand returns value2 as is, so INC(null, 5) gives 5 and INC(5, 3)
            // then gives 8.
            if (value1 == null)
            {
                return value2;
            }
            else
            {
                return value1 + value2;
            }
        }
        public static dynamic DEC(dynamic value1, dynamic value2)
        {
            return value1 - value2;
        }
        public static dynamic MUL(dynamic value1, dynamic value2)
        {
            return value1 * value2;
        }
        public static dynamic DIV(dynamic value1, dynamic value2)
        {
            return value1 / value2;
        }
        public static bool EQUAL(dynamic value1, dynamic value2)
        {
            return value1 == value2;
        }
        public static bool LIKE(dynamic value1, dynamic value2)
        {
            // True only for a match at index 0, so "abc" with "ab" is true and "xabc" is false.
            return ((string)value1).IndexOf(value2) == 0;
        }
        public static bool CONTAINS(dynamic value1, dynamic value2)
        {
            return ((string)value1).IndexOf(value2) > -1;
        }
        public static bool GREATERTHAN(dynamic value1, dynamic value2)
        {
            return value1 > value2;
        }
        public static bool LESSTHAN(dynamic value1, dynamic value2)
        {
            return value1 < value2;
        }
        public static bool NOT(object value1)
        {
            // Operands must be boxed bools, or the unboxing cast throws.
            return !(bool)value1;
        }
        public static bool AND(object value1, object value2)
        {
            return (bool)value1 & (bool)value2;
        }
        public static bool OR(object value1, object value2)
        {
            return (bool)value1 | (bool)value2;
        }
        public static double MODULO(dynamic value1, dynamic value2)
        {
            return value1 % value2;
        }
        public static double XOR(dynamic value1, dynamic value2)
        {
            // Both operands are truncated to long first, so 6.9 and 3 give 6 ^ 3 = 5, returned as
            // 5.0.
            return (long)value1 ^ (long)value2;
        }
    }
}
