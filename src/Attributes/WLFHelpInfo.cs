/*
 * Holds a help URL, an optional context and a language; for an accepted profile FillAttributes
 * copies URL and context into the field info, and returns false in every case.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFHelpInfo: WLFBaseFieldAttribute {
        private string _HelpURL { get; set; }
        private string _HelpContext { get; set; }
        private WLLanguages _Language { get; set; }
        public WLFHelpInfo(string HelpURL, string HelpContext = "", WLLanguages Language = WLLanguages.Default) {
            _HelpURL = HelpURL;
            _HelpContext = HelpContext;
            _Language = Language;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.HelpURL=_HelpURL;
                // An omitted context is empty and replaces any previous HelpContext.
                ATT.HelpContext=_HelpContext;
            }
            return false;
        }
    }
}
