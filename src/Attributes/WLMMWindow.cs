/*
 * Sets a meta model's window type to Window when ValidForProfile accepts the profile, and returns
 * true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public class WLMMWindow : WLBaseMetaModelAttribute 
    {
        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "")
        {
            if (ValidForProfile(Profile))
                ATT.WindowType = WLWindowType.Window;
            return true;
        }

    }
}
