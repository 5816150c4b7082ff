/*
 * Carries a help URL and an optional help context, empty unless given. FillAttributes writes both
 * together, so an omitted context sets HelpContext to empty, and it returns true even outside the
 * profile.
 */
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    public class WLMOHelpInfo : WLBaseModelAttribute {
        string _HelpURL;
        string _HelpContext;

        public WLMOHelpInfo(string HelpURL, string HelpContext="") {
            _HelpURL = HelpURL;
            _HelpContext = HelpContext;
        }

        /// <summary>
        /// Copies the help link and context for a matching profile.
        /// </summary>
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.HelpURL = _HelpURL;
                ATT.HelpContext = _HelpContext;
            }
            return true;
        }
    }

}
