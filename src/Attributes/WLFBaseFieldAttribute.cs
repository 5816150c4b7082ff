/*
 * Repeatable, inherited base for field attributes on classes or properties; subclasses write field
 * info, while the default just returns false.
 */
using System;
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    [AttributeUsageAttribute(AttributeTargets.Class|AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class WLFBaseFieldAttribute: WLBaseAttribute {
        public virtual bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            return false;
        }
    }
}
