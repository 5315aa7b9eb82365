using System.Drawing;
using System.Windows.Forms;

namespace SQLCompareTool
{
    /// <summary>
    /// Shows a generated script in a read-only text box, so it can be read and copied.
    /// </summary>
    public class ShowTextResults : Form
    {
        private TextBox txtResults;
        private LocalWords lw = new LocalWords();

        public ShowTextResults(MainForm mainFormFrom, string text)
        {
            this.txtResults = new TextBox();
            this.txtResults.Multiline = true;
            this.txtResults.ReadOnly = true;
            this.txtResults.ScrollBars = ScrollBars.Both;
            this.txtResults.WordWrap = false;
            this.txtResults.Dock = DockStyle.Fill;
            this.txtResults.Font = new Font(FontFamily.GenericMonospace, 9);
            this.txtResults.Text = text;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.txtResults);
            this.Text = lw.GetLocalString("Script");
        }
    }
}
