/*
 * Stores integer minimum and maximum lengths and, for an accepted profile, copies them into
 * MinLength and MaxLength; Min is not checked against Max. Returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFStringLength : WLFBaseFieldAttribute {
        private int _Max { get; set; }
        private int _Min { get; set; }
        public WLFStringLength(int Min, int Max) {
            _Min = Min;
            _Max = Max;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.MaxLength = _Max;
                ATT.MinLength = _Min;
            }
            return true;
        }
    }
}
