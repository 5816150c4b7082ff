/*
 * Holds a model's settings, which class-level attributes fill during model construction: names,
 * captions, help, caching, master and detail links, connection aliases and language. FilterBy and
 * SortBy are not stored here; they forward through the parent model to its container, so they need
 * a parent whose container exists. WLCounter is a single static count shared by every caller in
 * the process.
 */
using System;
using System.Collections.Generic;

namespace QUARANIA.Base
{
    public class WLCounter
    {
        private static int _Count;
        public static int Count { get { return _Count; } set { _Count = value; } }
    }
    public class WLModelOptions : IModelInfo 
    {
        private WLBaseModel _Parent;
        private string _DefaultProfile;
        private Nullable<bool> _LiveModel;
        private string _Name;
        private string _TableName;
        private string _Caption;
        private string _Hint;
        private string _HelpURL;
        private string _HelpContext;
        private Nullable<Int32> _CacheLiveTime;
        private List<WLModelConnectionInfo> _ConnectionAliases;
        private List<WLBaseModel> _MasterModels;
        private List<WLBaseModel> _DetailModels;
        private bool _CanChangeSort;
        private bool _CanChangeFilter;
        /// <summary>
        /// Starts at Default; PopulateFields copies it into each new column's options.
        /// </summary>
        private WLLanguages _Language = WLLanguages.Default;

        /// <summary>
        /// The three lists start empty so attributes can append to them without null checks.
        /// </summary>
        public WLModelOptions(WLBaseModel parent)
        {
            Parent = parent;
            ConnectionAliases = new List<WLModelConnectionInfo>();
            MasterModels = new List<WLBaseModel>();
            DetailModels = new List<WLBaseModel>();
        }
        public WLBaseModel Parent { get { return _Parent; } set { _Parent = value; } }
        public string DefaultProfile { get { return _DefaultProfile; } set { _DefaultProfile = value; } }
        /// <summary>
        /// Nullable so that an unset value can be told apart from an explicit false.
        /// </summary>
        public Nullable<bool> LiveModel { get { return _LiveModel; } set { _LiveModel = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public string TableName { get { return _TableName; } set { _TableName = value; } }
        public string Caption { get { return _Caption; } set { _Caption = value; } }
        public string Hint { get { return _Hint; } set { _Hint = value; } }
        public string HelpURL { get { return _HelpURL; } set { _HelpURL = value; } }
        public string HelpContext { get { return _HelpContext; } set { _HelpContext = value; } }
        public Nullable<Int32> CacheLiveTime { get { return _CacheLiveTime; } set { _CacheLiveTime = value; } }   
        public List<WLModelConnectionInfo> ConnectionAliases { get { return _ConnectionAliases; } set { _ConnectionAliases = value; } }
        public List<WLBaseModel> MasterModels { get { return _MasterModels; } set { _MasterModels = value; } }
	    public List<WLBaseModel> DetailModels { get { return _DetailModels; } set { _DetailModels = value; } }
        public bool CanChangeSort { get { return _CanChangeSort; } set { _CanChangeSort = value; } }
        public bool CanChangeFilter { get { return _CanChangeFilter; } set { _CanChangeFilter = value; } }
        /// <summary>
        /// Reading or writing this before the parent's container is assigned fails, since the
        /// parent reads through its Container.
        /// </summary>
        public string FilterBy { get { return Parent.FilterBy; } set { Parent.FilterBy = value; } }
        public string SortBy { get { return Parent.SortBy; } set { Parent.SortBy = value; } }
        /// <summary>
        /// Adds a parent-model link in the 'ParentModel=ParentAlias' form, which
        /// WLModelConnectionInfo parses.
        /// </summary>
        public void AddLinkAlias(string alias) { ConnectionAliases.Add(new WLModelConnectionInfo("", alias)); }
        /// <summary>
        /// Adds a direct column link in the 'Column=ParentModel.ParentColumn' form.
        /// </summary>
        public void AddLinkColumn(string Columnlink) { ConnectionAliases.Add(new WLModelConnectionInfo(Columnlink, "")); }

        public WLLanguages Language { get { return _Language; } set { _Language = value; } }
    }
}
