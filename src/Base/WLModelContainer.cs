/*
 * Keeps one model's rows in three views and edits them through one pending row. MasterItems takes
 * every posted row in posting order, ShadowItems is rebuilt from the non-deleted rows that pass
 * FilterBy, SortedItems keeps filtered rows in SortBy order, and Items points at whichever view
 * AccessMode picks. Insert, Select, Update or Delete sets CommandInstance; string-indexer writes
 * land on it, Post places it with Arrange and queues it, and Flash turns each queued row into a
 * parameterised command on the Adapter. LinkColumnTo and ConnectModel link columns to parent
 * models in the owning model's MetaModel.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace QUARANIA.Base {
    public class WLModelContainer : ILinkedObject {

        #region Model Links Related Code
       



        /// <summary>
        /// Link a column of the current model to a column of a parent model defined at the MetaModel
        /// </summary>
        /// 
        /// <param name="fieldname">String containing the name of the column in the current model</param>
        /// <param name="parentmodel">String containing the name of the parent model to link the current model to</param>
        /// <param name="parentmodelcolumn">String containing the name of the column in the parent model</param>
        
        public bool LinkColumnTo(string fieldname, string parentmodel, string parentmodelcolumn) {
            // Throws unless the owning model has a MetaModel; fieldname is looked up in Columns
            // and parentmodel in the MetaModel before the column makes the link.
            if (WLTools.IsNull(Parent.MetaModel))
                throw new Exception("WlBaseModel::ConnectModel=>Meta Model Required");

            Columns[fieldname].LinkTo(Parent.MetaModel[parentmodel], parentmodelcolumn);

            return true;
        }
        /// <summary>
        /// Break all the connections with the master tables
        /// </summary>
        public bool BreakLinks() {
            foreach (WLModelColumn ccr in Columns)
                ccr.BreakLink();

            return true;
        }


        /// <summary>
        /// Connect the Model to the parent models by the set of fields defined at the MetaModel that has matching Alias to the one defined in this model
        /// <para>Param Spec: void, it relays on the optionset of the model class </para>
        /// </summary>
        /// 
        /// 
        public bool ConnectModel() {
            if (WLTools.IsNull(Parent.MetaModel))
                throw new Exception("WlBaseModel::ConnectModel=>Meta Model Required");

            // A direct alias links the one named column. Any other alias links every column whose
            // foreign-key parent model equals the alias's ParentModel, pointing it at the model
            // under ParentModelAlias. Example: alias ParentModel Customer, ParentModelAlias Cust,
            // and column CustId with ForeignKeyParentModel Customer and ForeignKeyModelColumn Id
            // gives LinkColumnTo(CustId, Cust, Id).
            foreach (WLModelConnectionInfo MCN in Parent.Options.ConnectionAliases) {
                if (MCN.DirectConnect)
                    LinkColumnTo(MCN.ModelColumn, MCN.ParentModel, MCN.ParentModelColumn);
                else {
                    foreach (WLModelColumn MC in Columns) {
                        if (MC.Options.ForeignKeyParentModel == MCN.ParentModel)
                            LinkColumnTo(MC.Name, MCN.ParentModelAlias, MC.Options.ForeignKeyModelColumn);

                    }
                }
            }

            return true;
        }
        /// <summary>
        /// A linked column that is not an optional relation and has a null linked value makes this
        /// false; with no such column it is true.
        /// </summary>
        public bool CanSelect {
            get {
                foreach (WLModelColumn mc in Columns)
                    if (mc.IsLinked && !mc.Options.IsOptionalRelation && WLTools.IsNull(mc.GetLinkedValue()))
                        return false;
                return true;
            }
        }
        
        #endregion

        string _SortBy;
        WLModelContainerAccess _AccessMode;
        /// <summary>
        /// One saved cursor position, not a stack: a second HoldCursor overwrites the first.
        /// </summary>
        int OldCurrent;
        /// <summary>
        /// The pending row of the current command; while it is set, the string indexer and Current
        /// use it instead of the cursor row.
        /// </summary>
        WLDataRow _CommandInstance;
        string _CurrentCommand;
        WLBaseModel _Parent;
        WLExpressionCompiler _FilterExpression;

        WLModelColumns _Columns;    //the model columns
        WLModelColumns _Fields;     //the Dataset/db columns
        /// <summary>
        /// Rows handed to Post and not yet cleared by Done; Flash sends each one to the Adapter.
        /// </summary>
        List<WLDataRow> _ModifiedList;
        WLDataRows _Items;
        WLDataRows _MasterItems;
        WLDataRows _SortedItems;
        WLDataRows _ShadowItems;
        List<WLSortElement> _SortList;
       
        

        #region Properties
        protected WLDataRow CommandInstance { get { return _CommandInstance; } set { _CommandInstance = value; } }
        protected string CurrentCommand { get { return _CurrentCommand; } set { _CurrentCommand = value; } }
        protected WLBaseModel Parent { get { return _Parent; } set { _Parent = value; } }
        protected WLExpressionCompiler FilterExpression { get { return _FilterExpression; } set { _FilterExpression = value; } }
        public WLModelColumns Columns { get { return _Columns; } set { _Columns = value; } }
        public WLModelColumns Fields { get { return _Fields; } set { _Fields = value; } }
        protected List<WLDataRow> ModifiedList { get { return _ModifiedList; } set { _ModifiedList = value; } }
        public WLDataRows Items { get { return _Items; } set { _Items = value; } }
        protected WLDataRows MasterItems { get { return _MasterItems; } set { _MasterItems = value; } }
        protected WLDataRows SortedItems { get { return _SortedItems; } set { _SortedItems = value; } }
        protected WLDataRows ShadowItems { get { return _ShadowItems; } set { _ShadowItems = value; } }
        public List<WLSortElement> SortList { get { return _SortList; } set { _SortList = value; } }

        private int _CurrentIndex;
        public virtual WLBaseDBAdapter Adapter { get { return _Adapter; } set { _Adapter = value; } }
        private WLBaseDBAdapter _Adapter;

        #endregion

        /// <summary>
        /// The row MatchToFilter last tested, which GetValue reads from; before the first
        /// MatchToFilter it is null.
        /// </summary>
        private WLDataRow FilterDataRow;
        
        /// <summary>
        /// BeginListTransaction clears this so posted rows accumulate; EndListTransaction only sets
        /// it back and does not flash them, so the caller runs Flash and Done.
        /// </summary>
        private bool ImmediateFlash = true;

        #region Public Methods
        public void BeginListTransaction() {
            ImmediateFlash = false;
        }
        public void EndListTransaction() {
            ImmediateFlash = true;
        }
        public void HoldCursor() {
            OldCurrent = _CurrentIndex;
        }
        public void ReleaseCursor() {
            _CurrentIndex = OldCurrent;
        }
        /// <summary>
        /// Used to signal the start of update for the columns about to be inserted or updated
        /// </summary>
        public void BeginUpdate() {
            // BeginUpdate and EndUpdate nest through UpdateCount; CanUpdate is true only at zero,
            // so an unmatched EndUpdate leaves the count negative and CanUpdate false.
            UpdateCount++;
        }

        public object GetValue(string columnName) {
            return FilterDataRow[columnName];
        }
        public object GetValue(int columnIndex) {
            return FilterDataRow[columnIndex];
        }

        /// <summary>
        /// Used to signal that the start of the update is over
        /// </summary>
        public void EndUpdate() {
            UpdateCount--;
        }
        private bool CanUpdate() {
            return UpdateCount == 0;
        }
        /// <summary>
        /// To indicate if the model is currently in edit mode or in select mode
        /// read only for the model users
        /// </summary>
        public bool InEditMode { get { return CommandInstance != null; } }

        /// <summary>
        /// Two nulls are unchanged and one null is a change; otherwise item1 must implement
        /// IComparable, so 5 against 5 is unchanged and 5 against 6 changed.
        /// </summary>
        bool IsModified(object item1, object item2) {
            if (WLTools.IsNull(item1) && WLTools.IsNull(item2))
                return false;
            else if (WLTools.IsNull(item1) && !WLTools.IsNull(item2))
                return true;
            else if (!WLTools.IsNull(item1) && WLTools.IsNull(item2))
                return true;
            else if (((IComparable)item1).CompareTo(item2) != 0)
                return true;

            return false;
        }
       
                

        #endregion


        public WLModelContainerAccess AccessMode {
            get { return _AccessMode; }
            set {
                _AccessMode = value;
                // An enum value outside these cases stores the mode but leaves Items as it was.
                // CurrentIndex is not adjusted, so it is then read against the new view.
                switch (value) {
                    case WLModelContainerAccess.Master:
                        Items = MasterItems;
                        break;

                    case WLModelContainerAccess.Shadow:
                        Items = ShadowItems;
                        break;

                    case WLModelContainerAccess.Sorted:
                        Items = SortedItems;
                        break;
                }
            }
        }

       
        /// <summary>
        /// Setting a filter, even the same text, rebuilds the shadow and sorted views at once.
        /// </summary>
        public string FilterBy { get { return FilterExpression.Value; }
            set {
                FilterExpression.Value = value;
                ApplySortAndFilter();
            }
        }
        /// <summary>
        /// The sort by is formated like this:
        /// field1 [Asc|Desc], field2 [Asc|Desc], ...
        /// </summary>
        public string SortBy {
            get { return _SortBy; }
            set {
                // SortList is the same list object SortedItems compares with, so it is rebuilt on
                // every set; only changed text rebuilds the views.
                SortList.Clear();
                string[] vals = WLTools.IsNull(value) ? new string[0] : value.Split(',');
                foreach (string val in vals) {
                    // Entries are split on single spaces: "Name desc, Age" gives Name descending
                    // and Age ascending. Any second word other than desc means ascending, and a
                    // doubled space makes that word empty, so "Name  desc" sorts ascending. Names
                    // missing from Columns are skipped.
                    string[] fldsrt = val.Trim().Split(' ');
                    if (Columns.GetIndex(fldsrt[0]) == -1)
                        continue;
                    if (fldsrt.Length == 1)                        
                        SortList.Add(new WLSortElement() { ColumnOrder = Columns.GetIndex(fldsrt[0]), Kind = WLSortKind.Ascending,ColumnName=fldsrt[0] });
                    else
                        SortList.Add(new WLSortElement() { ColumnOrder = Columns.GetIndex(fldsrt[0]), Kind = fldsrt[1].Trim().ToLower() == "desc" ? WLSortKind.Descending : WLSortKind.Ascending, ColumnName = fldsrt[0] });

                }
                bool changed = _SortBy != value;
                _SortBy = value;
                if (changed)
                    ApplySortAndFilter();

            }
        }

        /// <summary>
        /// Rebuilds the shadow list from master rows that are not deleted and pass the filter,
        /// sorts it, then adds each row to the emptied sorted view.
        /// </summary>
        void ApplySortAndFilter() {
                // Only the SortedList inside SortedItems is cleared, and every master row loses
                // its shadow and sorted positions before being reconsidered.
                ShadowItems.Clear();
                SortedItems.SortedList.Clear();
                foreach (WLDataRow dr in MasterItems) {
                    dr.ShadowPosition = dr.SortedPosition = null;
                    if (dr.Deleted || !MatchToFilter(dr))
                        continue;

                    ShadowItems.Add(dr);
                    
                }

                // Each sorted shadow row is then added to the sorted view, where every Add
                // renumbers SortedPosition from its insertion point on.
                ShadowItems.Sort(ShadowItems.CompareObjects);
                foreach (WLDataRow dr in ShadowItems)
                 SortedItems.Add(dr);
        }
        public bool GetDetailNotify(string message) {
            return true;
        }
        public bool GetMasterNotify(string message) {
            return true;
        }
        public bool NotifyMasters(string message) {
            return true;
        }
        public bool NotifyDetails(string message) {
            return true;
        }

        #region Public Properties
        public WLDataRow this[int index] { get { return Items[index]; } }

        public object this[string columnName] {
            get {
                if (WLTools.IsNull(CommandInstance) && CurrentIndex == -1)
                    throw new Exception("BaseTable::Indexor => No Current Record Exists");
                return WLTools.IsNull(CommandInstance) ? Current[columnName] : CommandInstance[columnName];
                

            }
            set {
                if (WLTools.IsNull(CommandInstance) && CurrentIndex == -1)
                    throw new Exception("BaseTable::Indexor => No Current Record Exists");
                if (!WLTools.IsNull(CommandInstance)) {

                    // Copy runs only when an unmodified row gets its first change, before the new
                    // value is written, so the snapshot keeps the row as it was.
                    if (IsModified(CommandInstance[columnName], value) && !CommandInstance.Modified) {
                        CommandInstance.Copy();
                        CommandInstance.Modified = true;
                    }

                    

                    CommandInstance[columnName] = value;

                } else {
                    // Without a pending row the cursor row is written directly and is not queued
                    // in the modified list, so Flash does not send it.
                    if (IsModified(Items[CurrentIndex][columnName], value) && !Items[CurrentIndex].Modified)
                        Items[CurrentIndex].Copy();
                    
                    Items[CurrentIndex][columnName] = value;
                }
            }
        }
        public bool MatchToFilter(WLDataRow dataRow) {
            try {
                // GetValue answers from this row while the expression runs; an exception during
                // evaluation, including a non-boolean result failing the cast, is rethrown as
                // Invalid Filter Expression.
                FilterDataRow = dataRow;
                return WLTools.IsNull(FilterExpression.Value) ? true : (bool)FilterExpression.Execute();
            } catch (Exception) {
                throw new Exception("Invalid Filter Expression");
            }
        }
        

        /// <summary>
        /// Places a posted row and returns its sorted index, or -1. A row without MasterPosition is
        /// new and appended to the master list; a deleted row leaves the shadow and sorted views;
        /// otherwise it joins the shadow list if absent, and the sorted view adds it, moves it, or
        /// drops it by the filter.
        /// </summary>
        public int Arrange(WLDataRow current) {
            if(WLTools.IsNull(current.MasterPosition))
                MasterItems.Add(current);
            if (current.Deleted) {
                // A posted delete stays in the master view only.
                if (!WLTools.IsNull(current.ShadowPosition))
                    ShadowItems.RemoveAt(current.ShadowPosition.Value);
                if (!WLTools.IsNull(current.SortedPosition))
                    SortedItems.RemoveAt(current.SortedPosition.Value);
                current.ShadowPosition = current.SortedPosition = null;
                return -1;
            }
            // This append tests neither filter nor sort order, so until the next
            // ApplySortAndFilter the shadow list can hold rows the filter rejects.
            if(WLTools.IsNull(current.ShadowPosition))
                ShadowItems.Add(current);
            if (WLTools.IsNull(current.SortedPosition)) {
                if (MatchToFilter(current))
                    SortedItems.Add(current);
            }
            else {
                if (MatchToFilter(current))
                    SortedItems.Arrange(current.SortedPosition.Value, current);
                else {
                    SortedItems.RemoveAt(current.SortedPosition.Value);
                    current.SortedPosition = null;
                }
            }
            
                
            
            return WLTools.IsNull(current.SortedPosition) ? -1 : current.SortedPosition.Value;


        }

        /// <summary>
        /// With no command name every field is checked, with one only fields that SupportCommand
        /// maps to an SQL name; values come through the string indexer, so a pending row or current
        /// record must exist. A required null field gives false at once.
        /// </summary>
        public bool Validate(string commandname = null) {
            string SQLField = null;
            foreach (WLModelColumn MC in Fields) {
                if (!WLTools.IsNull(commandname))
                    SQLField = MC.SupportCommand(commandname);
                if (SQLField != null || WLTools.IsNull(commandname))
                    if (WLTools.IsNull(this[MC.Name]) && (MC.Options.Required ?? false))
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one parameter per supported field, named by its SQL name and valued from the
        /// pending or cursor row; a required null field throws with its name before later
        /// parameters are added.
        /// </summary>
        public void CreateParmasForCommand(string commandname, WLBaseCommand command) {
            string SQLField;
            foreach(WLModelColumn MC in Fields) {
                SQLField = MC.SupportCommand(commandname);
                if (SQLField != null) {
                    if(WLTools.IsNull(this[MC.Name]) && (MC.Options.Required ?? false) )
                        throw new Exception(string.Format("WLBaseModel::CreateParmasForCommand => {0} is a required field",MC.Name));
                    command.AddParam(SQLField, this[MC.Name]);
                }
            }
        }


        public void ClearFields() {
            Fields.Clear();
        }

        public void ClearColumns() {
            Columns.Clear();
        }

        public int Count { get { return Items.Count; } }
        public int CurrentIndex { get { return _CurrentIndex; } set { _CurrentIndex = value; } }

        /// <summary>
        /// Restores the pending row from its snapshot and clears a pending delete's flag.
        /// </summary>
        public void Cancel() {
            if (!WLTools.IsNull(CommandInstance)) {
                CommandInstance.Undo();
                if (CurrentCommand == "delete")
                    CommandInstance.Deleted = false;
            }
            CommandInstance = null;
            CurrentCommand = null;
        }

        /// <summary>
        /// Without a pending row an out-of-range CurrentIndex makes the view's indexer throw.
        /// </summary>
        public WLDataRow Current { get { return WLTools.IsNull(CommandInstance) ? Items[CurrentIndex] : CommandInstance; } }

        #endregion

        private int UpdateCount = 0;


        public WLModelContainer(WLBaseModel parent) {
            Columns = new WLModelColumns();
            Fields = new WLModelColumns();
            // The three views must exist before AccessMode is set, because its setter copies one
            // into Items.
            MasterItems = new WLDataRows(this,WLDataRowsKind.Master);
            ShadowItems = new WLDataRows(this, WLDataRowsKind.Shadow);
            SortedItems = new WLDataRows(this, WLDataRowsKind.Sorted);
            SortedItems.Capacity = 100000;


            ModifiedList = new List<WLDataRow>();
            AccessMode=WLModelContainerAccess.Sorted;
            ImmediateFlash = true;
            FilterExpression = new WLExpressionCompiler(this,"");            
            SortList = new List<WLSortElement>();
            // Sharing this list lets SortBy changes reach SortedItems' comparisons.
            SortedItems.SortList = SortList;
            Parent = parent;
            // -1 marks no current record until navigation or MoveTo sets one.
            CurrentIndex = -1;
            
        }

        #region Navigation
        /// <summary>
        /// Navigation has no bounds checks: Prior from 0 gives -1, which the string indexer reports
        /// as no current record, and Last on an empty view also gives -1.
        /// </summary>
        public virtual void Prior() {
            CurrentIndex -= 1;
        }
        public virtual void Next() {
            CurrentIndex += 1;
        }
        public virtual void First() {
            CurrentIndex=0;
        }
        public virtual void Last() {
            CurrentIndex = Count - 1;
        }
        #endregion

        #region Crud
        /// <summary>
        /// Restores the pending row from its snapshot, and keeps a snapshot of the restored row for
        /// a later Cancel or Undo.
        /// </summary>
        public void Undo() {
            if (WLTools.IsNull(CommandInstance))
                return;
            CommandInstance.Undo();
            CommandInstance.Copy();
        }
        /// <summary>
        /// Marks the row modified, takes its snapshot and makes it the pending command row; index
        /// -1 means the cursor.
        /// </summary>
        public virtual void Update(int index=-1,bool useShadow=false) {
            // The row comes from ShadowItems or SortedItems by this flag alone, not by AccessMode,
            // so CurrentIndex is read against that view. Modified is set before the snapshot, so
            // the indexer skips its first-change copy and this Copy is what Cancel and Undo
            // restore.
            if (useShadow) {
                ShadowItems[index == -1 ? CurrentIndex : index].Modified = true;
                CurrentCommand = "update";
                CommandInstance = ShadowItems[index == -1 ? CurrentIndex : index];
            } else {
                SortedItems[index == -1 ? CurrentIndex : index].Modified = true;
                CurrentCommand = "update";
                CommandInstance = SortedItems[index == -1 ? CurrentIndex : index];
            }
            CommandInstance.Copy();

        }
        /// <summary>
        /// Adds the pending row to the modified list and places it in the views; with ImmediateFlash
        /// it returns the posted row's result from Flash, otherwise null.
        /// </summary>
        public virtual WLDBActionBaseResult Post() {
            // Needs a pending row, else CommandInstance is null here. CommandName tells Flash
            // which command's parameters to build; Arrange's sorted index is discarded, so
            // CurrentIndex does not follow the posted row.
            List<WLDBActionBaseResult> Log = null;
            CommandInstance.CommandName = CurrentCommand;
            ModifiedList.Add(CommandInstance);
            Arrange(Current);
           
            if(ImmediateFlash) {
                Log = Flash();
                Done();
            }                

            CommandInstance = null;
            CurrentCommand = "";
            // Log[0] is the first queued row, the posted one unless earlier posts were left
            // unflashed.
            return Log == null ? null : Log[0];
        }
        public virtual void Done() {
            ModifiedList.Clear();
        }
        public virtual void Delete(int index = -1,bool useShadow=false) {
            // Like Update but also flags the row Deleted; it stays in the views until Post's
            // Arrange removes it from shadow and sorted, or Cancel clears the flag.
            if (useShadow) {
                ShadowItems[index == -1 ? CurrentIndex : index].Deleted = true;
                ShadowItems[index == -1 ? CurrentIndex : index].Modified = true;
                CurrentCommand = "delete";
                CommandInstance = ShadowItems[index == -1 ? CurrentIndex : index];
            } else {
                SortedItems[index == -1 ? CurrentIndex : index].Deleted = true;
                SortedItems[index == -1 ? CurrentIndex : index].Modified = true;
                CurrentCommand = "delete";
                CommandInstance = SortedItems[index == -1 ? CurrentIndex : index];
            }
            CommandInstance.Copy();
        }

        public virtual void Insert() {
            // No snapshot is taken here; the string indexer takes one on the first differing write
            // unless the row is already Modified. The row reaches the master list only when Post
            // runs Arrange.
            CommandInstance = new WLDataRow(Parent,Items);
            CommandInstance.Inserted = true;
            CurrentCommand = "insert";
        }
        public virtual void Select() {
            // Same as Insert except the command name, so Flash builds parameters for fields that
            // support select.
            CommandInstance = new WLDataRow(Parent, Items);
            CommandInstance.Inserted = true;
            CurrentCommand = "select";
        }
        #endregion

        public void MoveTo(int Index) {
            CurrentIndex = Index;
        }


        /// <summary>
        /// Runs each modified row's command through the Adapter, with the fields' parameters for the
        /// command it was posted with, read from the row itself, and clears it; a row without a
        /// command or adapter reports -1.
        /// </summary>
        public virtual List<WLDBActionBaseResult>  Flash() {
            List<WLDBActionBaseResult> Result = new List<WLDBActionBaseResult>();
            foreach (WLDataRow item in ModifiedList) {
                WLDBCommandResult dcr = new WLDBCommandResult(-1, -1);
                // A row without command text or without an Adapter keeps the -1 result. The
                // pending row is swapped for the flashed row so the string indexer reads its
                // values, and finally restores it even when a required field throws.
                if (!WLTools.IsNull(item.Command) && !WLTools.IsNull(Adapter)) {
                    WLBaseCommand command = Adapter.GetCommand(item.Command, item.CommandKind);
                    WLDataRow pending = CommandInstance;
                    CommandInstance = item;
                    try {
                        CreateParmasForCommand(item.CommandName, command);
                    } finally {
                        CommandInstance = pending;
                    }
                    dcr = command.ExecNonQuery();
                }
                // Success means a result of zero or more, also reported as SequenceValue, so a
                // skipped row gives false and -1.
                Result.Add(new WLDBActionBaseResult() { Success = dcr.Result > -1, SequenceValue = dcr.Result });
                item.CommandKind = WLCommandKind.None;
                item.Command = "";
            }

            return Result;
        }

    }





    
}
