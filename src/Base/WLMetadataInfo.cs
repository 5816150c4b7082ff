/*
 * Declares interfaces for metadata about fields, models, meta-models, methods and linked objects,
 * mostly as settable properties with no behaviour of their own. Field metadata uses the
 * WLFieldKind and WLLanguages enums, meta-models use WLWindowType, and both models and meta-models
 * hold lists of WLBaseModel.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 1591

namespace QUARANIA.Base
{
    /// <summary>
    /// Many members are nullable (bool?, int?), so an implementer can hold null as a third state
    /// apart from false or zero. MaxValue, MinValue and DefaultValue are typed object, so the
    /// compiler does not tie them to Kind.
    /// </summary>
    public interface IFieldInfo
    {
        bool? IsAutoInc { get; set; }
        int? OrderNumber { get; set; }
        WLLanguages Language { get; set; }
        string DisplayName { get; set; }
        string HelpURL { get; set; }
        string HelpContext { get; set; }
        string Hint { get; set; }
        object Object { get; set; }
        WLFieldKind Kind { get; set; }
        int? MaxLength { get; set; }
        int? MinLength { get; set; }
        object MaxValue { get; set; }
        object MinValue { get; set; }
        object DefaultValue { get; set; }
        string DatePrecision { get; set; }
        int? Precision { get; set; }
        int? Scale { get; set; }
        bool? IsPrimaryKey { get; set; }
        bool? IsForeignKey { get; set; }
        string ForeignKeyParentModel { get; set; }
        string ForeignKeyModelColumn { get; set; }
        bool? IsField { get; set; }
        bool? Required { get; set; }
        bool? TextDisplay { get; set; }
        bool? ReadOnly { get; set; }
        string AvailableForCommand { get; set; }
        string Commands { get; set; }

    }

    public interface IModelInfo
    {
        string DefaultProfile { get; set; }
        bool? LiveModel { get; set; }
        string Name { get; set; }
        string TableName { get; set; }
        string Caption { get; set; }
        string Hint { get; set; }
        string HelpURL { get; set; }
        string HelpContext { get; set; }
        int? CacheLiveTime { get; set; }
        List<WLModelConnectionInfo> ConnectionAliases { get; set; }
        List<WLBaseModel> MasterModels { get; set; }
        List<WLBaseModel> DetailModels { get; set; }
        /// <summary>
        /// Link aliases and columns are added through methods rather than exposed as list
        /// properties, so each implementation decides how to store them.
        /// </summary>
        void AddLinkAlias(string alias);
        void AddLinkColumn(string Columnlink);
        bool CanChangeSort { get; set; }
        string SortBy { get; set; }
        bool CanChangeFilter { get; set; }
        string FilterBy { get; set; }
    }

    public interface IMetaModelInfo
    {
        List<WLBaseModel> Models { get; set; }
        string Hint { get; set; }
        string Caption { get; set; }
        string DefaultProfile { get; set; }
        string DefaultInstance { get; set; }
        WLWindowType WindowType { get; set; }
        string HTMLAttributes { get; set; }
        string Events { get; set; }
        object ParentInstance { get; set; }
        string HelpURL { get; set; }
        string HelpContext { get; set; }
        string Name { get; set; }
    }

    /// <summary>
    /// With these explicit values, a WLMethodType field that was never assigned reads as Command.
    /// </summary>
    public enum WLMethodType { Command = 0, Event = 1 }

    public interface IMethodInfo
    {
        string CommandName { get; set; }
        WLMethodType MethodType { get; set; }
    }

    public interface ILinkedObject
    {
        /// <summary>
        /// The compiler picks between these two overloads, lookup by number or by text, from the
        /// argument's static type.
        /// </summary>
        object GetValue(int value);
        object GetValue(string value);
    }
}
