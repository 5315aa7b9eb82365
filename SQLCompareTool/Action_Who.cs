/*
 * Lists sp_who's rows for the entries in SQLCompare.Instance.userSQLServers in one detail list,
 * connecting to each entry in turn with a Windows or SQL login and closing the connection once all
 * are read.
 */
using System.Drawing;
using System.Windows.Forms;
using SQLCompareTool;

namespace Action
{
    /// <summary>
    /// Current logins: who is connected to the selected server, from sp_who.
    /// </summary>
    public class Action_Who : Form
    {
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        LocalWords lw = new LocalWords();
        private ListView lstLogins;

        public Action_Who()
        {
            this.lstLogins = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.Controls.Add(this.lstLogins);
            this.ClientSize = new Size(800, 400);

            // Servers fills userSQLServers with the row this view is opened for.
            foreach (UserSQLServers server in SQLCompare.Instance.userSQLServers)
            {
                // Only one connection is open at a time: any earlier one is closed before the next
                // entry's connection opens.
                bl.CloseConnection();
                if (server.AuthenticationType == 0)
                {
                    bl.OpenSQLConnection(server.SQLInstance, server.Database);
                }
                else
                {
                    bl.OpenSQLConnection(server.SQLInstance, server.Database, server.Login, server.Password);
                }
                this.Text = lw.GetLocalString("SQL Server") + ":" + server.SQLInstance + ", " + lw.GetLocalString("Database") + ":" + server.Database + ", " + lw.GetLocalString("Current logins");
                // AddRecords adds headers only to an empty list, so rows of later entries land
                // under the first result's columns, while the title keeps the last entry.
                ShowTables.AddRecords(lstLogins, bl.GetDatabaseRecords("sp_who").Tables[0], 100);
            }
            bl.CloseConnection();
        }
    }
}
