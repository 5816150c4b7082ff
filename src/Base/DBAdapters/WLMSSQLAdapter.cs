using System;
using  System.Data.SqlClient;
using  System.Data.Common;

namespace QUARANIA.Base.DBAdapters
{
    class WLMSSQLAdapter : WLBaseDBAdapter 
    {
        protected SqlConnection Connection { get { return (SqlConnection)base.Connection; } set { base.Connection = value; } } 
        public WLMSSQLAdapter(String connectionString)
            : base(connectionString)
        {
            _RDBMSType = WLAdapterType.MSSQL;
            Connection = new SqlConnection(connectionString);
        }        
        public override WLBaseCommand GetCommand(String command, WLCommandKind kind)
        {
            
            return new WLMSSQLCommand(Connection, command, kind);
        }
        public override void BeginTransaction()
        {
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
