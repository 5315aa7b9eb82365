using System.Drawing;
using System.Windows.Forms;
namespace SQLCompareTool
{
    partial class Servers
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
            if(disposing && (components != null))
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.compareSQLServersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentLoginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAssembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showConfigurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDatabasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDatabaseFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDatabasePrincipleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLoginsInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSessionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSessionUsageTimesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showServerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProceduresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSystemInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSystemMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSystemProcessesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTransactionLocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lstServers = new System.Windows.Forms.ListView();
            this.ServerInstance = new System.Windows.Forms.ColumnHeader();
            this.Database = new System.Windows.Forms.ColumnHeader();
            this.removeServerFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compareSQLServersToolStripMenuItem,
            this.currentLoginsToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.spyToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeServerFromListToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(214, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // compareSQLServersToolStripMenuItem
            // 
            this.compareSQLServersToolStripMenuItem.Name = "compareSQLServersToolStripMenuItem";
            this.compareSQLServersToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.compareSQLServersToolStripMenuItem.Text = "Compare Two SQL Servers";
            this.compareSQLServersToolStripMenuItem.Click += new System.EventHandler(compareSQLServersToolStripMenuItem_Click);
            // 
            // currentLoginsToolStripMenuItem
            // 
            this.currentLoginsToolStripMenuItem.Name = "currentLoginsToolStripMenuItem";
            this.currentLoginsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.currentLoginsToolStripMenuItem.Text = "Current Logins";
            this.currentLoginsToolStripMenuItem.Click += new System.EventHandler(this.currentLoginsToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAssembliesToolStripMenuItem,
            this.showConfigurationsToolStripMenuItem,            
            this.showDatabasesToolStripMenuItem,
            this.showDatabaseFilesToolStripMenuItem,
            this.showDatabasePrincipleToolStripMenuItem,
            this.showLoginsInfoToolStripMenuItem,
            this.showSessionsToolStripMenuItem,
            this.showSessionUsageTimesToolStripMenuItem,
            this.showServerInfoToolStripMenuItem,
            this.showProceduresToolStripMenuItem,
            this.showSystemInfoToolStripMenuItem,
            this.showSystemMemoryToolStripMenuItem,
            this.showSystemProcessesToolStripMenuItem,
            this.showTablesToolStripMenuItem,
            this.showTransactionLocksToolStripMenuItem});
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.administrationToolStripMenuItem.Text = "Administration";
            // 
            // showAssembliesToolStripMenuItem
            // 
            this.showAssembliesToolStripMenuItem.Name = "showAssembliesToolStripMenuItem";
            this.showAssembliesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showAssembliesToolStripMenuItem.Text = "Show Assemblies";
            this.showAssembliesToolStripMenuItem.Click += new System.EventHandler(this.showAssembliesToolStripMenuItem_Click);
            // 
            // showConfigurationsToolStripMenuItem
            // 
            this.showConfigurationsToolStripMenuItem.Name = "showConfigurationsToolStripMenuItem";
            this.showConfigurationsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showConfigurationsToolStripMenuItem.Text = "Show Configurations";
            this.showConfigurationsToolStripMenuItem.Click += new System.EventHandler(this.showConfigurationsToolStripMenuItem_Click);
            // 
            // showDatabasesToolStripMenuItem
            // 
            this.showDatabasesToolStripMenuItem.Name = "showDatabasesToolStripMenuItem";
            this.showDatabasesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showDatabasesToolStripMenuItem.Text = "Show Databases";
            this.showDatabasesToolStripMenuItem.Click += new System.EventHandler(this.showDatabasesToolStripMenuItem_Click);
            // 
            // showDatabaseFilesToolStripMenuItem
            // 
            this.showDatabaseFilesToolStripMenuItem.Name = "showDatabaseFilesToolStripMenuItem";
            this.showDatabaseFilesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showDatabaseFilesToolStripMenuItem.Text = "Show Database Files";
            this.showDatabaseFilesToolStripMenuItem.Click += new System.EventHandler(this.showDatabaseFilesToolStripMenuItem_Click);
            // 
            // showDatabasePrincipleToolStripMenuItem
            // 
            this.showDatabasePrincipleToolStripMenuItem.Name = "showDatabasePrincipleToolStripMenuItem";
            this.showDatabasePrincipleToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showDatabasePrincipleToolStripMenuItem.Text = "Show Database Principle";
            this.showDatabasePrincipleToolStripMenuItem.Click += new System.EventHandler(this.showDatabasePrincipleToolStripMenuItem_Click);
            // 
            // showLoginsInfoToolStripMenuItem
            // 
            this.showLoginsInfoToolStripMenuItem.Name = "showLoginsInfoToolStripMenuItem";
            this.showLoginsInfoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showLoginsInfoToolStripMenuItem.Text = "Show Logins Info";
            this.showLoginsInfoToolStripMenuItem.Click += new System.EventHandler(this.showLoginsInfoToolStripMenuItem_Click);
            // 
            // showSessionsToolStripMenuItem
            // 
            this.showSessionsToolStripMenuItem.Name = "showSessionsToolStripMenuItem";
            this.showSessionsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showSessionsToolStripMenuItem.Text = "Show Sessions";
            this.showSessionsToolStripMenuItem.Click += new System.EventHandler(this.showSessionsToolStripMenuItem_Click);
            // 
            // showSessionUsageTimesToolStripMenuItem
            // 
            this.showSessionUsageTimesToolStripMenuItem.Name = "showSessionUsageTimesToolStripMenuItem";
            this.showSessionUsageTimesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showSessionUsageTimesToolStripMenuItem.Text = "Show Session UsageTimes";
            this.showSessionUsageTimesToolStripMenuItem.Click += new System.EventHandler(this.showSessionUsageTimesToolStripMenuItem_Click);
            // 
            // showServerInfoToolStripMenuItem
            // 
            this.showServerInfoToolStripMenuItem.Name = "showServerInfoToolStripMenuItem";
            this.showServerInfoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showServerInfoToolStripMenuItem.Text = "Show Server Info";
            this.showServerInfoToolStripMenuItem.Click += new System.EventHandler(this.showServerInfoToolStripMenuItem_Click);
            // 
            // showProceduresToolStripMenuItem
            // 
            this.showProceduresToolStripMenuItem.Name = "showProceduresToolStripMenuItem";
            this.showProceduresToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showProceduresToolStripMenuItem.Text = "Show Stored Procedures";
            this.showProceduresToolStripMenuItem.Click += new System.EventHandler(this.showProceduresToolStripMenuItem_Click);
            // 
            // showSystemInfoToolStripMenuItem
            // 
            this.showSystemInfoToolStripMenuItem.Name = "showSystemInfoToolStripMenuItem";
            this.showSystemInfoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showSystemInfoToolStripMenuItem.Text = "Show System Info";
            this.showSystemInfoToolStripMenuItem.Click += new System.EventHandler(this.showSystemInfoToolStripMenuItem_Click);
            // 
            // showSystemMemoryToolStripMenuItem
            // 
            this.showSystemMemoryToolStripMenuItem.Name = "showSystemMemoryToolStripMenuItem";
            this.showSystemMemoryToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showSystemMemoryToolStripMenuItem.Text = "Show System Memory";
            this.showSystemMemoryToolStripMenuItem.Click += new System.EventHandler(this.showSystemMemoryToolStripMenuItem_Click);
            // 
            // showSystemProcessesToolStripMenuItem
            // 
            this.showSystemProcessesToolStripMenuItem.Name = "showSystemProcessesToolStripMenuItem";
            this.showSystemProcessesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showSystemProcessesToolStripMenuItem.Text = "Show System Processes";
            this.showSystemProcessesToolStripMenuItem.Click += new System.EventHandler(this.showSystemProcessesToolStripMenuItem_Click);
            // 
            // showTablesToolStripMenuItem
            // 
            this.showTablesToolStripMenuItem.Name = "showTablesToolStripMenuItem";
            this.showTablesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showTablesToolStripMenuItem.Text = "Show Tables";
            this.showTablesToolStripMenuItem.Click += new System.EventHandler(this.showTablesToolStripMenuItem_Click);
            // 
            // showTransactionLocksToolStripMenuItem
            // 
            this.showTransactionLocksToolStripMenuItem.Name = "showTransactionLocksToolStripMenuItem";
            this.showTransactionLocksToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showTransactionLocksToolStripMenuItem.Text = "Show Transaction locks";
            this.showTransactionLocksToolStripMenuItem.Click += new System.EventHandler(this.showTransactionLocksToolStripMenuItem_Click);
            // 
            // spyToolStripMenuItem
            // 
            this.spyToolStripMenuItem.Name = "spyToolStripMenuItem";
            this.spyToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.spyToolStripMenuItem.Text = "Spy";
            this.spyToolStripMenuItem.Click += new System.EventHandler(this.spyToolStripMenuItem_Click);
            // 
            // lstServers
            // 
            this.lstServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ServerInstance,
            this.Database});
            this.lstServers.ContextMenuStrip = this.contextMenuStrip1;
            this.lstServers.Location = new System.Drawing.Point(3, 12);
            this.lstServers.Name = "lstServers";
            this.lstServers.Size = new System.Drawing.Size(436, 657);
            this.lstServers.TabIndex = 1;
            this.lstServers.UseCompatibleStateImageBehavior = false;
            this.lstServers.View = System.Windows.Forms.View.Details;
            this.lstServers.SelectedIndexChanged += new System.EventHandler(this.lstServers_SelectedIndexChanged);
            // 
            // ServerInstance
            // 
            this.ServerInstance.Text = "Server Instance";
            this.ServerInstance.Width = 200;
            // 
            // Database
            // 
            this.Database.Text = "Database";
            this.Database.Width = 200;
            // 
            // removeServerFromListToolStripMenuItem
            // 
            this.removeServerFromListToolStripMenuItem.Name = "removeServerFromListToolStripMenuItem";
            this.removeServerFromListToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.removeServerFromListToolStripMenuItem.Text = "Remove Server From List";
            this.removeServerFromListToolStripMenuItem.Click += new System.EventHandler(this.removeServerFromListToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // Servers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(443, 673);
            this.Controls.Add(this.lstServers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Servers";
            this.Text = "Servers";
            this.Load += new System.EventHandler(this.Servers_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.ToolStripMenuItem compareSQLServersToolStripMenuItem;
        private System.Windows.Forms.ListView lstServers;
        private System.Windows.Forms.ColumnHeader ServerInstance;
        private System.Windows.Forms.ColumnHeader Database;
        private System.Windows.Forms.ToolStripMenuItem showProceduresToolStripMenuItem;
        private ToolStripMenuItem currentLoginsToolStripMenuItem;
        private ToolStripMenuItem administrationToolStripMenuItem;
        private ToolStripMenuItem showTablesToolStripMenuItem;
        private ToolStripMenuItem showDatabaseFilesToolStripMenuItem;
        private ToolStripMenuItem showAssembliesToolStripMenuItem;
        private ToolStripMenuItem showConfigurationsToolStripMenuItem;
        private ToolStripMenuItem showDatabasePrincipleToolStripMenuItem;
        private ToolStripMenuItem showSessionsToolStripMenuItem;
        private ToolStripMenuItem showLoginsInfoToolStripMenuItem;
        private ToolStripMenuItem showServerInfoToolStripMenuItem;
        private ToolStripMenuItem showSystemInfoToolStripMenuItem;
        private ToolStripMenuItem showSystemMemoryToolStripMenuItem;
        private ToolStripMenuItem showSystemProcessesToolStripMenuItem;
        private ToolStripMenuItem showDatabasesToolStripMenuItem;
        private ToolStripMenuItem spyToolStripMenuItem;
        private ToolStripMenuItem showSessionUsageTimesToolStripMenuItem;
        private ToolStripMenuItem showTransactionLocksToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem removeServerFromListToolStripMenuItem;
    }
}
