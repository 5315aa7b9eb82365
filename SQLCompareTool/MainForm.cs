using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// The MDI main window. It holds the Servers list as a child, and its tool strip calls the
    /// Servers window. Items 1 and 4 to 6 are the ones Servers enables by selection.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>The server list is kept beside the executable between runs.</summary>
        public static string ServerListFile = AppDomain.CurrentDomain.BaseDirectory + "SQLServers.dat";

        public Servers servers;
        private LocalWords lw = new LocalWords();
        private ToolStrip toolStrip1;

        public MainForm()
        {
            InitializeComponent();
            LoadServers();
            servers = new Servers(this);
            servers.MdiParent = this;
            servers.Show();
            servers.RefreshSQLServersList();
            // No row is selected yet, so compare stays off until two are.
            SetToolStripButton(1, false);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStrip1.Items.Add(lw.GetLocalString("Add Server"), null, new EventHandler(this.toolStripAddServer_Click));
            this.toolStrip1.Items.Add(lw.GetLocalString("Compare"), null, (s, e) => servers.CompareServerClick(s, e));
            this.toolStrip1.Items.Add(lw.GetLocalString("Dependencies"), null, (s, e) => servers.ShowDependencyGraph());
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(lw.GetLocalString("Show Procedures"), null, (s, e) => servers.MainMenuShowProcedures(s, e));
            this.toolStrip1.Items.Add(lw.GetLocalString("Show Tables"), null, (s, e) => servers.MainMenuShowTables(s, e));
            this.toolStrip1.Items.Add(lw.GetLocalString("Performance"), null, (s, e) => servers.MainMenuShowPerformance(s, e));
            this.toolStrip1.Items.Add(lw.GetLocalString("Stored Procedures"), null, (s, e) => servers.MainMenuShowStoredProcedures(s, e));
            this.IsMdiContainer = true;
            this.ClientSize = new Size(1280, 860);
            this.Controls.Add(this.toolStrip1);
            this.Text = lw.GetLocalString("SQL Compare");
            this.FormClosing += (s, e) => SaveServers();
        }

        public void SetToolStripButton(int index, bool enabled)
        {
            toolStrip1.Items[index].Enabled = enabled;
        }

        private void toolStripAddServer_Click(object sender, EventArgs e)
        {
            using (AddServer addServer = new AddServer(servers))
            {
                addServer.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes SQLCompare.Instance.sqlServers with the formatter its ISerializable entries serve.
        /// </summary>
        public static void SaveServers()
        {
            using (FileStream stream = File.Create(ServerListFile))
            {
                new BinaryFormatter().Serialize(stream, SQLCompare.Instance.sqlServers);
            }
        }

        /// <summary>
        /// Adds the saved servers to SQLCompare.Instance.sqlServers; nothing when there is no file.
        /// </summary>
        public static void LoadServers()
        {
            if (!File.Exists(ServerListFile))
                return;
            using (FileStream stream = File.OpenRead(ServerListFile))
            {
                SQLCompare.Instance.sqlServers.AddRange((List<SQLServers>)new BinaryFormatter().Deserialize(stream));
            }
        }
    }
}
