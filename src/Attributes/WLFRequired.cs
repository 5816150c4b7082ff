/*
 * For an accepted profile sets the field's Required flag to true; always returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFRequired:WLFBaseFieldAttribute  {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.Required = true;
            }
            return true;
        }
    }
}
