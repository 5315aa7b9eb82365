namespace SQLCompareTool
{
    partial class ShowStoredProcedures
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstStoredProcedures = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstStoredProcedures
            // 
            this.lstStoredProcedures.ContextMenuStrip = this.contextMenuStrip1;
            this.lstStoredProcedures.Location = new System.Drawing.Point(4, 2);
            this.lstStoredProcedures.Name = "lstStoredProcedures";
            this.lstStoredProcedures.Size = new System.Drawing.Size(1017, 597);
            this.lstStoredProcedures.TabIndex = 0;
            this.lstStoredProcedures.UseCompatibleStateImageBehavior = false;
            this.lstStoredProcedures.View = System.Windows.Forms.View.Details;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showProcedureToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            // 
            // showProcedureToolStripMenuItem
            // 
            this.showProcedureToolStripMenuItem.Name = "showProcedureToolStripMenuItem";
            this.showProcedureToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.showProcedureToolStripMenuItem.Text = "Show Procedure";
            this.showProcedureToolStripMenuItem.Click += new System.EventHandler(this.showProcedureToolStripMenuItem_Click);
            // 
            // ShowStoredProcedures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 611);
            this.Controls.Add(this.lstStoredProcedures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShowStoredProcedures";
            this.Text = "SQL Stored Procedure";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstStoredProcedures;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem showProcedureToolStripMenuItem;
    }
}
