/*
 * Binds the base database adapter to SQL Server. It builds a SqlConnection from the connection
 * string and hands out commands that share the adapter's current transaction. It opens the
 * connection on demand when a transaction starts.
 */
using System;
using  System.Data.SqlClient;
using  System.Data.Common;
using  System.Data;

namespace QUARANIA.Base.DBAdapters
{
    public class WLMSSQLAdapter : WLBaseDBAdapter 
    {
        protected new SqlConnection Connection { get { return (SqlConnection)base.Connection; } set { base.Connection = value; } } 
        public WLMSSQLAdapter(String connectionString)
            : base(connectionString)
        {
            _RDBMSType = WLAdapterType.MSSQL;
            Connection = new SqlConnection(connectionString);
        }        
        public override WLBaseCommand GetCommand(String command, WLCommandKind kind)
        {
            
            // The transaction is copied when the command is created, so commands obtained before
            // BeginTransaction do not join a transaction started later.
            return new WLMSSQLCommand(Connection, command, kind) { Transaction = Transaction };
        }
        public override void BeginTransaction()
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
            this.Transaction = Connection.BeginTransaction();
        }
        public override void Commit()
        {
             Transaction.Commit();
        }
        public override void Rollback()
        {
            Transaction.Rollback();
        }
    }
}
