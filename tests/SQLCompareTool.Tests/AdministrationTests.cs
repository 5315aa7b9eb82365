/*
 * Tests the administration windows against a server holding the CompareA and CompareB databases.
 * Each test picks a server entry through Sample, builds a window on the main form, and reads the
 * list or text box the window filled, looking the control up by its field name. The expected names
 * and values come from that data, so changing the databases means changing these assertions.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Action;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class AdministrationTests
    {
        /// <summary>
        /// A ListView item's subitem 0 is the item's own text, so r[0] is the first column and each
        /// later index follows the view's column order.
        /// </summary>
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
            // The first row is Customers, as checked above, and its fifth column must read "5".
            Assert.Equal("5", Rows(view, "lstResults")[0][4]);
        }

        [Fact]
        public void ShowTablesSessionsListTheTestsOwnConnection()
        {
            // With pooling off, this connection stays a session of its own for as long as the
            // using block lasts. The Sessions query must show it under its Application Name and
            // the test login.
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
            // Each entry of the query table is run in turn, so any query whose answer has no
            // columns fails the test.
            foreach (string query in ShowTables.Queries.Keys)
            {
                Sample.Select(Sample.Server("CompareA", 1, query));
                ShowTables view = new ShowTables(Sample.MainForm(), 0);
                Assert.NotEmpty(Sample.Field<ListView>(view, "lstResults").Columns);
            }
        }

        [Fact]
        public void StoredProceduresWindowListsTheProceduresAndShowsTheSelectedOnesText()
        {
            MainForm form = Sample.MainForm();
            Sample.Select(Sample.Server("CompareB", 1));
            // The window pairs each listed server with each selected one.
            SQLCompare.Instance.sqlServers.Clear();
            // After the clear, CompareB is the only listed server, so every procedure shown comes
            // from that database.
            SQLCompare.Instance.sqlServers.Add(new SQLServers { SQLInstance = Sample.Instance, Database = "CompareB", AuthenticationType = 1, Login = Sample.Login, Password = Sample.Password });
            ShowStoredProcedures procedures = new ShowStoredProcedures(form);
            procedures.MdiParent = form;
            procedures.Show();
            ListView list = Sample.Field<ListView>(procedures, "lstStoredProcedures");
            Assert.Equal(new[] { "AddOrder", "GetCustomerOrders", "ListProducts" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
            // Selecting ListProducts and calling the menu handler directly opens a
            // CompareTextScreen child of the form. That child's text box must hold the procedure's
            // body.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "ListProducts").Selected = true;
            Sample.Invoke(procedures, "showProcedureToolStripMenuItem_Click", null, null);
            Assert.Contains("ORDER BY Price DESC", Sample.Field<RichTextBox>(Sample.Child<CompareTextScreen>(form), "richTextBox1").Text);
        }

        [Fact]
        public void CurrentLoginsListTheTestsOwnLogin()
        {
            Sample.Select(Sample.Server("CompareA", 1));
            Action_Who who = new Action_Who();
            // Column 3 of a login row holds the login name and column 6 holds its database.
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
