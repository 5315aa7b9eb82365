using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Action;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class AdministrationTests
    {
        static string[][] Rows(Form view, string list)
        {
            return Sample.Field<ListView>(view, list).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        [Fact]
        public void ShowTablesListsTheTablesOfTheSelectedDatabase()
        {
            Sample.Select(Sample.Server("CompareB", 1, "Tables"));
            ShowTables view = new ShowTables(Sample.MainForm(), 0);
            Assert.Equal(new[] { "Customers", "Orders", "Products", "Suppliers" }, Rows(view, "lstResults").Select(r => r[0]));
            Assert.Equal("5", Rows(view, "lstResults")[0][4]);
        }

        [Fact]
        public void ShowTablesSessionsListTheTestsOwnConnection()
        {
            using (SqlConnection own = new SqlConnection("Data Source=" + Sample.Instance + ";Initial Catalog=CompareA;uid=" + Sample.Login + ";pwd=" + Sample.Password + ";Application Name=OwnConnection;Pooling=false"))
            {
                own.Open();
                Sample.Select(Sample.Server("CompareA", 0, "Sessions"));
                ShowTables view = new ShowTables(Sample.MainForm(), 0);
                Assert.Contains(Rows(view, "lstResults"), r => r.Contains("OwnConnection") && r.Contains(Sample.Login));
            }
        }

        [Fact]
        public void EveryAdministrationQueryIsAnsweredWithItsColumns()
        {
            foreach (string query in ShowTables.Queries.Keys)
            {
                Sample.Select(Sample.Server("CompareA", 1, query));
                ShowTables view = new ShowTables(Sample.MainForm(), 0);
                Assert.NotEmpty(Sample.Field<ListView>(view, "lstResults").Columns);
            }
        }

        [Fact]
        public void CurrentLoginsListTheTestsOwnLogin()
        {
            Sample.Select(Sample.Server("CompareA", 1));
            Action_Who who = new Action_Who();
            Assert.Contains(Rows(who, "lstLogins"), r => r[3] == Sample.Login && r[6] == "CompareA");
        }

        [Fact]
        public void PerformanceGraphReadsTheServersSessions()
        {
            SessionUsageGraph graph = new SessionUsageGraph(Sample.MainForm(), 1, Sample.Server("CompareA"));
            Assert.NotEmpty(graph.graphCollection._UsageGraph);
            Assert.All(graph.graphCollection._UsageGraph, u => Assert.Equal("127.0.0.1", u.client_net_address));
        }
    }
}
