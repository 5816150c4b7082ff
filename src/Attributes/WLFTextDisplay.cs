/*
 * For an accepted profile sets TextDisplay to true on the field info; returns true regardless.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFTextDisplay: WLFBaseFieldAttribute {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.TextDisplay = true;
            }
            return true;
        }
    }
}
