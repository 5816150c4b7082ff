using System;
using System.Collections.Generic;
using System.Linq;

namespace QUARANIA.Base
{
    /// <summary>
    /// One record held as a positional value list. It tracks insert, modify and delete flags and
    /// keeps one snapshot for undo.
    /// </summary>
    public class WLDataRow: IComparable
    {
        int? _MasterPosition;
        bool _Inserted;
        bool _Modified;
        bool _Deleted;

        /// <summary>
        /// insert flag
        /// </summary>
        public bool Inserted
        {
            get { return _Inserted; }
            set { _Inserted = value; }
        }

        /// <summary>
        /// modify flag
        /// </summary>
        public bool Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }

        /// <summary>
        /// delete flag
        /// </summary>
        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        int? _ShadowPosition ;
        int? _SortedPosition;
        int _RowID;

        /// <summary>
        /// shadow position
        /// </summary>
        public int? ShadowPosition
        {
            get { return _ShadowPosition; }
            set { _ShadowPosition = value; }
        }
        /// <summary>
        /// sorted position
        /// </summary>
        public int? SortedPosition
        {
            get { return _SortedPosition; }
            set { _SortedPosition = value; }
        }

        public int? MasterPosition
        {
            get { return _MasterPosition; }
            set { _MasterPosition = value; }
        }
        /// <summary>
        /// position in the data set
        /// </summary>
        public int RowID
        {
            get { return _RowID; }
            set { _RowID = value; }
        }


        List<object> _Data;
        List<object> _CopyList;
        WLBaseModel _Model;
        WLDataRows _Parent;

        /// <summary>
        /// the actual data in the record
        /// </summary>
        protected List<object> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        protected List<object> CopyList
        {
            get { return _CopyList; }
            set { _CopyList = value; }
        }

        /// <summary>
        /// the object for the base model that this datarow is created from
        /// </summary>
        WLBaseModel Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        /// <summary>
        /// the parent
        /// </summary>
        WLDataRows Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        WLBaseModel _Items;
        public WLBaseModel Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        string _Command;
        string _CommandName;
        WLCommandKind _CommandKind;

        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        /// <summary>
        /// the container command (insert, update, delete, select) the row was posted with
        /// </summary>
        public string CommandName
        {
            get { return _CommandName; }
            set { _CommandName = value; }
        }

        public WLCommandKind CommandKind
        {
            get { return _CommandKind; }
            set { _CommandKind = value; }
        }

        public int CompareTo(object item)
        {
            // Ordering is delegated to the parent collection, so sorting needs Parent set and both
            // items must be WLDataRow.
            return Parent.CompareObjects(this, (WLDataRow)item);
        }
       

        /// <summary>
        /// creates an copy
        /// </summary>
        public void Copy()
        {
            // Shallow snapshot: referenced objects are shared with Data, and a second call
            // replaces the earlier snapshot.
            CopyList = new List<object>();
            foreach (object dataitem in Data)
                CopyList.Add(dataitem);
        }

        public void Undo()
        {
            // Without a snapshot, Undo does nothing. After restoring, the snapshot is dropped, so
            // only one undo is possible.
            if (WLTools.IsNull(CopyList))
                return;
            Data = new List<object>();
            foreach (object dataitem in CopyList)
                Data.Add(dataitem);
            CopyList = null;
        }

        /// <summary>
        /// clears the list
        /// </summary>
        public void Clear()
        {
            Data = new List<object>();
        }

        /// <summary>
        /// Pads Data with nulls up to index, so writes by column order never go out of range.
        /// </summary>
        private void CheckForIndex(int index)
        {
            for (int counter = Data.Count; counter <= index; counter++)
                Data.Add(null);
        }

        public object this[int index]
        {
            get
            {
                // A column past the end of Data, never written in this row, reads as null.
                return index < Data.Count ? Data[index] : null;
            }
            set
            {
                CheckForIndex(index);
                Data[index] = value;
            }
        }


        public object this[string columnname]
        {
            get
            {
                WLModelColumn column = Model.Container.Columns[columnname];
                // Linked columns return the linked value. An unknown column, a column with order -1,
                // or one past the end of Data, reads as null instead of throwing.
                return column == null ? null : column.IsLinked ? column.GetLinkedValue() :
                    column.OrderNo == -1 ? null : column.OrderNo < Data.Count ? Data[column.OrderNo] : null;
            }
            set
            {
                WLModelColumn column = Model.Container.Columns[columnname];
                if (WLTools.IsNull(column))
                {
                    column = new WLModelColumn();
                    column.Name = columnname;
                    // An unknown column is added to the model, with its type taken from the value,
                    // so a null value throws here.
                    column.Type = value.GetType();
                    Model.Container.Columns[columnname] = column;
                }

                // Padding runs before the linked check, so even a linked column can lengthen Data.
                CheckForIndex(column.OrderNo);
                if (column.IsLinked)
                    return;

                // Modified is set only when the value really changes. It is never cleared here.
                if (!object.Equals(Data[column.OrderNo], value))
                {
                    Modified = true;
                }
                Data[column.OrderNo] = value;
            }
        }



        public WLDataRow(WLBaseModel model, WLDataRows parent)
        {
            Data = new List<object>();
            Model = model;
            Parent = parent;
        }




    }
}
