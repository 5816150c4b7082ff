/*
 * Sets a meta model's window type to Default when ValidForProfile accepts the given profile, and
 * returns true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public class WLMMDefault : WLBaseMetaModelAttribute 
    {
        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "")
        {
            if (ValidForProfile(Profile))
                ATT.WindowType = WLWindowType.Default;
            return true;
        }
    }
}
