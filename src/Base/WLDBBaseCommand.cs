/*
 * Value holders and an abstract command for database work. A command is built from a connection,
 * its text and a kind, and collects parameters by field name in a dictionary. A subclass supplies
 * MakeReadyParams, ExecNonQuery, which returns an affected-row count and an integer result as a
 * WLDBCommandResult, and Fill, which takes a model with a start index, a record count and a
 * continues flag and returns a DbDataReader. WLDBActionBaseResult only carries values: success,
 * error number and text, a user name, a sequence value and extra values.
 */
using System.Collections.Generic;
using System.Data.Common;


namespace QUARANIA.Base
{
    /// <summary>
    /// Pairs a field name with a value and a field kind; the setters are public, so any of the
    /// three can change after construction.
    /// </summary>
    public class WLDBBaseCommandParameter
    {
        string _FieldName;
        object _Value;
        WLFieldKind _FieldKind;

        /// <summary>
        /// the name of the field
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// The value
        /// </summary>
        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// the field's kind
        /// </summary>
        public WLFieldKind FieldKind
        {
            get { return _FieldKind; }
            set { _FieldKind = value; }
        }

        // constructor
        public WLDBBaseCommandParameter(string fieldName, object value, WLFieldKind fieldKind = WLFieldKind.FKUnknown)
        {
            FieldName = fieldName;
            Value = value;
            FieldKind = fieldKind;
        }

    }

    /// <summary>
    /// Has no constructor, so until set Success is false, ErrorNumber is the enum's zero value,
    /// SequenceValue is 0, and the strings and ExtraValues are null.
    /// </summary>
    public class WLDBActionBaseResult
    {
        bool _Success;
        WLError _ErrorNumber;
        string _ErrorString;
        string _UserName;
        int _SequenceValue;
        object _ExtraValues;

        public bool Success
        {
            get { return _Success; }
            set { _Success = value; }
        }
        public WLError ErrorNumber
        {
            get { return _ErrorNumber; }
            set { _ErrorNumber = value; }
        }
        public string ErrorString
        {
            get { return _ErrorString; }
            set { _ErrorString = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public int SequenceValue
        {
            get { return _SequenceValue; }
            set { _SequenceValue = value; }
        }

        public object ExtraValues
        {
            get { return _ExtraValues; }
            set { _ExtraValues = value; }
        }


    }

    public class WLDBCommandResult
    {
        int _AffectedRows;
        int _Result;

        public int AffectedRows
        {
            get { return _AffectedRows; }
            set { _AffectedRows = value; }
        }
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        public WLDBCommandResult(int affectedRows, int result)
        {
            AffectedRows = affectedRows;
            Result = result;
        }

    }

    /// <summary>
    /// Keeps the connection, text, kind, transaction and parameters of one command; Reader and
    /// DbCommand are visible only to subclasses, which also implement the three abstract members.
    /// </summary>
    public abstract class WLBaseCommand
    {
        DbDataReader _Reader;
        DbCommand _DbCommand;
        DbTransaction _Transaction;
        string _CommandText;
        WLCommandKind _Kind;
        /// <summary>
        /// Keyed by field name; the constructor starts it empty, but the public setter can swap in
        /// another dictionary or null.
        /// </summary>
        Dictionary<string, WLDBBaseCommandParameter> _Parameters;
        /// <summary>
        /// A separate backing field from _DbCommand: setting Command leaves DbCommand unchanged,
        /// and the other way round.
        /// </summary>
        DbCommand _Command;
        DbConnection _Connection;

        protected virtual DbDataReader Reader
        {
            get { return _Reader; }
            set { _Reader = value; }
        }

        protected virtual DbCommand DbCommand
        {
            get { return _DbCommand; }
            set { _DbCommand = value; }
        }

        /// <summary>
        /// the command's transaction
        /// </summary>
        public virtual DbTransaction Transaction
        {
            get { return _Transaction; }
            set { _Transaction = value; }
        }
        /// <summary>
        /// command text
        /// </summary>
        public virtual string CommandText
        {
            get { return _CommandText; }
            set { _CommandText = value; }
        }

        /// <summary>
        /// the command's kind
        /// </summary>
        public WLCommandKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }
        /// <summary>
        /// the command's parameter
        /// </summary>
        public Dictionary<string, WLDBBaseCommandParameter> Parameters
        {
            get { return _Parameters; }
            set { _Parameters = value; }
        }

        public virtual DbCommand Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        /// <summary>
        /// the dbconnection wrapped in the command
        /// </summary>
        public virtual DbConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }

        /// <summary>
        /// the constructor
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="commandText"></param>
        /// <param name="kind"></param>
        public WLBaseCommand(DbConnection connection, string commandText, WLCommandKind kind)
        {
            // Transaction is not set by the constructor and stays null until assigned.
            Connection = connection;
            CommandText = commandText;
            Kind = kind;
            // Created here, so AddParam can run right after construction without a null check.
            Parameters = new Dictionary<string, WLDBBaseCommandParameter>();
        }
        /// <summary>
        /// adds the parameters
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="fieldKind"></param>
        public virtual void AddParam(string fieldName, object value, WLFieldKind fieldKind = WLFieldKind.FKUnknown)
        {
            // Indexer assignment rather than Add, so AddParam("id", 1) then AddParam("id", 2)
            // leaves one entry with value 2 instead of throwing.
            this.Parameters[fieldName] = new WLDBBaseCommandParameter(fieldName, value, fieldKind);
        }

        /// <summary>
        /// startIndex defaults to 0, recordCount to -1 and continues to false; their handling is up
        /// to the subclass.
        /// </summary>
        public abstract DbDataReader Fill(WLBaseModel model, int startIndex = 0, int recordCount = -1, bool continues = false);
        public abstract WLDBCommandResult ExecNonQuery();
        protected abstract void MakeReadyParams();

    }
}
