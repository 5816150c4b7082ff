/*
 * Meta-model attribute carrying a default profile name, copied into the meta-model info's
 * DefaultProfile by FillAttributes; WLTools.IsNull decides whether the profile counts as absent.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLMMDefaultProfile:WLBaseMetaModelAttribute  {
        private string _DefaultProfile { get; set; }
        public WLMMDefaultProfile(string DefaultProfile) {
            _DefaultProfile = DefaultProfile;
        }

        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "") {
            // Written only when no profile is requested; always returns true.
            if (WLTools.IsNull(Profile)) ATT.DefaultProfile = _DefaultProfile;
            return true;
        }

    }
}
