using System.Linq;
#pragma warning disable 1591

namespace QUARANIA.Base
{
    /// <summary>
    /// The types of command accepted for WLCommand and WLDataCommand lets you specify how you interpret the Text property.
    /// </summary>
    public enum WLCommandKind
    {
        /// <summary>
        /// No command kind specified
        /// </summary>
        None = 0,

        /// <summary>
        /// The text contains a direct command for the data source
        /// </summary>
        Text = 0x1,

        /// <summary>
        /// The text contains a command for a stored procedure of the data source
        /// </summary>
        StoredProcedure = 0x4,

        /// <summary>
        /// The text contains the name of a table of the data source
        /// </summary>
        TableDirect = 0x200
    }

    /// <summary>
    /// Customized request from expression parsing engine
    /// </summary>
    public enum WLExpressionRequestType
    {
        /// <summary>
        /// Members have implicit values from 0 in order, so Unknown is also the default of an unset
        /// field. Inserting a member shifts every later value.
        /// </summary>
        Unknown,
        Command,
        Variable,
        FunctionCall,
        Operator,
        StringValue,
        NumericValue,
        IndexedVariable,
        FunctionParameter
    }

    /// <summary>
    /// The kind of data link used like a master-detail relationship between Models or Model fields 
    /// </summary>
    public enum WLRelationType
    {
        /// <summary>
        /// The detail records are optional, no matter if the foreign key contains empty values or not
        /// </summary>
        Optional,
        /// <summary>
        /// The detail records are mandatory, at least one record of the detail has to exist on 
        /// the data source
        /// </summary>
        Mandatory
    }
}
