/*
 * Parses a link between a model and a parent model from one of two text forms. A column alias
 * 'Column=ParentModel.ParentColumn' sets direct mode, and a model alias 'ParentModel=ParentAlias'
 * clears it.
 */
using System;

namespace QUARANIA.Base
{
    public class WLModelConnectionInfo
    {
        /// <summary>
        /// Holds whichever alias string was set last; both alias getters return it.
        /// </summary>
        private String OriginalAliasString;
        private Boolean IsDirectMode;
        private string _ParentModel;
        private string _ModelColumn;
        private string _ParentModelColumn;
        private string _ParentModelAlias;        

        public string ParentModel { get { return _ParentModel; } set { _ParentModel = value; } }
        public string ModelColumn { get { return _ModelColumn; } set { _ModelColumn = value; } }
        public string ParentModelColumn { get { return _ParentModelColumn; } set { _ParentModelColumn = value; } }
        public string ParentModelAlias { get { return _ParentModelAlias; } set { _ParentModelAlias = value; } }
        public Boolean DirectConnect { get { return IsDirectMode; } }

        public WLModelConnectionInfo(String columnconnectionalias = "", String modelalias = "")
        {
            // ColumnAlias is applied first, so when both arguments are given the model alias wins:
            // it clears direct mode, overwrites ParentModel and becomes the stored string.
            ColumnAlias = columnconnectionalias;
            ModelAlias = modelalias;
        }
        public String ModelAlias
        {
            set
            {
                if (WLTools.IsNull(value))
                    return;
                IsDirectMode = false;
                OriginalAliasString = value;
                // A value without '=' splits into one element, and reading the second element
                // throws.
                String[] l = value.Split('=');
                ParentModel = l[0];
                ParentModelAlias = l[1];
            }
            get
            {
                return OriginalAliasString;
            }
        }
        public String ColumnAlias
        {
            set
            {
                if (WLTools.IsNull(value))
                    return;                
                IsDirectMode = true;
                OriginalAliasString = value;
                // For example, 'OrderId=Orders.Id' gives ModelColumn OrderId, ParentModel Orders
                // and ParentModelColumn Id.
                String[] l = value.Split('=');
                ModelColumn = l[0];
                String[] p = l[1].Split ('.');
                ParentModel = p[0];
                ParentModelColumn = p[1];
            }
            get
            {
                return OriginalAliasString;
            }
        }
    }
}
