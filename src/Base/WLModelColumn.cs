/*
 * Describes one model column: name, types, order, attribute-filled options, and an optional link
 * that reads its value from another model's field. The constructor creates fresh options, so
 * Options starts non-null.
 */
using System;

namespace QUARANIA.Base {
    public class WLModelColumn {
        public int OrderNo { get; set; }
        protected WLBaseModel LinkedModel { get; set; }
        protected string LinkedField { get; set; }
        public object GetLinkedValue() {
            // Requires IsLinked; before LinkTo or after BreakLink the model is null and this
            // access throws.
            return LinkedModel[LinkedField];
        }
        public bool IsLinked {
            get { return (LinkedModel != null); }
        }
        public bool LinkTo(WLBaseModel linkedmodel, string linkedfield) {
            LinkedModel = linkedmodel;
            LinkedField = linkedfield;
            return true;
        }
        /// <summary>
        /// Clears only the model; LinkedField keeps its old name until the next LinkTo.
        /// </summary>
        public bool BreakLink() {
            LinkedModel = null;
            return true;
        }
        public string Name { get; set; }
        public Type Type { get; set; }
        public string WLClientType { get; set; }
        public string ServerType { get; set; }
        public WLFieldOption Options { get; set; }
        public void ResetOptions() {
            Options = new WLFieldOption();
        }
        /// <summary>
        /// Example: with Commands "save=doSave;load", "Save" gives "doSave", "load" gives Name and
        /// "print" gives null; names match ignoring case and outer spaces, values are untrimmed,
        /// and a null Commands or command surfaces as the generic exception below.
        /// </summary>
        public string SupportCommand(string command) {
            try {
                string[] list = Options.Commands.Split(';');
                foreach (string s in list) {
                    string[] vals = s.Split('=');
                    if (vals[0].Trim().ToLower() == command.ToLower().Trim()) {
                        return vals.Length > 1 ? vals[1] : this.Name;
                    }
                }
                return null;
            } catch { throw new Exception("WLModelColumn::SupportCommand => Invalid Command Specification"); }
        }
        public WLModelColumn() {
            ResetOptions();
        }
    }
}
