/*
 * Lists every SQL server instance and database pair held by the shared SQLCompare singleton, and
 * turns the user's row selection into entries in sqlCompare.userSQLServers before opening a child
 * window under the main MDI form. Each menu handler first sets the Query string and then calls
 * ShowDetails. ShowDetails matches each selected row to server records by database and instance
 * text, stamps every copied entry with that query, and opens a ShowTables or SessionUsageGraph
 * window per match. Selection changes also switch MainForm toolbar buttons and context menu items
 * on or off, depending on how many rows are selected.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Model;
using Action;

namespace SQLCompareTool
{
    public partial class Servers : Form
    {
        #region Properties
        /// <summary>
        /// Form-level list, emptied by the current logins handler and replaced on Load; the
        /// selection methods fill sqlCompare.userSQLServers instead of this field.
        /// </summary>
        private List<UserSQLServers> userSQLServers = new List<UserSQLServers>();
        private SQLCompare sqlCompare;
        private MainForm mainForm;
        private LocalWords lw = new LocalWords();
        /// <summary>
        /// Name of the view to open, set by each handler just before ShowDetails; it is copied into
        /// every entry, and "PerformanceView1" selects the session graph instead of the table
        /// window.
        /// </summary>
        private string Query;
        /// <summary>
        /// Last ShowTables window opened by ShowDetails, used by ShowDependencyGraph; it stays null
        /// until such a window has been opened.
        /// </summary>
        private ShowTables tables=null;
        #endregion

        #region Constructors
        public Servers(MainForm mainFormFrom)
        {
            InitializeComponent();
            // The designer texts for the title and both column headers are passed through the
            // LocalWords lookup, so they show localized.
            Text = lw.GetLocalString(Text);
            lstServers.Columns[0].Text = lw.GetLocalString(lstServers.Columns[0].Text);
            lstServers.Columns[1].Text = lw.GetLocalString(lstServers.Columns[1].Text);

            // Cached reference to the singleton whose sqlServers list is the master list of known
            // servers.
            sqlCompare = SQLCompare.Instance;

            this.mainForm = mainFormFrom;

            // Without FullVersion the compare item is hidden but still sits at Items[0], so
            // lstServers_SelectedIndexChanged keeps toggling it by that index.
            if (!sqlCompare.FullVersion)
            {
                compareSQLServersToolStripMenuItem.Visible = false;
            }

        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates a new list of SQL servers
        /// </summary>
        public void RefreshSQLServersList()
        {
            // Clear removes the columns as well as the items, so both columns are re-added with
            // localized headers before any row is inserted.
            lstServers.Clear();
            lstServers.Columns.Add(lw.GetLocalString("Server Instance"), 200);
            lstServers.Columns.Add(lw.GetLocalString("Database"), 200);

            foreach (SQLServers sqlServer in sqlCompare.sqlServers)
            {
                // Row text holds the instance and SubItems[1] holds the database; every later
                // lookup matches records by exactly this layout.
                lstServers.Items.Add(new ListViewItem(new string[] { sqlServer.SQLInstance.ToString(), sqlServer.Database.ToString() }));
            }
        }
        /// <summary>
        /// Tool strip clicked, call method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CompareServerClick(Object sender, EventArgs e)
        {
            // Lets the main form start a comparison with the same behaviour as the context menu;
            // the handler ignores its arguments.
            compareSQLServersToolStripMenuItem_Click(this, null);
        }
        /// <summary>
        /// Compare two SQL servers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void compareSQLServersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shared list is rebuilt on every call, so a selection made earlier never carries
            // into a new comparison.
            sqlCompare.userSQLServers.Clear();

            for (int i = 0; i < lstServers.Items.Count; i++) //check user selected server
            {
                if (lstServers.Items[i].Selected)
                {
                    UserSQLServers userSQLServer = new UserSQLServers(); //create new user selected server list
                    foreach (SQLServers server in SQLCompare.Instance.sqlServers) //get all servers
                    {
                        // A record matches when both its database and its instance equal the row's
                        // strings; every matching record is added, not only the first.
                        if (server.Database == lstServers.Items[i].SubItems[1].Text.ToString() && server.SQLInstance == lstServers.Items[i].Text.ToString())
                        {
                            userSQLServer.SQLInstance = server.SQLInstance;
                            userSQLServer.Database = server.Database;
                            userSQLServer.AuthenticationType = server.AuthenticationType;
                            userSQLServer.Login = server.Login;
                            userSQLServer.Password = server.Password;

                            sqlCompare.userSQLServers.Add(userSQLServer); //add user selected server to  list
                        }
                    }
                }

            }
            // One CompareOptions view opens once every selected row's matches are added, and
            // none when no row is selected.
            if (lstServers.SelectedItems.Count > 0)
            {
                // The options window receives only the main form, and it opens once after all
                // selected rows have been processed.
                CompareOptions frmCompOptions = new CompareOptions(mainForm); //open the view
                frmCompOptions.MdiParent = mainForm;
                frmCompOptions.Show();
            }
        }
        /// <summary>
        /// Collects the servers selected by the user and opens the current logins view
        /// </summary>
        private void GetUserSelectedServers()
        {
            // Entries are collected from scratch; one Action_Who window opens per selected row.
            sqlCompare.userSQLServers.Clear();
            for (int i = 0; i < lstServers.Items.Count; i++) //check user selected server
            {
                if (lstServers.Items[i].Selected)
                {
                    // Clearing per row means each Action_Who window is opened while the shared
                    // list holds only that row's matches; after the loop only the last row's
                    // entries remain.
                    sqlCompare.userSQLServers.Clear();  //clear list
                    UserSQLServers userSQLServer;

                    foreach (SQLServers server in SQLCompare.Instance.sqlServers) //get all servers
                    {
                        if (server.Database == lstServers.Items[i].SubItems[1].Text.ToString() && server.SQLInstance == lstServers.Items[i].Text.ToString())
                        {
                            userSQLServer = new UserSQLServers();
                            userSQLServer.SQLInstance = server.SQLInstance;
                            userSQLServer.Database = server.Database;
                            userSQLServer.AuthenticationType = server.AuthenticationType;
                            userSQLServer.Login = server.Login;
                            userSQLServer.Password = server.Password;
                            sqlCompare.userSQLServers.Add(userSQLServer);

                        }
                    }

                    Action_Who whoView = new Action_Who();// open the view
                    whoView.MdiParent = mainForm;
                    whoView.Show();

                }
            }
        }
        private void currentLoginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empties the form's own field, not the shared list that GetUserSelectedServers fills.
            userSQLServers.RemoveRange(0, userSQLServers.Count);
            GetUserSelectedServers();
        }

        private void ShowDetails()
        {
            // Decides between the graph and the table window; Query does not change during the
            // call, so every match takes the same branch.
            bool performance = false;

            sqlCompare.userSQLServers.Clear();
            // Zero-based count of selected rows handled so far, passed to ShowTables. Example:
            // with rows 0 and 2 selected, row 0 opens with pos 0 and row 2 with pos 1.
            int pos = 0;

            for (int i = 0; i < lstServers.Items.Count; i++) //check user selected server
            {

                if (lstServers.Items[i].Selected)
                {
                    UserSQLServers userSQLServer;
                    ShowTables showTables;

                    foreach (SQLServers server in SQLCompare.Instance.sqlServers) //get all servers
                    {
                        if (server.Database == lstServers.Items[i].SubItems[1].Text.ToString() && server.SQLInstance == lstServers.Items[i].Text.ToString())
                        {
                            userSQLServer = new UserSQLServers();
                            userSQLServer.SQLInstance = server.SQLInstance;
                            userSQLServer.Database = server.Database;
                            userSQLServer.AuthenticationType = server.AuthenticationType;
                            userSQLServer.Login = server.Login;
                            userSQLServer.Password = server.Password;
                            // The query travels with each entry, so the opened window gets the
                            // view name along with the connection details.
                            userSQLServer.Query = Query;
                            sqlCompare.userSQLServers.Add(userSQLServer);
                            if (Query == "PerformanceView1")
                            {
                                performance = true;
                            }
                            if (performance==false)
                            {
                                 // One table window opens per matching record, and tables is
                                 // overwritten each time, so it ends up holding the last one
                                 // opened.
                                 showTables = new ShowTables(mainForm, pos);
                                showTables.MdiParent = mainForm;
                                showTables.Show();
                                tables = showTables;
                            }

                            if(performance)
                            {
                                // Unlike ShowTables, the graph receives the entry itself rather
                                // than a position in the shared list.
                                SessionUsageGraph session = new SessionUsageGraph(mainForm, 1, userSQLServer);
                                session.MdiParent = mainForm;
                                session.Show();
                            }
                        }
                    }
                    // Incremented once per selected row, not once per match, so pos stays aligned
                    // with the order of selected rows.
                    pos++;
                }

            }
        }

        private void showAssembliesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Assemblies";
            ShowDetails();
        }
        private void showConfigurationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Configurations";
            ShowDetails();
        }
        private void showDatabasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Database";
            ShowDetails();
        }

        private void showDatabaseFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "DatabaseFiles";
            ShowDetails();
        }

        private void showDatabasePrincipleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "DatabasePrinciples";
            ShowDetails();
        }

        private void showLoginsInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "DatabaseLogins";
            ShowDetails();
        }

        public void MainMenuShowProcedures(Object sender, EventArgs e)
        {
            // Main-menu entry point that routes to the same handler as the context menu item.
            showProceduresToolStripMenuItem_Click(this, null);
        }
        private void showProceduresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "StoredProcedures";
            ShowDetails();
        }
        private void showSessionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Sessions";
            ShowDetails();
        }

        private void showServerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "ServerInfo";
            ShowDetails();
        }

        private void showSystemInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "SystemInfo";
            ShowDetails();
        }

        private void showSystemMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "SystemMemory";
            ShowDetails();
        }

        private void showSystemProcessesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "SystemProcesses";
            ShowDetails();
        }

        public void MainMenuShowTables(Object sender, EventArgs e)
        {
            // The handler sets the same value again, so the result is identical to the context
            // menu Show Tables item.
            Query = "Tables";
            showTablesToolStripMenuItem_Click(this, null);
        }


        public void MainMenuShowPerformance(Object sender, EventArgs e)
        {
            // This view has no context menu item; with this query ShowDetails opens a
            // SessionUsageGraph for each match.
            Query = "PerformanceView1";
            ShowDetails();
        }

        /// <summary>
        /// Opens the stored procedures window for the selected rows, which it reads from
        /// userSQLServers.
        /// </summary>
        public void MainMenuShowStoredProcedures(Object sender, EventArgs e)
        {
            // Walks SelectedItems directly and opens a single window after all matches are added;
            // with nothing selected, the window still opens while the list is empty.
            sqlCompare.userSQLServers.Clear();
            foreach (ListViewItem item in lstServers.SelectedItems)
            {
                foreach (SQLServers server in SQLCompare.Instance.sqlServers)
                {
                    if (server.Database == item.SubItems[1].Text && server.SQLInstance == item.Text)
                    {
                        UserSQLServers userSQLServer = new UserSQLServers();
                        userSQLServer.SQLInstance = server.SQLInstance;
                        userSQLServer.Database = server.Database;
                        userSQLServer.AuthenticationType = server.AuthenticationType;
                        userSQLServer.Login = server.Login;
                        userSQLServer.Password = server.Password;
                        sqlCompare.userSQLServers.Add(userSQLServer);
                    }
                }
            }
            ShowStoredProcedures procedures = new ShowStoredProcedures(mainForm);
            procedures.MdiParent = mainForm;
            procedures.Show();
        }

        private void showTablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Tables";
            ShowDetails();
        }

        private void spyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "Spy";
            ShowDetails();
        }

        private void showSessionUsageTimesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "ActiveSessions";
            ShowDetails();
        }

        private void showTransactionLocksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Query = "TransLocks";
            ShowDetails();
        }

        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zero or one selected row enables toolbar buttons 4 to 6 and the remove item; two or
            // more disable them all.
            if(lstServers.SelectedItems.Count == 0 || lstServers.SelectedItems.Count == 1)
            {
                mainForm.SetToolStripButton(4, true);
                mainForm.SetToolStripButton(5, true);
                mainForm.SetToolStripButton(6, true);
                removeServerFromListToolStripMenuItem.Enabled = true;
            }
            else
            {
                mainForm.SetToolStripButton(4, false);
                mainForm.SetToolStripButton(5, false);
                mainForm.SetToolStripButton(6, false);
                removeServerFromListToolStripMenuItem.Enabled = false;
            }

            // Only exactly two rows enable the compare item and toolbar button 1. Example: three
            // selected rows disable compare and buttons 4 to 6 together.
            if(lstServers.SelectedItems.Count == 2)
            {
                //set compare button active
                contextMenuStrip1.Items[0].Enabled = true;
                mainForm.SetToolStripButton(1, true);
            }
            else
            {
                contextMenuStrip1.Items[0].Enabled = false;
                mainForm.SetToolStripButton(1, false);
            }
        }

        public void ShowDependencyGraph()
        {
            // Forwards to the last table window that was opened; this does nothing until
            // ShowDetails has opened one.
            if (tables != null)
                tables.ShowDependencyGraph();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void Servers_Load(object sender, EventArgs e)
        {
            // Replaces the form's list with a new empty one when the form loads.
            userSQLServers = new List<UserSQLServers>();
        }

        private void removeServerFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes each selected row from the view and its first matching record from the
            // master list; the remove item is enabled only when zero or one row is selected.
            for (int i = 0; i < lstServers.Items.Count; i++) //check user selected server
            {

                if (lstServers.Items[i].Selected)
                {
                    UserSQLServers userSQLServer;//remove server from user server list
                    foreach (SQLServers server in SQLCompare.Instance.sqlServers) //get all servers
                    {
                        if (server.Database == lstServers.Items[i].SubItems[1].Text.ToString() && server.SQLInstance == lstServers.Items[i].Text.ToString())
                        {
                            userSQLServer = new UserSQLServers();
                            userSQLServer.SQLInstance = server.SQLInstance;
                            userSQLServer.Database = server.Database;
                            userSQLServer.AuthenticationType = server.AuthenticationType;
                            userSQLServer.Login = server.Login;
                            userSQLServer.Password = server.Password;
                            userSQLServer.Query = Query;
                            // The entry passed to Remove is a newly built object, so it is removed
                            // only if UserSQLServers equality treats it as equal to a stored
                            // entry.
                            sqlCompare.userSQLServers.Remove(userSQLServer);
                                //remove server from master server list
                            SQLCompare.Instance.sqlServers.Remove(server);
                            // Leaving the loop right after removing from sqlServers is required,
                            // because continuing a foreach over a List that has just changed
                            // throws InvalidOperationException.
                            break;

                        }
                    }
                    //remove server from list
                    lstServers.Items.Remove(lstServers.Items[i]);
                }
            }
        }

        #endregion
    }
}
