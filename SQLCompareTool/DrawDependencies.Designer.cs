namespace SQLCompareTool
{
    partial class DrawDependencies
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawDependencies));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripBarGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripCircleGraph = new System.Windows.Forms.ToolStripButton();
            this.toolStripExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripAddMemo = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1339, 941);
            this.panel1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripZoomIn,
            this.toolStripZoomOut,
            this.toolStripBarGraph,
            this.toolStripCircleGraph,
            this.toolStripExport,
            this.toolStripAddMemo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1349, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripZoomIn
            // 
            this.toolStripZoomIn.AutoSize = false;
            this.toolStripZoomIn.Image = global::SQLCompareTool.Properties.Resources.zoomin;
            this.toolStripZoomIn.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripZoomIn.Name = "toolStripZoomIn";
            this.toolStripZoomIn.Size = new System.Drawing.Size(111, 22);
            this.toolStripZoomIn.Text = "Zoom In";
            this.toolStripZoomIn.Click += new System.EventHandler(this.toolStripZoomIn_Click);
            // 
            // toolStripZoomOut
            // 
            this.toolStripZoomOut.AutoSize = false;
            this.toolStripZoomOut.Image = global::SQLCompareTool.Properties.Resources.zoomout;
            this.toolStripZoomOut.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripZoomOut.Name = "toolStripZoomOut";
            this.toolStripZoomOut.Size = new System.Drawing.Size(111, 22);
            this.toolStripZoomOut.Text = "Zoom Out";
            this.toolStripZoomOut.Click += new System.EventHandler(this.toolStripZoomOut_Click);
            // 
            // toolStripBarGraph
            // 
            this.toolStripBarGraph.AutoSize = false;
            this.toolStripBarGraph.Image = global::SQLCompareTool.Properties.Resources.Table;
            this.toolStripBarGraph.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripBarGraph.Name = "toolStripBarGraph";
            this.toolStripBarGraph.Size = new System.Drawing.Size(111, 22);
            this.toolStripBarGraph.Text = "BarGraph";
            this.toolStripBarGraph.Click += new System.EventHandler(this.toolStripBarGraph_Click);
            // 
            // toolStripCircleGraph
            // 
            this.toolStripCircleGraph.AutoSize = false;
            this.toolStripCircleGraph.Image = global::SQLCompareTool.Properties.Resources.Table;
            this.toolStripCircleGraph.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripCircleGraph.Name = "toolStripCircleGraph";
            this.toolStripCircleGraph.Size = new System.Drawing.Size(111, 22);
            this.toolStripCircleGraph.Text = "Circle Graph";
            this.toolStripCircleGraph.Click += new System.EventHandler(this.toolStripCircleGraph_Click);
            // 
            // toolStripExport
            // 
            this.toolStripExport.AutoSize = false;
            this.toolStripExport.Image = global::SQLCompareTool.Properties.Resources.SAVE;
            this.toolStripExport.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripExport.Name = "toolStripExport";
            this.toolStripExport.Size = new System.Drawing.Size(111, 22);
            this.toolStripExport.Text = "Export Image";
            this.toolStripExport.Click += new System.EventHandler(this.toolStripExport_Click);
            // 
            // toolStripAddMemo
            // 
            this.toolStripAddMemo.Image = global::SQLCompareTool.Properties.Resources.memo;
            this.toolStripAddMemo.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripAddMemo.Name = "toolStripAddMemo";
            this.toolStripAddMemo.Size = new System.Drawing.Size(77, 22);
            this.toolStripAddMemo.Text = "Add Memo";
            this.toolStripAddMemo.Click += new System.EventHandler(this.toolStripAddMemo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1349, 919);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton7.Text = "toolStripButton7";
            // 
            // DrawDependencies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1340, 942);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(3000, 3000);
            this.Name = "DrawDependencies";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dependencies";
            this.ResizeBegin += new System.EventHandler(this.DrawDependencies_ResizeBegin);
            this.Resize += new System.EventHandler(this.DrawDependencies_Resize);
            this.ResizeEnd += new System.EventHandler(this.DrawDependencies_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripZoomOut;
        private System.Windows.Forms.ToolStripButton toolStripBarGraph;
        private System.Windows.Forms.ToolStripButton toolStripCircleGraph;
        private System.Windows.Forms.ToolStripButton toolStripExport;
        private System.Windows.Forms.ToolStripButton toolStripAddMemo;
        private System.Windows.Forms.ToolStripButton toolStripButton7;



    }
}
