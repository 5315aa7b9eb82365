/*
 * Offers four comparison modes as radio buttons. On Compare, it writes the chosen mode into the
 * Query of every entry in SQLCompare.Instance.userSQLServers and then opens a CompareTableResults
 * window as an MDI child of the main form. Because the results window reads the mode from the
 * entries, the mode has to be set before that window is constructed. The options window then
 * closes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// Chooses what the selected servers are compared on and opens the results window.
    /// </summary>
    public class CompareOptions : Form
    {
        private MainForm mainForm;
        private LocalWords lw = new LocalWords();
        private RadioButton rdoTables;
        private RadioButton rdoStoredProcedures;
        private RadioButton rdoViews;
        private RadioButton rdoDatabaseFiles;
        private Button btnCompare;

        public CompareOptions(MainForm mainFormFrom)
        {
            mainForm = mainFormFrom;
            // Tables starts checked, so one of the four buttons is always selected and Compare
            // always has a mode.
            this.rdoTables = new RadioButton { Text = lw.GetLocalString("Tables"), Location = new Point(20, 15), Size = new Size(200, 22), Checked = true };
            this.rdoStoredProcedures = new RadioButton { Text = lw.GetLocalString("Stored Procedures"), Location = new Point(20, 40), Size = new Size(200, 22) };
            this.rdoViews = new RadioButton { Text = lw.GetLocalString("Views"), Location = new Point(20, 65), Size = new Size(200, 22) };
            this.rdoDatabaseFiles = new RadioButton { Text = lw.GetLocalString("Database Files"), Location = new Point(20, 90), Size = new Size(200, 22) };
            this.btnCompare = new Button { Text = lw.GetLocalString("Compare"), Location = new Point(145, 125), Size = new Size(75, 23) };
            this.btnCompare.Click += new EventHandler(this.btnCompare_Click);
            this.Controls.AddRange(new Control[] { rdoTables, rdoStoredProcedures, rdoViews, rdoDatabaseFiles, btnCompare });
            this.ClientSize = new Size(240, 160);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = lw.GetLocalString("Compare Options");
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            // The first checked button wins, and when none of the first three is checked, the mode
            // falls through to DatabaseFiles.
            Compare(rdoTables.Checked ? "Table" : rdoStoredProcedures.Checked ? "StoredProcedure" : rdoViews.Checked ? "Views" : "DatabaseFiles");
        }

        /// <summary>
        /// Sets the mode on every selected server, which is where CompareTableResults reads it.
        /// </summary>
        public CompareTableResults Compare(string query)
        {
            foreach (UserSQLServers server in SQLCompare.Instance.userSQLServers)
            {
                server.Query = query;
            }
            CompareTableResults results = new CompareTableResults(mainForm);
            results.MdiParent = mainForm;
            results.Show();
            // Closing after Show leaves the results window open, since it is a child of the main
            // form and not of this one; it is returned so a caller can reach it.
            Close();
            return results;
        }
    }
}
