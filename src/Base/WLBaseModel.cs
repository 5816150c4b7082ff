/*
 * Base class for data models that configure themselves by reflection. At construction, class
 * attributes fill Options, public properties marked as fields become container columns, and public
 * methods carrying a command name become WLMethod entries. Row data, navigation, editing, sorting
 * and filtering all delegate to WLModelContainer. The command-marked methods expose those
 * operations by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QUARANIA.Attributes;

namespace QUARANIA.Base
{   
    public class WLBaseModel  
    {
        private WLModelOptions _Options;
        private WLModelContainer _Container;
        private WLBaseMetaModel _MetaModel;
        private WLMethods _Methods;
        private String _Profile;
        public WLModelOptions Options { get { return _Options; } set { _Options = value; } }
        public WLModelContainer Container { get { return _Container; } set { _Container = value; } }
        public WLBaseMetaModel MetaModel { get { return _MetaModel; } set { _MetaModel = value; } }
        public WLMethods Methods { get { return _Methods; } set { _Methods = value; } }
        private String Profile { get { return _Profile; } set { _Profile = value; } }
        public string FilterBy { get { return this.Container.FilterBy; } set { this.Container.FilterBy = value; } }

        /// <summary>
        /// Options must exist before Container and before the populate steps, because
        /// PopulateFields reads Options.Language, which class attributes may set during
        /// PopulateAttributes. PopulateFields and PopulateMethods are virtual and run here, so
        /// their overrides execute before a derived constructor's body.
        /// </summary>
        public WLBaseModel(WLBaseMetaModel metaModel, String profile = null)
        {
            MetaModel = metaModel;            
            Options = new WLModelOptions(this);
            Container = new WLModelContainer(this);            
            Methods = new WLMethods();
            Profile = WLTools.IsNull(profile) ? Options.DefaultProfile : profile;
            // DefaultProfile is replaced only for a non-null profile. Profile falls back to
            // DefaultProfile whenever WLTools.IsNull reports the argument as null.
            Options.DefaultProfile = (profile == null) ? Options.DefaultProfile : profile;
            PopulateAttributes();
            PopulateFields();
            PopulateMethods();            
        }
        public void Post()
        {
            Container.Post();
        }
        protected void PopulateAttributes()
        {
            object[] l = GetType().GetCustomAttributes(true);
            foreach (object o in l)
            {
                if (o is WLBaseModelAttribute)
                {
                    ((WLBaseModelAttribute)o).FillAttributes(Options, Profile);
                }
            }   
        }
        /// <summary>
        /// Rebuilds the columns from scratch. Every public property becomes a candidate column
        /// named and typed after it. Only those whose field attributes leave IsField true are
        /// stored, in both Columns and Fields; a null IsField counts as false.
        /// </summary>
        protected virtual void PopulateFields()
        {
            PropertyInfo[] pr = GetType().GetProperties();            
            this.Container.ClearFields();
            this.Container.ClearColumns();
            foreach (PropertyInfo p in pr)
            {
                WLModelColumn col = new WLModelColumn();
                object[] ocol = p.GetCustomAttributes(true);
                col.Name = p.Name;
                col.Type =  p.PropertyType;
                col.Options.Language = Options.Language;
                foreach (object f in ocol)
                {
                    if (f is WLFBaseFieldAttribute)
                        ((WLFBaseFieldAttribute)f).FillAttributes(col.Options, Profile);
                }
                if (col.Options.IsField ?? false)
                {
                    Container.Columns[p.Name] = col;
                    Container.Fields[p.Name] = col;
                }

            }
            // Passes the current sort back through the container's setter after the columns have
            // been rebuilt.
            this.SortBy = this.SortBy;            
        } 
        /// <summary>
        /// Wraps every public method, inherited ones included. WLMethod's constructor applies
        /// method attributes with an empty profile, and they are applied again here with the
        /// model's profile. Only methods that end up with a command name are kept. A duplicate
        /// command name replaces the earlier entry, so the last one found wins.
        /// </summary>
        public virtual void PopulateMethods()
        {
            MethodInfo[] pr = GetType().GetMethods();
            foreach (MethodInfo p in pr)
            {
                WLMethod col = new WLMethod(p) { Model = this };
                object[] ocol = p.GetCustomAttributes(true);
                foreach (Attribute f in ocol)
                {
                    if (f is WLBaseMethodAttribute)
                        ((WLBaseMethodAttribute)f).FillAttributes(col, Profile);
                }
                if (!WLTools.IsNull(col.CommandName))
                    Methods.Add(col);
            }
        }
        public WLDataRow this[int index]
        {
            get
            {
                return Container.Items[index];
            }
        }
        public object this[string columnname]
        {
            get { return this.Container[columnname]; }
            // Writes are refused with an exception unless the container is in edit mode; reads
            // have no such check.
            set
            {
                if (!Container.InEditMode)
                    throw new Exception("WLBaseModel::Indexor => Model is not in edit mode ");
                Container[columnname] = value;                
            }
        }
        [WLMCommand("cancel")]
        public void Cancel()
        {
            Container.Cancel();
        }
        public int Count
        {
            get
            {
                return this.Container.Count;
            }
        }
        public int CurrentIndex { get { return this.Container.CurrentIndex; } set { Container.CurrentIndex = value; } }
	    public string SortBy
        {
            get { return this.Container.SortBy; }
            set { Container.SortBy = value; }
        }
        [WLMCommand("sortBy")]
        public virtual void SortByMethod(string filterBy)
        {
            this.SortBy = filterBy;
        }
        [WLMCommand("filterBy")] 
        public virtual void FilterByMethod(string sortBy)
        {
            this.FilterBy = sortBy;
        }
        [WLMCommand("prior")]
        public virtual void Prior()
        {
            Container.Prior();
        }
        [WLMCommand("next")]
        public virtual void Next()
        {
            Container.Next();
        }
        [WLMCommand("first")]
        public virtual void First()
        {
            Container.First();
        }
        [WLMCommand("last")]
        public virtual void Last()
        {
            Container.Last();

        }
        [WLMCommand("undo")]
        public virtual void Undo()
        {
            Container.Undo();
        }
        [WLMCommand("update")]
        public virtual void Update(int index = -1, bool useShadow = false)
        {
            Container.Update(index, useShadow);
        }
        [WLMCommand("delete")]
        public virtual void Delete(int index = -1 , bool useShadow = false)
        {
            Container.Delete(index, useShadow );
        }
        [WLMCommand("insert")]
        public virtual void Insert()
        {
            Container.Insert();
        }
        [WLMCommand("select")]
        public virtual void Select()
        {
            Container.Select();
        }
        [WLMCommand("moveTo")]
        public void MoveTo(int index)
        {
            Container.MoveTo(index);
        }
        [WLMCommand("flash")]
        public virtual List<WLDBActionBaseResult> Flash()
        {
            return Container.Flash();
        }
    }
}
