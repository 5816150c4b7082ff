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
        /// Only HelpURL is assigned here; HelpContext is stored but not copied.
        /// </summary>
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.HelpURL = _HelpURL;
                ATT.HelpURL = _HelpURL;
            }
            return true;
        }
    }

}
