/*
 * An argument-free attribute whose FillAttributes sets LiveModel true for an accepted profile and
 * never clears it.
 */
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    public class WLMOLive : WLBaseModelAttribute {
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile))
                ATT.LiveModel = true;
            return true;
        }
    }

}
