/*
 * Covers the main window and its Servers list. It checks start-up, adding servers through
 * AddServer, saving and reloading the server list file, the toolbar buttons the lstServers
 * selection enables, and the word lookup tables. The tests share SQLCompare.Instance, so each
 * clears sqlServers before filling it, and the reload test deletes the saved file at the end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartUpOpensTheServersListInsideTheMainWindow()
        {
            MainForm form = Sample.MainForm();
            Assert.True(form.IsMdiContainer);
            Assert.Single(form.MdiChildren.OfType<Servers>());
        }

        [Fact]
        public void AddingAServerKeepsOnlyThoseThatConnectAndTheSavedListLoadsBackEqual()
        {
            MainForm form = Sample.MainForm();
            SQLCompare.Instance.sqlServers.Clear();
            AddServer dialog = new AddServer(form.servers);
            // A failed connection adds nothing, so the shared list stays empty.
            Assert.False(dialog.TryAddServer(Sample.Instance, "CompareB", 1, Sample.Login, "wrong"));
            Assert.Empty(SQLCompare.Instance.sqlServers);
            // Authentication type 0 is added with an empty login and password.
            Assert.True(dialog.TryAddServer(Sample.Instance, "CompareA", 0, "", ""));
            Assert.True(dialog.TryAddServer(Sample.Instance, "CompareB", 1, Sample.Login, Sample.Password));
            ListView list = Sample.Field<ListView>(form.servers, "lstServers");
            // Each row shows its database in sub-item 1, in the order the servers were added.
            Assert.Equal(new[] { "CompareA", "CompareB" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            // Copies the list and empties it, then reloads it from the file. The five fields are
            // concatenated per server, so both the order and the values must match.
            SQLServers[] saved = SQLCompare.Instance.sqlServers.ToArray();
            SQLCompare.Instance.sqlServers.Clear();
            // LoadServers is static and refills the shared list from MainForm.ServerListFile,
            // which must hold both servers at this point.
            MainForm.LoadServers();
            Assert.Equal(saved.Select(s => s.SQLInstance + s.Database + s.AuthenticationType + s.Login + s.Password),
                SQLCompare.Instance.sqlServers.Select(s => s.SQLInstance + s.Database + s.AuthenticationType + s.Login + s.Password));
            File.Delete(MainForm.ServerListFile);
        }

        [Fact]
        public void SelectionEnablesCompareForTwoRowsAndTheSingleServerViewsForNoneOrOne()
        {
            MainForm form = Sample.MainForm();
            SQLCompare.Instance.sqlServers.Clear();
            SQLCompare.Instance.sqlServers.Add(new SQLServers { SQLInstance = Sample.Instance, Database = "CompareA" });
            SQLCompare.Instance.sqlServers.Add(new SQLServers { SQLInstance = Sample.Instance, Database = "CompareB" });
            // Redraws lstServers from the shared list filled just above.
            form.servers.RefreshSQLServersList();
            ListView list = Sample.Field<ListView>(form.servers, "lstServers");
            ToolStrip strip = form.Controls.OfType<ToolStrip>().Single();

            list.Items[0].Selected = true;
            // Toolbar items 1, 4, 5 and 6: with one row selected, item 1 is off and items 4 to 6
            // are on. With two rows selected the pattern flips.
            Assert.Equal(new[] { false, true, true, true }, new[] { 1, 4, 5, 6 }.Select(i => strip.Items[i].Enabled));
            list.Items[1].Selected = true;
            Assert.Equal(new[] { true, false, false, false }, new[] { 1, 4, 5, 6 }.Select(i => strip.Items[i].Enabled));
            // Opens one CompareOptions child and copies both selected rows into userSQLServers.
            form.servers.CompareServerClick(null, null);
            Assert.Single(form.MdiChildren.OfType<CompareOptions>());
            Assert.Equal(2, SQLCompare.Instance.userSQLServers.Count);
            list.Items[0].Selected = false;
            list.Items[1].Selected = false;
            // With no row selected, the buttons return to the one-row state.
            Assert.Equal(new[] { false, true, true, true }, new[] { 1, 4, 5, 6 }.Select(i => strip.Items[i].Enabled));
        }

        [Fact]
        public void TheWordTableIsSeededAndSearchedByExactUpperCaseWords()
        {
            // Words match by exact upper case in input order, so zoom is skipped. With xx in place
            // of fr as the second argument, nothing comes back.
            Assert.Equal(new[] { "ZOOM", "ADD" }, SQLCompare.Instance.FindSWords("ZOOM zoom ADD", "fr", "x").Select(t => t.inputString));
            Assert.Empty(SQLCompare.Instance.FindSWords("ZOOM", "xx", "x"));
            // GetLocalString hands Show Tables back unchanged.
            Assert.Equal("Show Tables", new LocalWords().GetLocalString("Show Tables"));
        }
    }
}
