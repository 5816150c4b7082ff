using QUARANIA.Base;
namespace QUARANIA.Attributes {
    public class WLMODisplay : WLBaseModelAttribute {
        string _Name;
        string _Caption;
        string _Hint;
        WLLanguages _Language;

        public WLMODisplay(string Caption, string Hint="", WLLanguages Language= WLLanguages.Default, string Name="") {
            _Name = Name;
            _Caption = Caption;
            _Hint = Hint;
            _Language = Language;
        }

        /// <summary>
        /// Outside the profile nothing is set, and an omitted Name leaves the model's name alone; the
        /// result is true either way.
        /// </summary>
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                if (!WLTools.IsNull(_Name))
                    ATT.Name = _Name;
                ATT.Caption = _Caption;
                ATT.Hint = _Hint;
            }
            
            return true;
        }


    }
}
