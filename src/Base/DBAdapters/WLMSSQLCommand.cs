/*
 * Runs SQL Server commands for a model. Parameters are rebuilt from the Parameters collection
 * before each execution. Fill streams reader rows into the model's container with paging, and
 * ExecNonQuery passes on the affected-row count. Fill leaves the reader open and returns it, so
 * the caller is responsible for closing it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using  System.Data.SqlClient;
using  System.Data;

namespace QUARANIA.Base.DBAdapters
{
    class WLMSSQLCommand : WLBaseCommand
    {
        public override DbDataReader Fill(WLBaseModel model, int startIndex = 0, int recordCount = -1, bool continues = false)
        {
            MakeReadyParams();
            Reader = Command.ExecuteReader();
            for (int i = 0; i < Reader.FieldCount; i++)
                model.Container.Columns[Reader.GetName(i)].Type = Reader.GetFieldType(i);
            // Maps each reader ordinal to the container's column index, so values are copied by
            // position even when the two column orders differ.
            int[] indexing = new int[Reader.FieldCount];
            for (int i = 0; i < Reader.FieldCount; i++)
                indexing[i] = model.Container.Columns.GetIndex(Reader.GetName(i));
            int row = 0;
            try
            {
                model.Container.BeginUpdate();
                // Skips the rows before startIndex and stops after recordCount rows; -1 loads all.
                while ((recordCount == -1 || row < startIndex + recordCount) && Reader.Read())
                {
                    // The counter also advances on skipped rows. With startIndex 10 and
                    // recordCount 5, rows 0 to 9 are skipped and rows 10 to 14 are inserted.
                    if (row++ < startIndex)
                        continue;
                    try
                    {
                        model.Container.Insert();
                        for (int i = 0; i < Reader.FieldCount; i++)
                        {
                            model.Container.Current[indexing[i]] = Reader[i];
                        }
                    }
                    finally
                    {
                        // Post sits in finally, so an inserted row is still posted when copying
                        // one of its values throws.
                        model.Container.Post();
                    }
                }
            }
            finally
            {
                model.Container.EndUpdate();
            }
            return Reader;
        }
        public override WLDBCommandResult ExecNonQuery()
        {
            MakeReadyParams();
            return new WLDBCommandResult (1,  Command.ExecuteNonQuery ());
        }
        protected override void  MakeReadyParams()
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
            // Clearing first keeps repeated executions from piling up parameters left over from
            // earlier runs.
            this.Command.Parameters.Clear();
            foreach (KeyValuePair<String, WLDBBaseCommandParameter> p in Parameters)
            {
                DbParameter par = this.Command.CreateParameter();
                par.ParameterName = p.Key;
                par.Value = p.Value.Value;
                this.Command.Parameters.Add(par);
            }
        }
        public WLMSSQLCommand(SqlConnection connection, string commandText, WLCommandKind kind)
            : base(connection, commandText, kind)
        {
            Command = Connection.CreateCommand();
            // The cast relies on WLCommandKind sharing CommandType's numeric values.
            Command.CommandType = (CommandType)kind;
            Command.CommandText = commandText;
        }
        public override DbTransaction Transaction { get { return Command.Transaction; } set { Command.Transaction = value; } }
    }
    
}
