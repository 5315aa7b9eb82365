/*
 * A small wait box that shows two lines set by the caller and the time elapsed since StartTimer,
 * refreshed once a second by a Windows Forms timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// Shown during long queries: a main line, a child line and the time since StartTimer.
    /// StopTimer hides the box, so callers show it again for the next step.
    /// </summary>
    public class ProgressBox : Form
    {
        private Label lblMain;
        private Label lblChild;
        private Label lblTime;
        private Timer timer1;
        private DateTime started = DateTime.Now;
        private LocalWords lw = new LocalWords();

        public ProgressBox()
        {
            InitializeComponent();
            Text = lw.GetLocalString("Please wait");
        }

        private void InitializeComponent()
        {
            this.lblMain = new Label();
            this.lblChild = new Label();
            this.lblTime = new Label();
            this.timer1 = new Timer();
            this.lblMain.Location = new Point(12, 12);
            this.lblMain.Size = new Size(360, 20);
            this.lblMain.Font = new Font("Arial", 9, FontStyle.Bold);
            this.lblChild.Location = new Point(12, 36);
            this.lblChild.Size = new Size(360, 20);
            this.lblTime.Location = new Point(12, 60);
            this.lblTime.Size = new Size(360, 20);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.ClientSize = new Size(384, 90);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.lblChild);
            this.Controls.Add(this.lblTime);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
        }

        public void StartTimer()
        {
            started = DateTime.Now;
            timer1.Start();
            // Calling the tick handler directly shows 00:00:00 at once instead of after the first
            // 1000 ms interval.
            timer1_Tick(this, null);
        }

        public void StopTimer()
        {
            timer1.Stop();
            Hide();
        }

        public void SetMainText(string text)
        {
            lblMain.Text = text;
        }

        public void SetChildText(string text)
        {
            lblChild.Text = text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The hh field holds only the hours part, so whole days drop out: 25 hours shows as
            // 01:00:00.
            lblTime.Text = lw.GetLocalString("Elapsed") + ": " + (DateTime.Now - started).ToString(@"hh\:mm\:ss");
        }
    }
}
