/*
 * For an accepted profile sets the field's ReadOnly flag to true; always returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFReadOnly:WLFBaseFieldAttribute  {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.ReadOnly = true;
            }
            return true;
        }
    }
}
