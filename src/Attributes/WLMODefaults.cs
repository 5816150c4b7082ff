/*
 * Two model-level attributes presetting list behaviour: one supplies a default sort expression,
 * the other a default filter, each with a flag saying whether it may be changed. Both write only
 * when ValidForProfile accepts the profile, and both return true.
 */
using QUARANIA.Attributes;
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLMODefaultSortBy : WLBaseModelAttribute {
        private string _Sort { get; set; }
        private bool _CanChangeSort { get; set; }
        /// <summary>
        /// CanChangeSort is false when omitted, and it is written together with the sort.
        /// </summary>
        public WLMODefaultSortBy(string SortBy, bool CanChangeSort = false) {
            _Sort = SortBy;
            _CanChangeSort = CanChangeSort;
        }
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.SortBy = _Sort;
                ATT.CanChangeSort = _CanChangeSort;
            }
            return true;
        }
    }
    /// <summary>
    /// Sets the default filter and whether users may change it.
    /// </summary>
    public class WLMODefaultFilterBy : WLBaseModelAttribute {
        private string _Filter { get; set; }
        private bool _CanChangeFilter { get; set; }
        public WLMODefaultFilterBy(string FilterBy, bool CanChangeFilter = false) {
            _Filter = FilterBy;
            _CanChangeFilter = CanChangeFilter;
        }
        public override bool FillAttributes(IModelInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                // Filter text and its change flag are written together, so an omitted flag resets
                // CanChangeFilter to false.
                ATT.FilterBy = _Filter;
                ATT.CanChangeFilter = _CanChangeFilter;
            }
            return true;
        }
    }
}
