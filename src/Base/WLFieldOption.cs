/*
 * Mutable holder implementing IFieldInfo that field attributes fill in; nullable flags and sizes
 * stay null until some attribute sets them, so null means unset rather than false or zero.
 */
using System;

namespace QUARANIA.Base {
    public class WLFieldOption:IFieldInfo {
        public WLModelRelation RelationName { get; set; }
        public bool? IsAutoInc { get; set; }
        public int? OrderNumber { get; set; }
        public WLLanguages Language { get; set; }
        public string DisplayName { get; set; }
        public string HelpURL { get; set; }
        public string HelpContext { get; set; }
        public string Hint { get; set; }
        public object Object { get; set; }
        public WLFieldKind Kind { get; set; }
        public int? MaxLength { get; set; }
        public int? MinLength { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public object DefaultValue { get; set; }
        public string DatePrecision { get; set; }
        public int? Precision { get; set; }
        public int? Scale { get; set; }
        public bool? IsPrimaryKey { get; set; }
        public bool? IsForeignKey { get; set; }
        public string ForeignKeyParentModel { get; set; }
        public string ForeignKeyModelColumn { get; set; }
        /// <summary>
        /// Set to true by WLFField, which also supplies Commands.
        /// </summary>
        public bool? IsField { get; set; }
        public bool? Required { get; set; }
        public bool? TextDisplay { get; set; }
        public bool? ReadOnly { get; set; }
        public string AvailableForCommand { get; set; }
        /// <summary>
        /// Semicolon-separated entries of the form name or name=value, parsed by
        /// WLModelColumn.SupportCommand; null until assigned.
        /// </summary>
        public string Commands { get; set; }
        /// <summary>
        /// Read-only and fixed at false; no setter exists.
        /// </summary>
        public bool IsOptionalRelation { get { return false; } }
    }
}
