/*
 * Checks how models turn field values into command parameters and push posted rows through a
 * database adapter. Two tests point the SQL Server adapter at an address with no server, so
 * parameter building is checked in memory and any real execution ends in SqlException. The third
 * test swaps in a recording adapter that logs each executed command with its parameters. Each
 * field's action spec decides which parameters an action gets.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using QUARANIA.Base;
using QUARANIA.Base.DBAdapters;
using Xunit;

namespace Backend.Tests
{
    public class AdapterTests
    {
        // Nothing listens there: SQL Server is not on these machines.
        const string NoServer = "Server=tcp:127.0.0.1,1433;Connect Timeout=2;User ID=tester;Password=none";

        [Fact]
        public void CommandCarriesTextAndFieldParameters()
        {
            WLBaseModel person = Shop.ZedAmyBob();
            WLBaseDBAdapter adapter = new WLMSSQLAdapter(NoServer);
            WLBaseCommand command = adapter.GetCommand("insert into People (Id, Name) values (@id, @name)", WLCommandKind.Text);
            Assert.Equal("insert into People (Id, Name) values (@id, @name)", command.Command.CommandText);

            // Row 1 of ZedAmyBob is Amy with Id 2, so the insert parameters carry 2 and Amy.
            person.MoveTo(1);
            person.Container.CreateParmasForCommand("insert", command);
            // Only fields whose spec lists insert get a parameter, named by the text after '=';
            // Age has a bare spec and is left out.
            Assert.Equal(new[] { "@id", "@name" }, command.Parameters.Keys);
            Assert.Equal(2, command.Parameters["@id"].Value);
            Assert.Equal("Amy", command.Parameters["@name"].Value);
            WLBaseCommand update = adapter.GetCommand("update People set Id = @Id", WLCommandKind.Text);
            person.Container.CreateParmasForCommand("update", update);
            // Id's spec lists update with no name, so the parameter takes the field name itself.
            Assert.Equal(new[] { "Id" }, update.Parameters.Keys);

            Assert.Throws<SqlException>(() => command.ExecNonQuery());
            Assert.Throws<SqlException>(() => adapter.BeginTransaction());

            person.Insert();
            person["Age"] = 3;
            // A new row with only Age set throws on the required Id when parameters are made.
            Exception required = Assert.Throws<Exception>(() => person.Container.CreateParmasForCommand("insert", update));
            Assert.Contains("Id is a required field", required.Message);
        }

        [Fact]
        public void PostReportsTheRowsCommandResult()
        {
            WLBaseModel person = new Shop()["Person"];
            person.Insert();
            // Index 1 is the Name column, since columns follow the field order Id, Name, Age.
            person.Container.Current[1] = "Zed";
            // With no adapter or command set on the row, Post reports failure with SequenceValue
            // -1 rather than throwing.
            WLDBActionBaseResult result = person.Container.Post();
            Assert.False(result.Success);
            Assert.Equal(-1, result.SequenceValue);

            person.Container.Adapter = new WLMSSQLAdapter(NoServer);
            person.Insert();
            person["Name"] = "Amy";
            person.Container.Current.Command = "insert into People (Id, Name) values (@id, @name)";
            person.Container.Current.CommandKind = WLCommandKind.Text;
            // Once an adapter and command text are set, Post checks required fields first and
            // throws while Id is empty; with Id set it goes on to the unreachable server.
            Assert.Contains("Id is a required field", Assert.Throws<Exception>(() => person.Container.Post()).Message);
            person["Id"] = 2;
            Assert.Throws<SqlException>(() => person.Container.Post());
        }

        /// <summary>
        /// Keeps each command's text and parameters as "text [name=value,...]" when it runs.
        /// </summary>
        class RecordingAdapter : WLBaseDBAdapter
        {
            public List<string> Runs = new List<string>();
            public RecordingAdapter() : base("") { }
            public override WLBaseCommand GetCommand(string command, WLCommandKind kind) { return new RecordingCommand(this, command, kind); }
            public override void BeginTransaction() { }
            public override void Commit() { }
            public override void Rollback() { }

            class RecordingCommand : WLBaseCommand
            {
                readonly RecordingAdapter Adapter;
                public RecordingCommand(RecordingAdapter adapter, string text, WLCommandKind kind) : base(null, text, kind) { Adapter = adapter; }
                public override DbDataReader Fill(WLBaseModel model, int startIndex = 0, int recordCount = -1, bool continues = false) { return null; }
                protected override void MakeReadyParams() { }
                public override WLDBCommandResult ExecNonQuery()
                {
                    // FieldName holds the parameter key, so an insert logs @id and @name while an
                    // update logs Id.
                    Adapter.Runs.Add(CommandText + " [" + string.Join(",", Parameters.Values.Select(p => p.FieldName + "=" + p.Value)) + "]");
                    return new WLDBCommandResult(1, 0);
                }
            }
        }

        [Fact]
        public void FlashRunsEachListedRowWithItsOwnCommandAndValues()
        {
            WLBaseModel person = Shop.ZedAmyBob();
            RecordingAdapter adapter = new RecordingAdapter();
            person.Container.Adapter = adapter;
            // Between BeginListTransaction and EndListTransaction, Post returns null and the row
            // is only listed; Flash runs the listed rows afterwards.
            person.Container.BeginListTransaction();
            person.Insert();
            person["Id"] = 4;
            person["Name"] = "Eve";
            person.Container.Current.Command = "insert";
            Assert.Null(person.Container.Post());
            // Zed at index 0 is edited to Id 9 under its own update command.
            person.Container.Update(0);
            person["Id"] = 9;
            person.Container.Current.Command = "update";
            person.Container.Post();
            person.Container.EndListTransaction();

            Assert.True(person.Flash().All(result => result.Success));
            // The runs come out in posting order, each with the parameters of its own action: the
            // insert sends Id and Name, the update only Id.
            Assert.Equal(new[] { "insert [@id=4,@name=Eve]", "update [Id=9]" }, adapter.Runs);
        }
    }
}
