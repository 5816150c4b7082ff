/*
 * Holds a caption, an optional hint and a language; for an accepted profile FillAttributes writes
 * caption and hint into DisplayName and Hint, returning true whatever the profile.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFDisplayName:WLFBaseFieldAttribute  {
        private string _Caption { get; set; }
        private string _Hint { get; set; }
        private WLLanguages _Language { get; set; }
        public WLFDisplayName(
            string Caption, 
        string Hint = "", 
        WLLanguages Language = WLLanguages.Default) {
            _Caption = Caption;
            _Hint = Hint;
            _Language = Language;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.DisplayName = _Caption;
                // Hint defaults to an empty string, so an omitted hint overwrites any earlier Hint
                // with empty text.
                ATT.Hint = _Hint;
            }
            return true;
        }
    }
}
