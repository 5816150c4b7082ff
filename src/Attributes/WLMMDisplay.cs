/*
 * Copies a caption, hint and name into meta model info when ValidForProfile accepts the profile,
 * and returns true regardless.
 */
using QUARANIA.Base;
namespace QUARANIA.Attributes
{
    public class WLMMDisplay : WLBaseMetaModelAttribute 
    {
        private string _Caption { get; set; }
        private string _Hint { get; set; }
        private string _Name { get; set; }
        
        /// <summary>
        /// Hint and Name default to empty strings, so an accepted attribute that omits them
        /// overwrites any earlier values of those two with empty strings.
        /// </summary>
        public WLMMDisplay(string Caption, string Hint = "", string Name = "")
        {
            _Caption = Caption;
            _Hint = Hint;
            _Name = Name;
        }

        public override bool  FillAttributes(IMetaModelInfo ATT, string Profile = "" )
        {
            if (ValidForProfile(Profile))
            {
                ATT.Caption = _Caption;
                ATT.Hint = _Hint;
                ATT.Name = _Name;
            }
            return true;
        }

    }
}
