/*
 * A repeatable property attribute whose FillAttributes copies its seconds into the model info's
 * CacheLiveTime when the profile is accepted, returning true either way.
 */
using System;
using QUARANIA.Base;
namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class WLMOCacheTime : WLBaseModelAttribute {
        int _TimeInSeconds;

        public WLMOCacheTime(int TimeInSeconds) {
            _TimeInSeconds = TimeInSeconds;
        }
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile))
                ATT.CacheLiveTime = _TimeInSeconds;
            return true;
        }
    }

    
}
