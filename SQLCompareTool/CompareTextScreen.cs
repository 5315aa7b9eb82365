/*
 * Shows one stored procedure's text from two configured SQL Server connections side by side and
 * marks the lines that differ. The constructor first runs GetResults, which walks the server list
 * of SQLCompare.Instance and fetches the text with sp_helptext. The first server that loads fills
 * the left box and any later one fills the right. It then forces both box handles into being and
 * calls CompareRichTextBoxs, which colours each line pair red or black by exact match. The scroll
 * bar between the boxes sends the same one-line scroll message to both so they move together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BusinessLayer;

namespace SQLCompareTool
{
    public class CompareTextScreen : Form
    {
        /// <summary>
        /// These values go out as the WM_VSCROLL wParam, where Windows reads 1 as a one-line-down
        /// request and 0 as a one-line-up request.
        /// </summary>
        const uint SB_VERT = 0x1;
        const uint ESB_DISABLE_BOTH = 0x3;
        const uint ESB_ENABLE_BOTH = 0x0;
        const int WM_VSCROLL = 0x115;
        const int WM_HSCROLL = 0x114;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.VScrollBar vScrollBar1;

        [DllImport("user32.dll")]
        public static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

        LocalWords lw = new LocalWords();
        SQLCompare sqlCompare;
        string sProcedure = "";
        string title = "";
        ProgressBox newProg = new ProgressBox();
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();

        public CompareTextScreen(MainForm mainFormFrom, string newProcedure)
        {
            InitializeComponent();

            sProcedure = newProcedure;

            // Must run before CompareRichTextBoxs, which can only select and colour lines once
            // both boxes hold their text.
            GetResults(sProcedure);
            // Mono draws RichTextBox colours only when they are set after the handles exist.
            IntPtr leftHandle = richTextBox1.Handle;
            IntPtr rightHandle = richTextBox2.Handle;
            CompareRichTextBoxs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(2, 1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(638, 703);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(664, 1);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(638, 703);
            this.richTextBox2.TabIndex = 1;
            this.richTextBox2.Text = "";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(645, 1);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 703);
            this.vScrollBar1.TabIndex = 2;
            // 
            // CompareTextScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1303, 718);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox1);
            this.Name = "CompareTextScreen";
            this.Text = "CompareTextScreen";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lines are paired by index only, so one inserted line shifts every later pair and turns
        /// them all red.
        /// </summary>
        private void CompareRichTextBoxs()
        {
            // The left box sets the bound. If the right box has fewer lines, reading its missing
            // line throws, the catch swallows it and that left line keeps its default colour.
            // Right lines past the left count are never visited.
            int len = richTextBox1.Lines.Count();
            for (int c = 0; c < len; c++)
            {
                try
                {
                    // Exact, case- and whitespace-sensitive match: "AS" against "AS " turns both
                    // lines red.
                    if (richTextBox1.Lines[c].ToString() != richTextBox2.Lines[c].ToString())
                    {
                        richTextBox1.Select(richTextBox1.GetFirstCharIndexFromLine(c), richTextBox1.Lines[c].ToString().Length);
                        richTextBox1.SelectionColor = Color.Red;

                        richTextBox2.Select(richTextBox2.GetFirstCharIndexFromLine(c), richTextBox2.Lines[c].ToString().Length);
                        richTextBox2.SelectionColor = Color.Red;
                    }
                    else
                    {
                        richTextBox1.Select(richTextBox1.GetFirstCharIndexFromLine(c), richTextBox1.Lines[c].ToString().Length);
                        richTextBox1.SelectionColor = Color.Black;

                        richTextBox2.Select(richTextBox2.GetFirstCharIndexFromLine(c), richTextBox2.Lines[c].ToString().Length);
                        richTextBox2.SelectionColor = Color.Black;
                    }
                }
                catch (System.Exception)
                { }
            }
        }

        int iCount = 0;
        int currentServer = 0;

        /// <summary>
        /// iCount picks the target box and currentServer indexes the list, and both advance as the
        /// loop runs. With three servers where the first has a blank database, the first pass
        /// leaves iCount at 1, the second fills the left box and the third the right; a fourth
        /// would overwrite the right box.
        /// </summary>
        private void GetResults(string sProcedure)
        {
            newProg = new ProgressBox();
            newProg.StartTimer();
            newProg.Show();
            sqlCompare = SQLCompare.Instance;
            iCount = 1;
            foreach (UserSQLServers t in sqlCompare.userSQLServers)
            {
                newProg.SetMainText(sProcedure);
                try
                {
                    // A server with no instance or no database is skipped without using up a box, so
                    // the next server still fills the left box if it comes first.
                    if (sqlCompare.userSQLServers[currentServer].SQLInstance != "" && sqlCompare.userSQLServers[currentServer].Database != "")
                    {
                        // Closes the previous server's connection before the next one is opened on
                        // the same bl object.
                        bl.CloseConnection();

                        // Type 1 passes the stored login and password. Any other value opens the
                        // connection without them.
                        if (sqlCompare.userSQLServers[currentServer].AuthenticationType == 1)
                        {
                            bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database, sqlCompare.userSQLServers[currentServer].Login, sqlCompare.userSQLServers[currentServer].Password);
                        }
                        else
                        {
                            bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database);
                        }

                        // Rewritten for every server that loads, so the window title ends up
                        // naming the last one.
                        this.Text = lw.GetLocalString("SQL Server") + ":" + sqlCompare.userSQLServers[currentServer].SQLInstance + ", " + lw.GetLocalString("Database") + ":" + sqlCompare.userSQLServers[currentServer].Database;
                        
                        DataSet ds = new DataSet();
                        DataTable mytable = new DataTable();
                        StringBuilder strVarData = new StringBuilder();

                        // Doubling single quotes keeps a quote in the name inside the string
                        // literal, and a null name becomes an empty one. A result with no table
                        // makes Tables[0] throw, which the catch handles like a failed connection.
                        ds = bl.GetDatabaseRecords("Exec Sp_Helptext '" + (sProcedure ?? "").Replace("'", "''") + "'");
                        mytable = ds.Tables[0];
                        foreach (DataRow r in mytable.Rows)
                        {
                            // Only the first column of each row is used, and each row is followed
                            // by a line break.
                            strVarData.AppendLine( r[0].ToString());
                            newProg.SetChildText(r[0].ToString());

                        }

                        if (iCount == 1)
                        {
                            richTextBox1.Text = strVarData.ToString();
                        }
                        else
                        {
                            richTextBox2.Text = strVarData.ToString();
                        }
                        iCount += 1;
                    }
                    // The catch advances the index as well, so currentServer stays in step with
                    // the foreach loop on either path.
                    currentServer += 1;
                }
                catch (Exception)
                {
                    // A server that fails keeps its box empty, and the next pass reads the next
                    // server.
                    newProg.StopTimer();
                    currentServer += 1;
                    iCount += 1;
                }
            }
            // Inside the loop a connection is only closed before the next one opens, so the last
            // server's connection is closed here.
            bl.CloseConnection();
            newProg.StopTimer();
        }

        /// <summary>
        /// Sends one line step per event no matter how far the bar moved, so a change of 5 still
        /// scrolls each box by one line.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                // Moving down: value 1 asks each box to scroll one line down.
                if (e.NewValue > e.OldValue)
                {
                    SendMessage(richTextBox1.Handle, WM_VSCROLL, (UIntPtr)SB_VERT, (IntPtr)0);
                    SendMessage(richTextBox2.Handle, WM_VSCROLL, (UIntPtr)SB_VERT, (IntPtr)0);
                }
                else
                {
                    // Moving up: value 0 is the one-line-up request.
                    SendMessage(richTextBox1.Handle, WM_VSCROLL, (UIntPtr)ESB_ENABLE_BOTH, (IntPtr)0);
                    SendMessage(richTextBox2.Handle, WM_VSCROLL, (UIntPtr)ESB_ENABLE_BOTH, (IntPtr)0);
                }
            }
        }
    }
}
