/*
 * Stores an instance name when constructed and, when ValidForProfile accepts the profile, copies
 * it into the meta model's DefaultInstance. FillAttributes returns true either way.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public class WLMMDefaultInstance : WLBaseMetaModelAttribute 
    {
        private string _InstanceName { get; set; }

        public WLMMDefaultInstance(string InstanceName)
        {
            _InstanceName = InstanceName;
        }

        public override bool FillAttributes(IMetaModelInfo ATT, string Profile = "")
        {
            if (ValidForProfile(Profile))
                ATT.DefaultInstance = _InstanceName;
            return true;
        }
    }
}
