/*
 * Property-only attribute that, for an accepted profile, sets the field kind to FKDateTime;
 * returns true regardless.
 */
using System;
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Property)]
    public class WLFIsStringDate: WLFBaseFieldAttribute {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.Kind = WLFieldKind.FKDateTime;
            }
            return true;
        }
    }
}
