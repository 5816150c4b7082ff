/*
 * Stores minimum and maximum as untyped objects and, for an accepted profile, writes them to
 * MinValue and MaxValue; no ordering between them is checked.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFRange:WLFBaseFieldAttribute  {
        private object _Max { get; set; }
        private object _Min { get; set; }
        public WLFRange(object Min, object Max) {
            _Min = Min;
            _Max = Max;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.MaxValue = _Max;
                ATT.MinValue = _Min;
            }
            return true;
        }
    }
}
