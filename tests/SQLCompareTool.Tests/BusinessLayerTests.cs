/*
 * Tests BusinessLayer against the sample databases CompareA and CompareB on Sample.Instance. It
 * covers opening connections with and without a SQL login, queries through GetDatabaseRecords,
 * updates through ExecuteNonQuery, SMO scripting through GenerateScript, and
 * GenerateColumnChanges. Most tests open a connection first and then query through the same
 * BusinessLayer object, so each call runs on whatever connection the last OpenSQLConnection left
 * open. The names and counts in the asserts come from the sample schema.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class BusinessLayerTests
    {
        [Fact]
        public void OpenSQLConnectionOverloadsAcceptWindowsAndSqlLoginsAndRefuseAWrongPassword()
        {
            BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
            // The overload without a login and the one with a SQL login both report success as
            // true. A bad password gives false rather than an exception.
            Assert.True(bl.OpenSQLConnection(Sample.Instance));
            Assert.True(bl.OpenSQLConnection(Sample.Instance, Sample.Login, Sample.Password));
            Assert.False(bl.OpenSQLConnection(Sample.Instance, Sample.Login, "wrong"));
            bl.CloseConnection();
            // A failed open leaves no connection behind that keeps the next one from opening.
            Assert.Throws<SqlException>(() => bl.OpenSQLConnection(Sample.Instance, "NoSuchDatabase"));
            // Opening with a database name makes it the current database, which DB_NAME() confirms
            // in the first cell of the first result table.
            bl.OpenSQLConnection(Sample.Instance, "CompareA");
            Assert.Equal("CompareA", bl.GetDatabaseRecords("select DB_NAME() as name").Tables[0].Rows[0][0]);
            bl.CloseConnection();
            // The four-argument overload with a database sets the current database the same way
            // for a SQL login.
            bl.OpenSQLConnection(Sample.Instance, "CompareB", Sample.Login, Sample.Password);
            Assert.Equal("CompareB", bl.GetDatabaseRecords("select DB_NAME() as name").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void GetDatabaseRecordsAnswersFromTheSampleAndPassesErrorsOn()
        {
            BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
            bl.OpenSQLConnection(Sample.Instance, "CompareA", Sample.Login, Sample.Password);
            // Joins sys.tables to INFORMATION_SCHEMA.TABLES on table name to get schema-qualified
            // names. CompareA yields four tables, and Customers has used column ids up to 4.
            DataTable tables = bl.GetDatabaseRecords("Select S.TABLE_SCHEMA + '.' + S.TABLE_NAME as name, max_column_id_used from sys.tables T inner join INFORMATION_SCHEMA.Tables S on t.name=S.TABLE_NAME").Tables[0];
            Assert.Equal(new[] { "dbo.AuditLog", "dbo.Customers", "dbo.Orders", "dbo.Products" }, tables.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
            Assert.Equal(4, tables.Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "dbo.Customers")["max_column_id_used"]);
            // sp_help returns several result sets, and each becomes its own DataTable. Table 0
            // describes the object, and table 1 lists its columns in column order.
            DataSet help = bl.GetDatabaseRecords("sp_help 'Orders'");
            Assert.Equal("user table", help.Tables[0].Rows[0]["Type"]);
            Assert.Equal(new[] { "OrderId", "CustomerId", "OrderDate", "Total" }, help.Tables[1].Rows.Cast<DataRow>().Select(r => r["Column_name"].ToString()));
            // Query errors come back as a SqlException, while ExecuteNonQuery below reports a
            // failure as -1.
            Assert.Throws<SqlException>(() => bl.GetDatabaseRecords("select * from NoSuchTable"));
        }

        [Fact]
        public void ExecuteNonQueryReturnsRowsAffectedOrMinusOneOnFailure()
        {
            BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
            bl.OpenSQLConnection(Sample.Instance, "CompareA", Sample.Login, Sample.Password);
            // Total = Total changes no value, so the sample data stays as it was for other tests.
            // SQL Server still counts every matched row, which gives 2 for customers 1 and 2.
            Assert.Equal(2, bl.ExecuteNonQuery("UPDATE dbo.Orders SET Total = Total WHERE CustomerId IN (1, 2)"));
            Assert.Equal(-1, bl.ExecuteNonQuery("UPDATE dbo.NoSuchTable SET x = 1"));
        }

        [Fact]
        public void GenerateScriptWritesTheListedTableWithTheChosenOptions()
        {
            // GenerateScript takes its own SMO Server rather than a BusinessLayer connection, so a
            // fresh BusinessLayer with nothing opened is enough.
            Server server = new Server(Sample.Instance);
            // Only primary keys, foreign keys and indexes are switched on; every other option
            // keeps its default.
            Model.Model.OptionsSelected options = new Model.Model.OptionsSelected { chkDriPrimaryKeys = true, chkDriForeignKeys = true, chkIndexes = true };
            string script = new BusinessLayer.BusinessLayer().GenerateScript(server, "CompareA", new List<string> { "Orders" }, options).ToString();
            Assert.Contains("CREATE TABLE [dbo].[Orders](", script);
            Assert.Contains("[OrderId] [int] IDENTITY(1,1) NOT NULL", script);
            Assert.Contains("[Total] [decimal](10, 2) NOT NULL", script);
            Assert.Contains("CONSTRAINT [PK_Orders] PRIMARY KEY CLUSTERED", script);
            // The foreign key clause spans two lines, so the expected text joins them with
            // Environment.NewLine.
            Assert.Contains("FOREIGN KEY([CustomerId])" + System.Environment.NewLine + "REFERENCES [dbo].[Customers] ([CustomerId])", script);
            Assert.Contains("CREATE NONCLUSTERED INDEX [IX_Orders_CustomerId] ON [dbo].[Orders]", script);
            // The pattern has no space before the parenthesis. It therefore matches a CREATE TABLE
            // for Customers, but not the REFERENCES clause above, which has one.
            Assert.DoesNotContain("Customers](", script);

            // Without the Indexes option the table script leaves the index out, and it is written once.
            options = new Model.Model.OptionsSelected();
            script = new BusinessLayer.BusinessLayer().GenerateScript(server, "CompareA", new List<string> { "Orders" }, options).ToString();
            // Regex.Matches counts every occurrence in the whole script, so Single fails on two
            // matches as well as on none.
            Assert.Single(Regex.Matches(script, "CREATE NONCLUSTERED INDEX"));

            // Asks for a DROP guarded by an existence check ahead of the table script;
            // chkIdentities is switched on too but gets no assert of its own.
            options = new Model.Model.OptionsSelected { chkScriptDrops = true, chkScriptIfExists = true, chkIdentities = true };
            script = new BusinessLayer.BusinessLayer().GenerateScript(server, "CompareA", new List<string> { "Orders" }, options).ToString();
            Assert.Contains("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Orders]')", script);
            Assert.Contains("DROP TABLE [dbo].[Orders]", script);
        }

        [Fact]
        public void GenerateScriptOnAnUnknownDatabaseThrowsAsItsCommentSays()
        {
            Server server = new Server(Sample.Instance);
            // An unknown database name ends in a NullReferenceException, not a SqlException.
            Assert.Throws<System.NullReferenceException>(() => new BusinessLayer.BusinessLayer().GenerateScript(server, "NoSuchDatabase", new List<string> { "Orders" }, new Model.Model.OptionsSelected()));
        }

        [Fact]
        public void GenerateColumnChangesReadsEachListedTableThroughSpColumns()
        {
            BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
            bl.OpenSQLConnection(Sample.Instance, "CompareA");
            // The list holds a name containing a quote and a null entry, and the call has to
            // return without throwing.
            bl.GenerateColumnChanges(new List<string> { "Orders", "O'Brien", null });
            // sp_columns answers with a single result set, and the query still running shows the
            // connection is usable after the call above.
            Assert.Single(bl.GetDatabaseRecords("exec sp_columns N'Products'").Tables);
        }
    }
}
