using System;
using System.Collections.Generic;

namespace QUARANIA.Base
{
    /// <summary>
    /// Options shared by a metamodel and filled from its class attributes. DefaultProfile is set
    /// before attributes are read, so every model created afterwards receives the same profile
    /// string. Models here is a separate list from the metamodel's own protected collection;
    /// nothing in the metamodel fills it.
    /// </summary>
    public class WLMetaModelOptions : IMetaModelInfo
    {
        /// <summary>
        /// Collection of Models 
        /// </summary>
        public List<WLBaseModel> Models { get; set; }
        /// <summary>
        /// Metamodel Hint text
        /// </summary>
        public string Hint { get; set; }
        /// <summary>
        /// Metamodel Caption text
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// Metamodel default profile, override all models profile
        /// </summary>
        public string DefaultProfile { get; set; }
        /// <summary>
        /// default instance to be serialized when CreateInstanceFor called
        /// </summary>
        public string DefaultInstance { get; set; }

        /// <summary>
        /// Window Type, define style of visual controls, when Metamodel was bound to Metamodel IOC Controller
        /// </summary>
        public WLWindowType WindowType { get; set; }
        /// <summary>
        /// Visual control html tag attribute to be rendered in <div />, when Metamodel was bound to Metamodel IOC Controller
        /// </summary>
        public string HTMLAttributes { get; set; }
        /// <summary>
        /// Visual control javascript attribute to be rendered in <div />, for example onclick, ondbclick, onmouseover etc...
        /// </summary>
        public string Events { get; set; }
        /// <summary>
        /// Metamodel parent instance
        /// </summary>
        public object ParentInstance { get; set; }

        /// <summary>
        /// Help information URL
        /// </summary>
        public string HelpURL { get; set; }

        /// <summary>
        /// Help information context
        /// </summary>
        public string HelpContext { get; set; }
        /// <summary>
        /// Metamodel name
        /// </summary>
        public string Name { get; set; }
    }
}
