/*
 * A repeatable property attribute holding one alias; for an accepted profile FillAttributes passes
 * it to AddLinkAlias on the model info and returns true either way.
 */
using System;
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class WLMOConnectModels : WLBaseModelAttribute  {

        string _Alias;
        

        public WLMOConnectModels(string Alias) {
            _Alias = Alias;
        }
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile))
                ATT.AddLinkAlias(_Alias);
            return true;

        }
    }

   
}
