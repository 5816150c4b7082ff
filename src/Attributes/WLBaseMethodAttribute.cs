/*
 * Repeatable method attribute base whose default FillAttributes changes nothing and returns true
 * for any input.
 */
using System;
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class WLBaseMethodAttribute : WLBaseAttribute {
        public virtual bool FillAttributes(IMethodInfo ATT, string Profile = "") {
            return true;
        }
    }
}
