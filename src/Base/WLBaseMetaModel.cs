using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QUARANIA.Attributes;

namespace QUARANIA.Base
{
    /// <summary>
    /// Base for a metamodel: a named collection of models created from its own properties. Models
    /// are looked up by Options.Name with a linear scan, so a duplicate name is reached only
    /// through its first entry.
    /// </summary>
    public class WLBaseMetaModel
    {
        /// <summary>
        /// Collection of models in metamodel
        /// </summary>
        protected List<WLBaseModel> Models { get; set; }
        /// <summary>
        /// MetaModel options
        /// </summary>
        public WLMetaModelOptions Options { get; set; }
        /// <summary>
        /// number of models in the collection
        /// </summary>
        public int Count
        {
            get
            {
                return Models.Count;
            }
        }
        /// <summary>
        /// delete a model from collection
        /// </summary>
        /// <param name="modelname">model name</param>
        public void Remove(string modelname)
        {
            // Removes only the first model whose name matches; an unknown name is ignored without
            // error.
            int i;
            for (i = 0; i < Models.Count; i++)
            {
                if (Models[i].Options.Name == modelname)
                {
                    Models.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// get a model name by index
        /// </summary>
        /// <param name="index">0 based index</param>
        /// <returns>model name</returns>
        public string this[int index]
        {
            get
            {
                return Models[index].Options.Name;
            }
        }
        /// <summary>
        /// Returns null for an unknown name. Setting an unknown name appends the value instead of
        /// replacing, and the value's own name is not checked against the key.
        /// </summary>
        public WLBaseModel this[string modelname]
        {
            get
            {
                int i;
                for (i = 0; i < Models.Count; i++)
                {
                    if (Models[i].Options.Name == modelname)
                    {
                        return Models[i];
                    }
                }
                return null;
            }
            set
            {
                int i;
                for (i = 0; i < Models.Count; i++)
                {
                    if (Models[i].Options.Name == modelname)
                    {
                        Models[i] = value;
                        return;
                    }
                }
                Models.Add(value);
            }
        }
        /// <summary>
        /// Create an instance and fill attributes according to the information in PropertyInfo
        /// </summary>
        /// <param name="p">Reflection Property Info</param>
        public void CreateInstanceFor(PropertyInfo p)
        {
            object[] attributes;
            // The model type must have a constructor taking (metamodel, string profile); otherwise
            // Activator throws before the type check below.
            p.SetValue(this, Activator.CreateInstance(p.PropertyType, this, Options.DefaultProfile), null);
            if (!((p.GetValue(this, null)) is WLBaseModel))
                throw new Exception("WLBaseMetaModel::Constructor => Invalid Model Base Type ");
            // Name and TableName both default to the property name, and attributes applied
            // afterwards may override them.
            attributes = p.GetCustomAttributes(true);
            ((WLBaseModel)(p.GetValue(this, null))).Options.Name = p.Name;
            ((WLBaseModel)(p.GetValue(this, null))).Options.TableName = p.Name;
            foreach (var w in attributes)
            {
                if (w is WLBaseModelAttribute)
                {
                    ((WLBaseModelAttribute)w).FillAttributes(((WLBaseModel)(p.GetValue(this, null))).Options, Options.DefaultProfile);
                }
            }
            // A second call for the same property adds another entry; earlier entries are not
            // removed.
            Models.Add((WLBaseModel)(p.GetValue(this, null)));
        }
        /// <summary>
        /// Create Model for the given property name
        /// </summary>
        /// <param name="propertyname"></param>
        public void CreateInstanceFor(string propertyname)
        {
            // GetProperty returns null for an unknown name, which then fails inside the overload
            // on p.SetValue.
            PropertyInfo p = GetType().GetProperty(propertyname);
            CreateInstanceFor(p);
        }

        public void ConnectModel()
        {

        }
        /// <summary>
        /// Connect all models
        /// </summary>
        public void ConnectModels()
        {
            // Each model's Container must already be set when this runs, since it is dereferenced
            // without a check.
            foreach(WLBaseModel w in Models)
            {
                w.Container.ConnectModel();
            }
        }
        /// <summary>
        /// Populate MetaModel attributes
        /// </summary>
        public void PopulateAttributes()
        {
            object[] attributes = GetType().GetCustomAttributes(true);
            foreach (var w in attributes)
            {
                if (w is WLBaseMetaModelAttribute)
                {
                    ((WLBaseMetaModelAttribute)w).FillAttributes(Options, Options.DefaultProfile);
                }
            }
        }
        /// <summary>
        /// Create all models according to [WLMOAutoCreate] attribute
        /// </summary>
        public void CreateModels()
        {
            PropertyInfo[] properties = GetType().GetProperties();
            object[] attributes = null;
            foreach (PropertyInfo p in properties)
            {
                attributes = p.GetCustomAttributes(typeof(WLMOAutoCreate), true);
                if (attributes.Length != 0)
                    CreateInstanceFor(p);
            }
        }
        /// <summary>
        /// Constructor instance
        /// </summary>
        /// <param name="profile">expected profile type</param>
        public WLBaseMetaModel(string profile = null)
        {
            // Order matters: Options and the list must exist before attributes are read, and the
            // profile must be stored before CreateModels passes it to each model.
            Options = new WLMetaModelOptions();
            Models = new List<WLBaseModel>();
            Options.DefaultProfile = profile;
            // Runs in the base constructor, so derived-class constructor code has not run yet when
            // models are created.
            PopulateAttributes();
            CreateModels();
            ConnectModels();
        }
    }
}
