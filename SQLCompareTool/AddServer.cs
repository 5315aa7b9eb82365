/*
 * A dialog that probes a SQL Server instance with the entered login and, only if a connection
 * opens, stores the fields as a new entry in SQLCompare.Instance.sqlServers. The Add button passes
 * the fields to TryAddServer, which also refreshes the Servers list and writes the list file. The
 * dialog closes only on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// Adds a server to the list once a connection to it succeeds. AuthenticationType 0 is a
    /// Windows login and 1 a SQL login.
    /// </summary>
    public class AddServer : Form
    {
        private Servers servers;
        private LocalWords lw = new LocalWords();
        private TextBox txtInstance;
        private TextBox txtDatabase;
        private ComboBox cboAuthentication;
        private TextBox txtLogin;
        private TextBox txtPassword;
        private Label lblStatus;
        private Button btnAdd;

        public AddServer(Servers serversFrom)
        {
            servers = serversFrom;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            string[] labels = { "Server Instance", "Database", "Authentication", "Login", "Password" };
            for (int i = 0; i < labels.Length; i++)
            {
                this.Controls.Add(new Label { Text = lw.GetLocalString(labels[i]), Location = new Point(12, 15 + i * 30), Size = new Size(110, 20) });
            }
            this.txtInstance = new TextBox { Location = new Point(130, 12), Size = new Size(220, 20) };
            this.txtDatabase = new TextBox { Location = new Point(130, 42), Size = new Size(220, 20) };
            this.cboAuthentication = new ComboBox { Location = new Point(130, 72), Size = new Size(220, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboAuthentication.Items.AddRange(new object[] { lw.GetLocalString("Windows Authentication"), lw.GetLocalString("SQL Server Authentication") });
            this.cboAuthentication.SelectedIndex = 0;
            this.txtLogin = new TextBox { Location = new Point(130, 102), Size = new Size(220, 20) };
            this.txtPassword = new TextBox { Location = new Point(130, 132), Size = new Size(220, 20), UseSystemPasswordChar = true };
            this.lblStatus = new Label { Location = new Point(12, 165), Size = new Size(338, 20), ForeColor = Color.Red };
            this.btnAdd = new Button { Text = lw.GetLocalString("Add"), Location = new Point(275, 190), Size = new Size(75, 23) };
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.Controls.AddRange(new Control[] { txtInstance, txtDatabase, cboAuthentication, txtLogin, txtPassword, lblStatus, btnAdd });
            this.AcceptButton = this.btnAdd;
            this.ClientSize = new Size(364, 225);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = lw.GetLocalString("Add Server");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The combo's index is used directly as the authentication type, since its items are
            // listed Windows first (0) and SQL Server second (1).
            if (TryAddServer(txtInstance.Text, txtDatabase.Text, cboAuthentication.SelectedIndex, txtLogin.Text, txtPassword.Text))
            {
                Close();
            }
        }

        /// <summary>
        /// Tries the connection and, when it answers, adds the server, refreshes the list and saves
        /// it. A failed connection adds nothing and says so on the dialog.
        /// </summary>
        public bool TryAddServer(string instance, string database, int authenticationType, string login, string password)
        {
            BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
            // The probe opens the instance alone, without the database, and is closed at once;
            // only whether it opened is kept.
            bool connected = authenticationType == 0 ? bl.OpenSQLConnection(instance) : bl.OpenSQLConnection(instance, login, password);
            bl.CloseConnection();
            if (!connected)
            {
                lblStatus.Text = lw.GetLocalString("Could not connect to") + " " + instance;
                return false;
            }
            SQLServers server = new SQLServers();
            server.SQLInstance = instance;
            server.Database = database;
            server.AuthenticationType = authenticationType;
            server.Login = login;
            server.Password = password;
            // The entry is added before RefreshSQLServersList and SaveServers run, so both of them
            // see it.
            SQLCompare.Instance.sqlServers.Add(server);
            servers.RefreshSQLServersList();
            MainForm.SaveServers();
            return true;
        }
    }
}
