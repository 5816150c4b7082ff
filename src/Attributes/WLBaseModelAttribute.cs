using System;
using System.Linq;

using QUARANIA.Base;
namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.All)]
    public class WLBaseAttribute : System.Attribute {
        //a list of profiles seperated by a semi colon
        //any profile can be given a value such as: 
        //p1;p2;p3=none
        //this indicte that the profiles: p1,p2 are the only profiles supported, and p3 is not supported

        string _Profiles;
        public string Profiles { get { return _Profiles; } set { _Profiles = value; } }

        /// <summary>
        /// Empty Profiles or an empty requested profile allow all. "*" allows any profile not
        /// listed; a listed name allows unless its value is "none", e.g. "p1;p3=none" gives p1
        /// true, p3 false, p2 false.
        /// </summary>
        public bool ValidForProfile( string Profile) {
            
            if (Profiles == "" || Profiles==null)
                return true;
            else if (Profile == null || Profile.Trim() == "")
                return true;

            string[] ps=Profiles.Split(';');
            bool? ok = null;
            foreach (string str in ps) {
                string[] pval = str.Split('=');
                if (pval[0].ToLower().Trim() == "*")
                    ok = true;
                if (Profile.Trim().ToLower() == pval[0].ToLower().Trim()) {
                    if (pval.Length == 2 && pval[1].ToLower().Trim() == "none")
                        return false;
                    return true;
                }
            }

            return ok ?? false;
        }




    }
    /// <summary>
    /// Several may sit on one class or property, each with its own profile set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public class WLBaseModelAttribute : WLBaseAttribute {
        

        /// <summary>
        /// Copies this attribute's settings into ATT; the base does nothing.
        /// </summary>
        public virtual bool FillAttributes(IModelInfo ATT, string Profile = "") {
            return true;
        }


    }
 
}
