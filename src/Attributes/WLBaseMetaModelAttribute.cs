/*
 * Repeatable, inherited class attribute base whose default FillAttributes leaves the meta-model
 * info untouched and returns true.
 */
using System;
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class WLBaseMetaModelAttribute : WLBaseAttribute{

        public virtual bool FillAttributes(IMetaModelInfo ATT, string Profile = "") {
            return true;
        }
    }
}
