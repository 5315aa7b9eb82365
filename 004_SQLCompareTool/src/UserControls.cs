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

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            SetLayer();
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
        private Label lblName;
        private Label lblType;

        public DependencyBox()
        {
            this.lblName = new Label { Location = new Point(2, 2), Size = new Size(146, 16), Font = new Font("Arial", 8, FontStyle.Bold) };
            this.lblType = new Label { Location = new Point(2, 19), Size = new Size(146, 16), Font = new Font("Arial", 8) };
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblType);
            this.Size = new Size(150, 38);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.LightYellow;
            this.ContextMenuStrip = new ContextMenuStrip();
            this.ContextMenuStrip.Items.Add(lw.GetLocalString("Dependencies"), null, (s, e) => OnStatusUpdated());
            this.ContextMenuStrip.Items.Add(lw.GetLocalString("Table Info"), null, (s, e) => OnTableInfoRequested());
            foreach (Control control in new Control[] { this, lblName, lblType })
            {
                control.MouseClick += (s, e) => { if (e.Button == MouseButtons.Left) OnStatusUpdated(); };
            }
        }

        public void updateDependency(string name, string parentName, string type)
        {
            _name = name;
            _parentName = parentName;
            lblName.Text = name;
            lblType.Text = type;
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
            this.ContextMenuStrip = LayerMenu();
            this.txtNote.ContextMenuStrip = this.ContextMenuStrip;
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
