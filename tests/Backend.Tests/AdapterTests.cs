using System;
using System.Data.SqlClient;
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

            person.MoveTo(1);
            person.Container.CreateParmasForCommand("insert", command);
            Assert.Equal(new[] { "@id", "@name" }, command.Parameters.Keys);
            Assert.Equal(2, command.Parameters["@id"].Value);
            Assert.Equal("Amy", command.Parameters["@name"].Value);
            WLBaseCommand update = adapter.GetCommand("update People set Id = @Id", WLCommandKind.Text);
            person.Container.CreateParmasForCommand("update", update);
            Assert.Equal(new[] { "Id" }, update.Parameters.Keys);

            Assert.Throws<SqlException>(() => command.ExecNonQuery());
            Assert.Throws<SqlException>(() => adapter.BeginTransaction());

            person.Insert();
            person["Age"] = 3;
            Exception required = Assert.Throws<Exception>(() => person.Container.CreateParmasForCommand("insert", update));
            Assert.Contains("Id is a required field", required.Message);
        }

        [Fact]
        public void PostReportsTheRowsCommandResult()
        {
            WLBaseModel person = new Shop()["Person"];
            person.Insert();
            person.Container.Current[1] = "Zed";
            WLDBActionBaseResult result = person.Container.Post();
            Assert.False(result.Success);
            Assert.Equal(-1, result.SequenceValue);

            person.Container.Adapter = new WLMSSQLAdapter(NoServer);
            person.Insert();
            person["Name"] = "Amy";
            person.Container.Current.Command = "insert into People (Id, Name) values (@id, @name)";
            person.Container.Current.CommandKind = WLCommandKind.Text;
            Assert.Contains("Id is a required field", Assert.Throws<Exception>(() => person.Container.Post()).Message);
            person["Id"] = 2;
            Assert.Throws<SqlException>(() => person.Container.Post());
        }
    }
}
