using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// Lists the rows of one administration query on one selected server. The query follows the
    /// Query value Servers.cs sets on the entry.
    /// </summary>
    public class ShowTables : Form
    {
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        LocalWords lw = new LocalWords();
        private MainForm mainForm;
        private ListView lstResults;

        /// <summary>
        /// The SQL Server catalog view or system procedure each Query value stands for. Tables and
        /// StoredProcedures give the object name first, which ShowDependencyGraph reads.
        /// </summary>
        public static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "Assemblies", "SELECT * FROM sys.assemblies" },
            { "Configurations", "SELECT * FROM sys.configurations" },
            { "Database", "SELECT * FROM sys.databases" },
            { "DatabaseFiles", "SELECT name, filename, size, maxsize, growth FROM sys.sysfiles" },
            { "DatabasePrinciples", "SELECT * FROM sys.database_principals" },
            { "DatabaseLogins", "SELECT * FROM sys.server_principals" },
            { "StoredProcedures", "SELECT name, object_id, type_desc, create_date, modify_date FROM sys.procedures ORDER BY name" },
            { "Sessions", "SELECT * FROM sys.dm_exec_sessions" },
            { "ServerInfo", "EXEC xp_msver" },
            { "SystemInfo", "SELECT * FROM sys.dm_os_sys_info" },
            { "SystemMemory", "SELECT * FROM sys.dm_os_sys_memory" },
            { "SystemProcesses", "SELECT * FROM sys.sysprocesses" },
            { "Tables", "SELECT name, object_id, create_date, modify_date, max_column_id_used FROM sys.tables ORDER BY name" },
            { "Spy", "SELECT s.session_id, s.login_name, c.client_net_address, s.status, s.last_request_start_time, t.text FROM sys.dm_exec_sessions s INNER JOIN sys.dm_exec_connections c ON c.session_id = s.session_id CROSS APPLY sys.dm_exec_sql_text(c.most_recent_sql_handle) t" },
            { "ActiveSessions", "SELECT session_id, login_name, host_name, login_time, total_elapsed_time, last_request_start_time, last_request_end_time FROM sys.dm_exec_sessions ORDER BY total_elapsed_time DESC" },
            { "TransLocks", "SELECT * FROM sys.dm_tran_locks" },
        };

        public ShowTables(MainForm mainFormFrom, int pos)
        {
            mainForm = mainFormFrom;
            this.lstResults = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            this.Controls.Add(this.lstResults);
            this.ClientSize = new Size(900, 500);

            UserSQLServers server = SQLCompare.Instance.userSQLServers[pos];
            // AuthenticationType 0 is a Windows login, 1 a SQL login with the stored credentials.
            if (server.AuthenticationType == 0)
            {
                bl.OpenSQLConnection(server.SQLInstance, server.Database);
            }
            else
            {
                bl.OpenSQLConnection(server.SQLInstance, server.Database, server.Login, server.Password);
            }
            this.Text = lw.GetLocalString("SQL Server") + ":" + server.SQLInstance + ", " + lw.GetLocalString("Database") + ":" + server.Database + ", " + lw.GetLocalString(server.Query);

            AddRecords(lstResults, bl.GetDatabaseRecords(Queries[server.Query]).Tables[0], 120);
            bl.CloseConnection();
        }

        /// <summary>
        /// Adds a row to the list for each record, and the table's columns as headers when the list
        /// has none yet.
        /// </summary>
        public static void AddRecords(ListView list, DataTable dataTable, int columnWidth)
        {
            LocalWords lw = new LocalWords();
            if (list.Columns.Count == 0)
            {
                foreach (DataColumn column in dataTable.Columns)
                {
                    list.Columns.Add(lw.GetLocalString(column.ColumnName), columnWidth);
                }
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                list.Items.Add(new ListViewItem(dataRow.ItemArray.Select(value => value.ToString()).ToArray()));
            }
        }

        /// <summary>
        /// Opens the diagram of the objects that depend on the selected row's object.
        /// </summary>
        public void ShowDependencyGraph()
        {
            if (lstResults.SelectedItems.Count == 0)
                return;
            DrawDependencies drawDependencies = new DrawDependencies(lstResults.SelectedItems[0].Text, mainForm, 0);
            drawDependencies.MdiParent = mainForm;
            drawDependencies.Show();
        }
    }
}
