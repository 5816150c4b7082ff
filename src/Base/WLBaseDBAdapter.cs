/*
 * Abstract base for a database adapter. It keeps the connection string given to the constructor,
 * plus a connection and a transaction held in fields a subclass can set, and leaves command
 * creation and the begin, commit and rollback of transactions to the subclass.
 */
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;

namespace QUARANIA.Base
{
    /// <summary>
    /// base class for all DB Adapters
    /// </summary>
    public abstract class WLBaseDBAdapter
    {
        /// <summary>
        /// Defaults to MSSQL; a subclass may assign another value or override RDBMS.
        /// </summary>
        protected WLAdapterType _RDBMSType = WLAdapterType.MSSQL;

        DbConnection _Connection;
        DbTransaction _Transaction;
        protected object _Reader;
        string _ConnectionString;

        protected virtual DbConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }

        public virtual WLAdapterType RDBMS
        {
            get { return _RDBMSType; }
        }

        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }



        public virtual DbTransaction Transaction
        {
            get { return _Transaction; }
            set { _Transaction = value; }
        }


        public WLBaseDBAdapter(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public abstract WLBaseCommand GetCommand(string command, WLCommandKind kind);
        public abstract void BeginTransaction();
        public abstract void Commit();
        public abstract void Rollback();

    }
}
