using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SQLCompareTool;

namespace UserControls
{
    /// <summary>
    /// A control of the dependency diagram with a layer: a higher _layerCurrent stands in front.
    /// _FrontOrBack and LayerUpdated carry a user's bring-to-front (1) or send-to-back (0).
    /// </summary>
    public class DependencyLayer : UserControl
    {
        public int _layerCurrent;
        public bool _layerUpdated;
        public int _FrontOrBack;
        public event EventHandler LayerUpdated;
        protected LocalWords lw = new LocalWords();

        /// <summary>
        /// Restacks the layered controls of the parent by their layers, keeping the order of equal
        /// layers.
        /// </summary>
        public void SetLayer()
        {
            if (Parent == null)
                return;
            List<DependencyLayer> layered = Parent.Controls.OfType<DependencyLayer>().OrderByDescending(c => c._layerCurrent).ToList();
            for (int i = 0; i < layered.Count; i++)
            {
                Parent.Controls.SetChildIndex(layered[i], i);
            }
        }

        private Control paintedParent;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (paintedParent != null)
                paintedParent.Paint -= Parent_Paint;
            paintedParent = Parent;
            if (Parent != null)
                Parent.Paint += Parent_Paint;
            SetLayer();
        }

        /// <summary>
        /// The parent's first layered control paints them all in the order of the parent's
        /// Controls, each over the ones before it, as DrawToBitmap stacks child controls: the
        /// export's FixFrontToBackExport orders them for that.
        /// </summary>
        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            List<DependencyLayer> layered = paintedParent.Controls.OfType<DependencyLayer>().ToList();
            if (layered[0] == this)
                layered.ForEach(control => control.PaintOnParent(e.Graphics));
        }

        /// <summary>
        /// Draws the control onto its parent's surface as well, so that a picture of the parent
        /// shows it: Mono's DrawToBitmap leaves child controls out.
        /// </summary>
        private void PaintOnParent(Graphics graphics)
        {
            if (Width == 0 || Height == 0)
                return;
            using (Bitmap image = new Bitmap(Width, Height))
            {
                DrawToBitmap(image, new Rectangle(0, 0, Width, Height));
                graphics.DrawImage(image, Location);
            }
        }

        /// <summary>The bring-to-front and send-to-back menu of memos and table panels.</summary>
        protected ContextMenuStrip LayerMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(lw.GetLocalString("Bring to front"), null, (s, e) => ChangeLayer(1));
            menu.Items.Add(lw.GetLocalString("Send to back"), null, (s, e) => ChangeLayer(0));
            return menu;
        }

        private void ChangeLayer(int frontOrBack)
        {
            _FrontOrBack = frontOrBack;
            if (LayerUpdated != null)
                LayerUpdated(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A box with an object's name and type. A click asks to drill into the object
    /// (StatusUpdated); its menu also offers the object's columns (TableInfoRequested).
    /// </summary>
    public class DependencyBox : DependencyLayer
    {
        public string _name;
        public string _parentName;
        public bool _MainParent;
        public int ChildID;
        public int _lineX;
        public int _lineY;
        public int _parentPointA;
        public int _parentPointB;
        public event EventHandler StatusUpdated;
        public event EventHandler TableInfoRequested;
        private string type;

        public DependencyBox()
        {
            this.Size = new Size(150, 38);
            this.BackColor = Color.LightYellow;
            this.ContextMenuStrip = new ContextMenuStrip();
            this.ContextMenuStrip.Items.Add(lw.GetLocalString("Dependencies"), null, (s, e) => OnStatusUpdated());
            this.ContextMenuStrip.Items.Add(lw.GetLocalString("Table Info"), null, (s, e) => OnTableInfoRequested());
            this.MouseClick += (s, e) => { if (e.Button == MouseButtons.Left) OnStatusUpdated(); };
        }

        /// <summary>The name and type are drawn here, so the box's own picture holds them.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
            using (Font bold = new Font("Arial", 8, FontStyle.Bold))
            using (Font font = new Font("Arial", 8))
            {
                e.Graphics.DrawString(_name, bold, Brushes.Black, 3, 3);
                e.Graphics.DrawString(type, font, Brushes.Black, 3, 20);
            }
        }

        public void updateDependency(string name, string parentName, string type)
        {
            _name = name;
            _parentName = parentName;
            this.type = type;
            Invalidate();
        }

        public void ChangeParentColor()
        {
            BackColor = Color.DarkOrange;
        }

        private void OnStatusUpdated()
        {
            if (StatusUpdated != null)
                StatusUpdated(this, EventArgs.Empty);
        }

        private void OnTableInfoRequested()
        {
            if (TableInfoRequested != null)
                TableInfoRequested(this, EventArgs.Empty);
        }
    }

    /// <summary>A memo a user types into.</summary>
    public class DependencyNote : DependencyLayer
    {
        public int _NoteID;
        private TextBox txtNote;

        public DependencyNote()
        {
            this.txtNote = new TextBox { Multiline = true, Dock = DockStyle.Fill, BackColor = Color.LightGoldenrodYellow };
            this.Controls.Add(this.txtNote);
            this.Size = new Size(160, 90);
            this.Location = new Point(40, 120);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = this.txtNote.BackColor;
            this.ContextMenuStrip = LayerMenu();
            this.txtNote.ContextMenuStrip = this.ContextMenuStrip;
        }

        /// <summary>The text is drawn here as well, so the memo's own picture holds it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(txtNote.Text, txtNote.Font, Brushes.Black, ClientRectangle);
        }
    }

    /// <summary>A table's columns (name, type, length, primary key, row count) under its name.</summary>
    public class DependencyTableInfo : DependencyLayer
    {
        private Label lblName;
        private ListView lstColumns;

        public DependencyTableInfo()
        {
            this.lblName = new Label { Dock = DockStyle.Top, Height = 18, Font = new Font("Arial", 8, FontStyle.Bold), BackColor = Color.LightSteelBlue };
            this.lstColumns = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.Controls.Add(this.lstColumns);
            this.Controls.Add(this.lblName);
            this.Size = new Size(380, 150);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ContextMenuStrip = LayerMenu();
            this.lstColumns.ContextMenuStrip = this.ContextMenuStrip;
        }

        /// <summary>
        /// The name, the column titles and the rows are drawn here as well, so the panel's own
        /// picture holds them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, lblName.Bounds);
            e.Graphics.DrawString(lblName.Text, lblName.Font, Brushes.Black, lblName.Location);
            e.Graphics.FillRectangle(Brushes.White, lstColumns.Bounds);
            List<string[]> rows = lstColumns.Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToList();
            rows.Insert(0, lstColumns.Columns.Cast<ColumnHeader>().Select(column => column.Text).ToArray());
            for (int r = 0; r < rows.Count; r++)
            {
                int x = lstColumns.Left;
                for (int c = 0; c < rows[r].Length; c++)
                {
                    e.Graphics.DrawString(rows[r][c], Font, Brushes.Black, new RectangleF(x + 2, lstColumns.Top + 2 + r * 17, lstColumns.Columns[c].Width - 4, Font.Height));
                    x += lstColumns.Columns[c].Width;
                }
            }
        }

        public void SetTableInfo(DataTable table, string name)
        {
            lblName.Text = name;
            lstColumns.Clear();
            foreach (DataColumn column in table.Columns)
            {
                lstColumns.Columns.Add(lw.GetLocalString(column.ColumnName.Replace("_", " ")), 72);
            }
            foreach (DataRow row in table.Rows)
            {
                lstColumns.Items.Add(new ListViewItem(row.ItemArray.Select(value => value.ToString()).ToArray()));
            }
        }
    }
}
