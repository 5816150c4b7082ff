/*
 * A repeatable property attribute that, for an accepted profile, hands its column string unchanged
 * to AddLinkColumn on the model info; FillAttributes returns true either way.
 */
using System;
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class WLMOConnectColumns : WLBaseModelAttribute {

        string _Columns;

        public WLMOConnectColumns(string Columns) {
            _Columns = Columns;
        }
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile))
                ATT.AddLinkColumn(_Columns);
            return true;
        }
    }

   
}
