/*
 * Wraps a reflected model method so it can be called by command name with named arguments.
 * WLMethod reads the method's attributes and parameter list once, and WLMethodParams holds one
 * entry per parameter in declaration order. Values are assigned by name, checked by Validate and
 * passed by position in Run. WLMethods keeps one entry per command name, matching names
 * case-insensitively after trimming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QUARANIA.Attributes;
namespace QUARANIA.Base
{
    /// <summary>
    /// Describes one reflected parameter together with the value assigned to it before a call.
    /// </summary>
    public class WLMethodParam
    {
        private string _Name;
        private int _Order;
        private object _Value;
        private bool _IsIn;
        private bool _IsOut;
        private bool _Required;
        private object _DefaultValue;
        private ParameterInfo _ParameterInfo;
        public string Name { get { return _Name; } set { _Name = value; } }
        public int Order { get { return _Order; } set { _Order = value; } }
        public object Value { get { return _Value; } set { _Value = value; } }
        public bool IsIn { get { return _IsIn; } set { _IsIn = value; } }
	    public bool IsOut { get { return _IsOut; } set { _IsOut = value; } }
	    public bool Required { get { return _Required; } set { _Required = value; } }
	    public object DefaultValue { get { return _DefaultValue; } set { _DefaultValue = value; } }
	    public ParameterInfo ParameterInfo { get { return _ParameterInfo; } set { _ParameterInfo = value; } }
        
    }
    public class WLMethodParams : List<WLMethodParam>
    {
        /// <summary>
        /// Names are compared lower-cased and trimmed, so ' Index' finds 'index'. The first match
        /// wins, and a missing name throws.
        /// </summary>
        private int GetIndex(string paramname)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name.ToLower().Trim() == paramname.ToLower().Trim())
                    return i;
            }
            throw new Exception(String.Format("WLMethodParams::GetIndex = > Parameter '{0}' Not Found ", paramname));
        }
        public Object this[string paramname]
        {
            get
            {
                return this[GetIndex(paramname)].Value;
            }
            set
            {
                this[GetIndex(paramname)].Value = value;
            }
        }
    }
    public class WLMethod : IMethodInfo 
    {
        private string _CommandName;
        private WLMethodType _MethodType;
        private WLMethodParams _Params;
        private MethodInfo _Method;
        private WLBaseModel _Model;
        public string CommandName { get { return _CommandName; } set { _CommandName = value; } }
        public WLMethodType MethodType { get { return _MethodType; } set { _MethodType = value; } }
        private WLMethodParams Params { get { return _Params; } set { _Params = value; } }
        private MethodInfo Method { get { return _Method; } set { _Method = value; } }
        public WLBaseModel Model { get { return _Model; } set { _Model = value; } }
        public object this[string paramname]
        {
            get
            {
                return Params[paramname];
            }
            set
            {
                Params[paramname] = value;
            }
        }

        /// <summary>
        /// Parameters are added in declaration order, so each Order equals its position and Run's
        /// argument array lines up with the reflected signature.
        /// </summary>
        public WLMethod(MethodInfo method, string profile = "")
        {
            Params = new WLMethodParams();
            Method = method;
            object[] atts = this.Method.GetCustomAttributes(true);
            foreach (object o in atts)
            {
                if (o is WLBaseMethodAttribute)
                {
                    ((WLBaseMethodAttribute)o).FillAttributes(this, profile);
                }
            }
            ParameterInfo[] pars = Method.GetParameters();
            foreach (ParameterInfo p in pars)
                AddParam(p);
        }
        public void  AddParam(ParameterInfo p)
        {
            // Required is derived from IsOptional, so a parameter with a default value is not
            // required.
            Params.Add(new WLMethodParam() { Name = p.Name, DefaultValue = p.DefaultValue, IsIn = p.IsIn, IsOut = p.IsOut, Required = !p.IsOptional, Order = Params.Count, ParameterInfo = p });
        }
        /// <summary>
        /// Resets values to null so the next Run falls back to each parameter's default.
        /// </summary>
        public void  CleanupParams()
        {
            for (int i = 0; i < Params.Count; i++)
            {
                Params[i].Value = null;
            }
        }
        public void Validate()
        {
            foreach (WLMethodParam p in Params)
            {
                if (p.Required && WLTools.IsNull(this[p.Name]))
                    throw new Exception(String.Format("WLMethod::Validate => Requied Parameter '{0}' have a null value allocated", p.Name));
                // By-ref parameter types are unwrapped first. A ref int parameter has type Int32&,
                // so the value must be an instance of its element type Int32. A null value skips
                // this check.
                if (p.Value != null && !(p.ParameterInfo.ParameterType.IsByRef ? p.ParameterInfo.ParameterType.GetElementType() : p.ParameterInfo.ParameterType).IsInstanceOfType(p.Value))
                    throw new Exception(String.Format("WLMethod::Validate => Parameter '{0}' requires a value in type of '{1}' instead '{2}'", p.Name, p.ParameterInfo.ParameterType.Name, p.Value.GetType()));
            }
        }
        /// <summary>
        /// Removes the parameter definitions themselves, after which any lookup by name throws.
        /// </summary>
        public void  ClearParam()
        {
            Params.Clear();
        }
        /// <summary>
        /// Validates, then invokes the method on its model; an unset parameter takes its default.
        /// </summary>
        public Object Run()
        {
            Validate();
            // Invoke receives a fresh array, so values written to out or ref parameters are not
            // stored back into Params.
            return Method.Invoke(Model, Params.Select(p => p.Value ?? p.DefaultValue).ToArray());
        }
    }
    public class WLMethods : List<WLMethod>
    {
        /// <summary>
        /// An existing entry with the same command name is replaced in place and keeps its position
        /// in the list.
        /// </summary>
        public new void  Add(WLMethod item)
        {
            if (GetIndex(item.CommandName) == -1)
            {
                base.Add(item);
            }
            else
                this[item.CommandName] = item;
        }
        public WLMethod this[string methodname]
        {
            get
            {
                // An unknown name gives index -1, and the base list indexer throws for it.
                return base[GetIndex(methodname)];
            }
            set
            {
                base[GetIndex(methodname)] = value;
            }
        }
        public int GetIndex(string commandname)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].CommandName.ToLower().Trim() == commandname.ToLower().Trim())
                    return i;
            }            
            return -1;
        }
        
    }
}
