/*
 * Carries a help URL and an optional help context, and writes both into meta model info when
 * ValidForProfile accepts the profile. FillAttributes returns true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public class WLMMHelpInfo : WLBaseMetaModelAttribute 
    {
        private string _HelpUrl { get; set; }
        private string _HelpContext { get; set; }

        /// <summary>
        /// An omitted context is written as an empty string.
        /// </summary>
        public WLMMHelpInfo(string HelpUrl, string HelpContext = "")
        {
            _HelpUrl = HelpUrl;
            _HelpContext = HelpContext;
        }

        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "")
        {
            if (ValidForProfile(Profile))
            {
                ATT.HelpContext = _HelpContext;
                ATT.HelpURL = _HelpUrl;
            }
            return true;
        }
    }
}
