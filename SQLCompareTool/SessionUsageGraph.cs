/*
 * The constructor reads every session of the connected server with its client address and elapsed
 * time, keeps them in graphCollection, and closes the connection before anything is drawn. The
 * Paint handler then draws a bar chart from that list alone, scaling each bar to the longest
 * session. Resize repaints the window, so the layout follows the window size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;

namespace SQLCompareTool
{
    /// <summary>
    /// The performance view: the server's sessions with their elapsed time, drawn as bars with
    /// GDI+ (Mono has no working Chart control).
    /// </summary>
    public class SessionUsageGraph : Form
    {
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        LocalWords lw = new LocalWords();
        public GraphCollection graphCollection = new GraphCollection();

        public SessionUsageGraph(MainForm mainFormFrom, int graphType, UserSQLServers server)
        {
            this.ClientSize = new Size(800, 450);
            this.BackColor = Color.White;
            // Double buffering keeps the chart from flickering as it is redrawn on each resize.
            this.DoubleBuffered = true;
            this.Paint += new PaintEventHandler(this.SessionUsageGraph_Paint);
            this.Resize += (s, e) => Invalidate();

            if (server.AuthenticationType == 0)
            {
                bl.OpenSQLConnection(server.SQLInstance, server.Database);
            }
            else
            {
                bl.OpenSQLConnection(server.SQLInstance, server.Database, server.Login, server.Password);
            }
            this.Text = lw.GetLocalString("SQL Server") + ":" + server.SQLInstance + ", " + lw.GetLocalString("Database") + ":" + server.Database + ", " + lw.GetLocalString("Performance");

            graphCollection._UsageGraph = new List<UsageGraph>();
            // total_elapsed_time is in milliseconds and both divisions are integer, so 125000 ms
            // gives 2 minutes and 125 seconds.
            DataTable dataTable = bl.GetDatabaseRecords("SELECT c.client_net_address, s.total_elapsed_time / 60000 AS total_elapsed_minutes, s.total_elapsed_time / 1000 AS total_elapsed_seconds FROM sys.dm_exec_sessions s INNER JOIN sys.dm_exec_connections c ON c.session_id = s.session_id").Tables[0];
            foreach (DataRow dataRow in dataTable.Rows)
            {
                UsageGraph usage = new UsageGraph();
                usage.client_net_address = dataRow["client_net_address"].ToString();
                usage.total_elapsed_minutes = Convert.ToInt32(dataRow["total_elapsed_minutes"]);
                usage.total_elapsed_seconds = Convert.ToInt32(dataRow["total_elapsed_seconds"]);
                graphCollection._UsageGraph.Add(usage);
            }
            bl.CloseConnection();
        }

        /// <summary>
        /// One bar per session, its height the session's elapsed seconds against the longest.
        /// </summary>
        private void SessionUsageGraph_Paint(object sender, PaintEventArgs e)
        {
            // With the default 800 by 450 client area, the x axis sits at y = 390 and bars may
            // grow 350 px, up to y = 40 where the y axis ends.
            int left = 60, bottom = ClientSize.Height - 60, height = bottom - 40;
            // Count and longest are kept at least 1 so the divisions below never divide by zero,
            // even with no sessions; DefaultIfEmpty lets Max run on an empty list.
            int count = Math.Max(1, graphCollection._UsageGraph.Count);
            // Each session gets an equal slot of at least 10 px: 8 sessions in an 800 px window
            // give (800 - 60 - 20) / 8 = 90 px.
            int width = Math.Max(10, (ClientSize.Width - left - 20) / count);
            int longest = Math.Max(1, graphCollection._UsageGraph.Select(u => u.total_elapsed_seconds).DefaultIfEmpty(0).Max());
            using (Font font = new Font("Arial", 8))
            using (Font title = new Font("Arial", 10, FontStyle.Bold))
            {
                e.Graphics.DrawString(lw.GetLocalString("Elapsed seconds per session"), title, Brushes.Gray, left, 10);
                e.Graphics.DrawLine(Pens.Black, left, bottom, ClientSize.Width - 20, bottom);
                e.Graphics.DrawLine(Pens.Black, left, bottom, left, 40);
                e.Graphics.DrawString(longest.ToString(), font, Brushes.Black, 5, 40);
                for (int i = 0; i < graphCollection._UsageGraph.Count; i++)
                {
                    UsageGraph usage = graphCollection._UsageGraph[i];
                    // A session of 60 s against a longest of 120 s gets 60 * 350 / 120 = 175 px;
                    // the 1 px minimum keeps zero-second sessions visible.
                    int bar = Math.Max(1, usage.total_elapsed_seconds * height / longest);
                    // The bar is inset 4 px on each side of its slot, which leaves gaps between
                    // neighbouring bars.
                    e.Graphics.FillRectangle(Brushes.SteelBlue, left + i * width + 4, bottom - bar, width - 8, bar);
                    e.Graphics.DrawString(usage.client_net_address, font, Brushes.Black, left + i * width + 4, bottom + 4);
                    e.Graphics.DrawString(usage.total_elapsed_minutes + " min / " + usage.total_elapsed_seconds + " s", font, Brushes.Black, left + i * width + 4, bottom + 20);
                }
            }
        }
    }
}
