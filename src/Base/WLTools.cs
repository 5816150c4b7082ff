/*
 * Static value checks: IsNull counts null and the empty string as missing, while IsNumeric accepts
 * only strings made entirely of ASCII digits and throws when a string starts with a digit but
 * contains another character later.
 */
using System;

namespace QUARANIA.Base
{
    class WLTools
    {
        public static bool IsNull(object Value)
        {
            if (Value is string && (string)Value == "")
                return true;
            else if (Value == null)
                return true;
            else
                return false;
        }
        public static bool IsNumeric(string value)
        {
            // For example, "a12" returns false, while "1.5" and "12a" pass this first-digit check
            // and then throw.
            if (value.Length > 0 && value[0] >= '0' && value[0] <= '9')
            {
                for (int k = 0; k < value.Length; k++)
                {
                    if (value[k] < '0' || value[k] > '9')
                        throw new Exception("WLTools::IsNumeric=>Invalid Numeric Value Format " + value);
                }
                return true;
            }
            else
                return false;
        }
    }
}
