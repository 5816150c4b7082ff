/*
 * Sets a meta model's window type to ModalWindow when ValidForProfile accepts the profile, and
 * returns true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public class WLMMModalWindow : WLBaseMetaModelAttribute 
    {
        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "")
        {
            if (ValidForProfile(Profile))
                ATT.WindowType = WLWindowType.ModalWindow;
            return true;
        }

    }
}
