/*
 * Carries optional numeric precision and scale plus a date-time precision string, and copies all
 * three into the field info when the profile is accepted; returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFPrecisions:WLFBaseFieldAttribute  {
        private int? _Precision { get; set; }
        private string _DateTimePrecision { get; set; }
        private int? _Scale { get; set; }
        public WLFPrecisions(int? Precision = null, string DateTimePrecision = "", int? Scale = null) {
            _Precision = Precision;
            _DateTimePrecision = DateTimePrecision;
            _Scale = Scale;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                // Omitted values are written too: a null Precision or Scale, or an empty
                // DatePrecision, replaces whatever was set before.
                ATT.Precision = _Precision;
                ATT.DatePrecision = _DateTimePrecision;
                ATT.Scale = _Scale;
            }
            return true;
        }
        
    }
}
