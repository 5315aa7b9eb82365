/*
 * Lists the stored procedures of one database in a details view and opens a text screen for each
 * one the user picks. The constructor builds the columns, calls OpenSQLConnection on bl for server
 * entries from SQLCompare.Instance, and fills rows from sys.procedures, newest first. mainForm is
 * stored only after that. The Show Procedure menu item takes each selected row's first column as
 * the procedure name and opens it as a child window of mainForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using static Model.Model;

namespace SQLCompareTool
{
    public partial class ShowStoredProcedures : Form
    {
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        LocalWords lw = new LocalWords();

        /// <summary>
        /// GetStoredProcedures never reads mainForm, so loading before the assignment leaves
        /// nothing it needs unset; only the menu handler depends on mainForm.
        /// </summary>
        public ShowStoredProcedures(MainForm mainFormFrom)
        {
            InitializeComponent();
            SetupDefaults();

            mainForm = mainFormFrom;
        }
        private SQLCompare sqlCompare;
        private MainForm mainForm;

        public void SetupDefaults()
        {
            InitialiseListView();
            GetStoredProcedures();

        }
        /// <summary>
        /// Clear drops both items and columns, so a repeat call starts from an empty list. Column
        /// order must match the value order in GetStoredProcedures, because the first value becomes
        /// the item text that the menu handler reads.
        /// </summary>
        public void InitialiseListView()
        {
            lstStoredProcedures.Clear();
            lstStoredProcedures.Columns.Add(lw.GetLocalString("name"), 50);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("object id"), 50);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("principal id"), 80);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("schema id"), 80);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("parent object id"), 150);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("type"), 150);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("type description"), 30);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("create date"), 150);
            lstStoredProcedures.Columns.Add(lw.GetLocalString("modify date"), 150);
            lstStoredProcedures.Columns.Add("is ms shipped", 80);
        }
        public void GetStoredProcedures()
        {

            sqlCompare = SQLCompare.Instance;

            // Every server entry is checked against every user entry. A user entry with both
            // instance and database set calls OpenSQLConnection on each outer pass, whatever the
            // server entry holds; for example, two server entries and one such user entry give two
            // calls. Otherwise the call is made only when the instance and database equal the
            // server entry's.
            foreach (SQLServers serverInfo in sqlCompare.sqlServers)
            {
                foreach (UserSQLServers serverDetails in sqlCompare.userSQLServers)
                {
                    if (serverDetails.SQLInstance != "" && serverDetails.Database != "")
                    {
                        // AuthenticationType 1 means a SQL login with the stored credentials; any
                        // other value uses integrated security.
                        if (serverDetails.AuthenticationType == 1)
                        {
                            // Connect using SQL credentials
                            bl.OpenSQLConnection(serverDetails.SQLInstance, serverDetails.Database, serverDetails.Login, serverDetails.Password);
                        }
                        else
                        {
                            // Connect using Integrated Security
                            bl.OpenSQLConnection(serverDetails.SQLInstance, serverDetails.Database);
                        }
                        // Each match rewrites the title, so the last match found names the window.
                        this.Text = lw.GetLocalString("SQL Server") + ":" + serverDetails.SQLInstance
                                    + ", " + lw.GetLocalString("Database") + ":" + serverDetails.Database + ", " + lw.GetLocalString("Current logins");
                    }
                    else if (serverInfo.Database == serverDetails.Database && serverInfo.SQLInstance == serverDetails.SQLInstance)
                    {
                        if (serverDetails.AuthenticationType == 1)
                        {
                            // Connect using SQL credentials
                            bl.OpenSQLConnection(serverDetails.SQLInstance, serverDetails.Database, serverDetails.Login, serverDetails.Password);
                        }
                        else
                        {
                            // Connect using Integrated Security
                            bl.OpenSQLConnection(serverDetails.SQLInstance, serverDetails.Database);
                        }
                        this.Text = lw.GetLocalString("SQL Server") + ":" + serverDetails.SQLInstance
                                    + ", " + lw.GetLocalString("Database") + ":" + serverDetails.Database + ", " + lw.GetLocalString("Current logins");
                    }
                }
            }

            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            // Runs through bl after the loops; if no entry matched, no OpenSQLConnection call came
            // before this query.
            dataSet = bl.GetDatabaseRecords("Select * from sys.procedures order by create_Date desc");
            dataTable = dataSet.Tables[0];

            foreach (DataRow dataRow in dataTable.Rows)
            {
                lstStoredProcedures.Items.Add(new ListViewItem(new string[] {
                    dataRow["name"].ToString(),
                    dataRow["object_id"].ToString(),
                    dataRow["principal_id"].ToString(),
                    dataRow["schema_id"].ToString(),
                    dataRow["parent_object_id"].ToString(),
                    dataRow["type"].ToString(),
                    dataRow["type_desc"].ToString(),
                    dataRow["create_date"].ToString(),
                    dataRow["modify_date"].ToString(),
                    dataRow["is_ms_shipped"].ToString(),
                }));
            }

        }
        private void showProcedureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens one screen per selected row, and none when nothing is selected. Text is the
            // row's first column, the procedure name.
            for (int i = 0; i < lstStoredProcedures.SelectedItems.Count; i++)
            {
                UserSQLStoredProcedures userStoredProcedures = new UserSQLStoredProcedures();
                userStoredProcedures.StoredProcedure = lstStoredProcedures.SelectedItems[i].Text.ToString();

                CompareTextScreen procedureDetails = new CompareTextScreen(mainForm, userStoredProcedures.StoredProcedure);
                procedureDetails.MdiParent = mainForm;
                procedureDetails.Show();
            }
        }
    }
}
