/*
 * Stores any object given at construction and, when ValidForProfile accepts the profile, copies it
 * into the field info's DefaultValue; returns true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFDefaultValue: WLFBaseFieldAttribute {
        private object _Value { get; set; }
        public WLFDefaultValue(object Value) {
            _Value = Value;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.DefaultValue = _Value;
            }
            return true;
        }
    }
}
