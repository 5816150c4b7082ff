using System;
using System.Collections.Generic;

namespace QUARANIA.Base {
    /// <summary>
    /// Column names are matched ignoring case and surrounding spaces; the first match wins.
    /// </summary>
    public class WLModelColumns:List<WLModelColumn> {
        public int GetIndex(string columnname) {
            for (int c = 0; c < this.Count; c++) {
                // A column with a null Name throws here.
                if (this[c].Name.ToLower().Trim() == columnname.ToLower().Trim()) return c;
            }
            return -1;
        }
        private WLModelColumn Get(string ColumnName) {
            foreach (WLModelColumn w in this) {
                if (w.Name.ToLower().Trim() == ColumnName.ToLower().Trim()) {
                    return w;
                }
            }
            return null;
        }
        /// <summary>
        /// Sets each OrderNo to the column's list position; this runs only when a new column is
        /// appended.
        /// </summary>
        public void ReArrange() {
            for (int c = 0; c < this.Count; c++) this[c].OrderNo = c;
        }
        /// <summary>
        /// Replaces a same-named column in place, giving it that position, and returns true.
        /// Otherwise it appends, renumbers and returns false.
        /// </summary>
        private bool Set(WLModelColumn Column) {
            for (int c = 0; c < this.Count; c++) {
                if (this[c].Name.ToLower().Trim() == Column.Name.ToLower().Trim()) {
                    Column.OrderNo = c; this[c] = Column; return true;
                }
            }
            this.Add(Column);
            this.ReArrange();
            return false;
        }
        /// <summary>
        /// The getter returns null for an unknown name. The setter ignores the index and keys on
        /// value.Name.
        /// </summary>
        public WLModelColumn this[string  columnname] { get { return Get(columnname); } set { Set(value); } }
    }
}
