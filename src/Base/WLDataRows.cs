using System;
using System.Collections.Generic;
using System.Collections;

namespace QUARANIA.Base {
    /// <summary>
    /// Holds data rows as one of three kinds; Kind decides whether the base list or SortedList
    /// backs Count, the indexer and mutations.
    /// </summary>
    public class WLDataRows : List<WLDataRow> {
        List<WLSortElement> _SortList;
        WLModelContainer _Parent;
        SortedList _SortedList;      
        WLDataRowsKind _Kind;

        #region Properties
        public List<WLSortElement> SortList { get { return _SortList; } set { _SortList = value; } }
        public WLModelContainer Parent { get { return _Parent; } set { _Parent = value; } }
        public SortedList SortedList { get { return _SortedList; } set { _SortedList = value; } }
        public WLDataRowsKind Kind { get { return _Kind; } set { _Kind = value; } }

        /// <summary>
        /// Hides List.Count, so a Sorted collection reports the SortedList size while the base list
        /// stays empty.
        /// </summary>
        public new int Count {
            get {
                switch (Kind) {
                    case WLDataRowsKind.Sorted:
                        return SortedList.Count;
                    default:
                        return base.Count;
                }
            }
        }
        public bool UseSortedList { get { return Kind == WLDataRowsKind.Sorted; } }
        /// <summary>
        /// Reads and writes SortedList for the Sorted kind, and the base list otherwise.
        /// </summary>
        public new WLDataRow this[int index] {
            get {
                if (UseSortedList)
                    return (WLDataRow)SortedList.GetByIndex(index);
                else
                    return base[index];
            }
            set {
                if (UseSortedList)
                    SortedList.SetByIndex(index, value);
                else
                    base[index] = value;
            }
        }
        #endregion

        
        #region Methods
        
           
        /// <summary>
        /// Compares by each sort element in order, negating for descending; all-equal rows fall
        /// back to MasterPosition so no two distinct rows compare equal. A null value sorts before
        /// any other; each other column value must implement IComparable.
        /// </summary>
        public int CompareObjects(WLDataRow item1, WLDataRow item2) {
            WLCounter.Count++;
            int iComp = 0;
            for (int i = 0; i < SortList.Count; i++) {
                iComp = SortList[i].Kind == WLSortKind.Descending ? -Comparer.Default.Compare(item1[SortList[i].ColumnOrder], item2[SortList[i].ColumnOrder]) : Comparer.Default.Compare(item1[SortList[i].ColumnOrder], item2[SortList[i].ColumnOrder]);
                if (iComp != 0)
                    break;
            }
            // An empty SortList, or equal sort keys, falls back to MasterPosition: posted order.
            if (iComp == 0)
                iComp = ((int)item1.MasterPosition).CompareTo((int)item2.MasterPosition);
            return iComp;
        }

        /// <summary>
        /// The row is both key and value; SortedList orders keys by IComparable, and a key already
        /// present makes Add throw.
        /// </summary>
        private int InsertSorted(WLDataRow item) {
            SortedList.Add(item, item);

            return SortedList.IndexOfKey(item);
        }
        /// <summary>
        /// Moves the row at index to its place in the sort order and returns its new index;
        /// returns -1 for non-sorted kinds.
        /// </summary>
        public int Arrange(int index, WLDataRow item) {
            

            if (Kind != WLDataRowsKind.Sorted)
                return -1;

            RemoveAt(index);
            Add(item);

            return SortedList.IndexOfKey(item);
        }
        /// <summary>
        /// After removal, positions at and after index are renumbered so each row's stored position
        /// equals its index, e.g. removing 2 of 5 shifts rows 3,4 to 2,3.
        /// </summary>
        public new void RemoveAt(int index) {
            switch (Kind) {
                case WLDataRowsKind.Master:
                    base.RemoveAt(index);
                    for(int i=index;i<Count;i++)
                        this[i].MasterPosition = i;
                    break;

                case WLDataRowsKind.Shadow:
                    base.RemoveAt(index);
                    for(int i=index;i<Count;i++)
                        this[i].ShadowPosition = i;
                    break;

                case WLDataRowsKind.Sorted:
                    SortedList.RemoveAt(index);
                    for (int i = index; i < Count; i++)
                        this[i].SortedPosition = i;
                    break;
            }
        }
        /// <summary>
        /// Master and Shadow append and record the new last index; Sorted stores the sorted index
        /// on the row, renumbers the rows after it, and returns -1.
        /// </summary>
        public new int Add(WLDataRow item) {
            switch (Kind) {
                
                case WLDataRowsKind.Master:
                    base.Add(item);
                    item.MasterPosition= base.Count-1;
                    return base.Count - 1;
                    

                case WLDataRowsKind.Shadow:
                    base.Add(item);
                    item.ShadowPosition = base.Count - 1;
                    return base.Count - 1;
                    

                case WLDataRowsKind.Sorted:
                    item.SortedPosition = InsertSorted(item);
                    for (int i = item.SortedPosition.Value; i < Count; i++)
                        this[i].SortedPosition = i;
                    break;
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Kind defaults to Master; SortList starts empty and may later be replaced by the
        /// container's shared list.
        /// </summary>
        public WLDataRows(WLModelContainer parentcontainer, WLDataRowsKind kind= WLDataRowsKind.Master) {
            Parent = parentcontainer;
            Kind = kind;
            SortList = new List<WLSortElement>();
            SortedList = new SortedList();
        }

    }
}
