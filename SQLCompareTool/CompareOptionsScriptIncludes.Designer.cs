namespace SQLCompareTool
{
    partial class CompareOptionsScriptIncludes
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnScriptNow = new System.Windows.Forms.Button();
            this.chkScriptIfExists = new System.Windows.Forms.CheckBox();
            this.chkScriptDrops = new System.Windows.Forms.CheckBox();
            this.chkTablePartitionSchemes = new System.Windows.Forms.CheckBox();
            this.chkFullTextIndexes = new System.Windows.Forms.CheckBox();
            this.chkDRIDefaults = new System.Windows.Forms.CheckBox();
            this.chkXmlIndexes = new System.Windows.Forms.CheckBox();
            this.chkNonClusteredIndexes = new System.Windows.Forms.CheckBox();
            this.chkTriggers = new System.Windows.Forms.CheckBox();
            this.chkIndexPartitionSchemes = new System.Windows.Forms.CheckBox();
            this.chkFileStreamColumn = new System.Windows.Forms.CheckBox();
            this.chkCollation = new System.Windows.Forms.CheckBox();
            this.chkFileGroup = new System.Windows.Forms.CheckBox();
            this.chkFileStream = new System.Windows.Forms.CheckBox();
            this.chkIdentities = new System.Windows.Forms.CheckBox();
            this.chkAssemblies = new System.Windows.Forms.CheckBox();
            this.chkIndexes = new System.Windows.Forms.CheckBox();
            this.chkFullTextStopLists = new System.Windows.Forms.CheckBox();
            this.chkFullTextCatalogs = new System.Windows.Forms.CheckBox();
            this.chkExtendedProperties = new System.Windows.Forms.CheckBox();
            this.chkDRIWithNoCheck = new System.Windows.Forms.CheckBox();
            this.chkDRIUniqueKeys = new System.Windows.Forms.CheckBox();
            this.chkDRIPrimaryKeys = new System.Windows.Forms.CheckBox();
            this.chkDRINonClustered = new System.Windows.Forms.CheckBox();
            this.chkDRIIndexes = new System.Windows.Forms.CheckBox();
            this.chkDRIForeignKeys = new System.Windows.Forms.CheckBox();
            this.chkDRIClustered = new System.Windows.Forms.CheckBox();
            this.chkDRIChecks = new System.Windows.Forms.CheckBox();
            this.chkClusteredIndexes = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnScriptNow);
            this.groupBox1.Controls.Add(this.chkScriptIfExists);
            this.groupBox1.Controls.Add(this.chkScriptDrops);
            this.groupBox1.Controls.Add(this.chkIndexes);
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 139);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL Scripting Options";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnScriptNow
            // 
            this.btnScriptNow.Location = new System.Drawing.Point(6, 88);
            this.btnScriptNow.Name = "btnScriptNow";
            this.btnScriptNow.Size = new System.Drawing.Size(131, 33);
            this.btnScriptNow.TabIndex = 56;
            this.btnScriptNow.Text = "Script Now";
            this.btnScriptNow.UseVisualStyleBackColor = true;
            this.btnScriptNow.Click += new System.EventHandler(this.btnScriptNow_Click);
            // 
            // chkScriptIfExists
            // 
            this.chkScriptIfExists.AutoSize = true;
            this.chkScriptIfExists.Location = new System.Drawing.Point(6, 65);
            this.chkScriptIfExists.Name = "chkScriptIfExists";
            this.chkScriptIfExists.Size = new System.Drawing.Size(92, 17);
            this.chkScriptIfExists.TabIndex = 55;
            this.chkScriptIfExists.Text = "Script If Exists";
            this.chkScriptIfExists.UseVisualStyleBackColor = true;
            // 
            // chkScriptDrops
            // 
            this.chkScriptDrops.AutoSize = true;
            this.chkScriptDrops.Location = new System.Drawing.Point(6, 42);
            this.chkScriptDrops.Name = "chkScriptDrops";
            this.chkScriptDrops.Size = new System.Drawing.Size(84, 17);
            this.chkScriptDrops.TabIndex = 54;
            this.chkScriptDrops.Text = "Script Drops";
            this.chkScriptDrops.UseVisualStyleBackColor = true;
            // 
            // chkTablePartitionSchemes
            // 
            this.chkTablePartitionSchemes.AutoSize = true;
            this.chkTablePartitionSchemes.Location = new System.Drawing.Point(598, 319);
            this.chkTablePartitionSchemes.Name = "chkTablePartitionSchemes";
            this.chkTablePartitionSchemes.Size = new System.Drawing.Size(141, 17);
            this.chkTablePartitionSchemes.TabIndex = 53;
            this.chkTablePartitionSchemes.Text = "Table Partition Schemes";
            this.chkTablePartitionSchemes.UseVisualStyleBackColor = true;
            // 
            // chkFullTextIndexes
            // 
            this.chkFullTextIndexes.AutoSize = true;
            this.chkFullTextIndexes.Location = new System.Drawing.Point(598, 132);
            this.chkFullTextIndexes.Name = "chkFullTextIndexes";
            this.chkFullTextIndexes.Size = new System.Drawing.Size(106, 17);
            this.chkFullTextIndexes.TabIndex = 52;
            this.chkFullTextIndexes.Text = "Full Text Indexes";
            this.chkFullTextIndexes.UseVisualStyleBackColor = true;
            // 
            // chkDRIDefaults
            // 
            this.chkDRIDefaults.AutoSize = true;
            this.chkDRIDefaults.Location = new System.Drawing.Point(443, 176);
            this.chkDRIDefaults.Name = "chkDRIDefaults";
            this.chkDRIDefaults.Size = new System.Drawing.Size(87, 17);
            this.chkDRIDefaults.TabIndex = 51;
            this.chkDRIDefaults.Text = "DRI Defaults";
            this.chkDRIDefaults.UseVisualStyleBackColor = true;
            // 
            // chkXmlIndexes
            // 
            this.chkXmlIndexes.AutoSize = true;
            this.chkXmlIndexes.Location = new System.Drawing.Point(598, 365);
            this.chkXmlIndexes.Name = "chkXmlIndexes";
            this.chkXmlIndexes.Size = new System.Drawing.Size(88, 17);
            this.chkXmlIndexes.TabIndex = 50;
            this.chkXmlIndexes.Text = "XML Indexes";
            this.chkXmlIndexes.UseVisualStyleBackColor = true;
            // 
            // chkNonClusteredIndexes
            // 
            this.chkNonClusteredIndexes.AutoSize = true;
            this.chkNonClusteredIndexes.Location = new System.Drawing.Point(598, 246);
            this.chkNonClusteredIndexes.Name = "chkNonClusteredIndexes";
            this.chkNonClusteredIndexes.Size = new System.Drawing.Size(115, 17);
            this.chkNonClusteredIndexes.TabIndex = 49;
            this.chkNonClusteredIndexes.Text = "NonClusterIndexes";
            this.chkNonClusteredIndexes.UseVisualStyleBackColor = true;
            // 
            // chkTriggers
            // 
            this.chkTriggers.AutoSize = true;
            this.chkTriggers.Location = new System.Drawing.Point(598, 342);
            this.chkTriggers.Name = "chkTriggers";
            this.chkTriggers.Size = new System.Drawing.Size(64, 17);
            this.chkTriggers.TabIndex = 48;
            this.chkTriggers.Text = "Triggers";
            this.chkTriggers.UseVisualStyleBackColor = true;
            // 
            // chkIndexPartitionSchemes
            // 
            this.chkIndexPartitionSchemes.AutoSize = true;
            this.chkIndexPartitionSchemes.Location = new System.Drawing.Point(598, 199);
            this.chkIndexPartitionSchemes.Name = "chkIndexPartitionSchemes";
            this.chkIndexPartitionSchemes.Size = new System.Drawing.Size(140, 17);
            this.chkIndexPartitionSchemes.TabIndex = 47;
            this.chkIndexPartitionSchemes.Text = "Index Partition Schemes";
            this.chkIndexPartitionSchemes.UseVisualStyleBackColor = true;
            // 
            // chkFileStreamColumn
            // 
            this.chkFileStreamColumn.AutoSize = true;
            this.chkFileStreamColumn.Location = new System.Drawing.Point(598, 82);
            this.chkFileStreamColumn.Name = "chkFileStreamColumn";
            this.chkFileStreamColumn.Size = new System.Drawing.Size(116, 17);
            this.chkFileStreamColumn.TabIndex = 46;
            this.chkFileStreamColumn.Text = "File Stream Column";
            this.chkFileStreamColumn.UseVisualStyleBackColor = true;
            // 
            // chkCollation
            // 
            this.chkCollation.AutoSize = true;
            this.chkCollation.Location = new System.Drawing.Point(443, 82);
            this.chkCollation.Name = "chkCollation";
            this.chkCollation.Size = new System.Drawing.Size(66, 17);
            this.chkCollation.TabIndex = 45;
            this.chkCollation.Text = "Collation";
            this.chkCollation.UseVisualStyleBackColor = true;
            // 
            // chkFileGroup
            // 
            this.chkFileGroup.AutoSize = true;
            this.chkFileGroup.Location = new System.Drawing.Point(443, 365);
            this.chkFileGroup.Name = "chkFileGroup";
            this.chkFileGroup.Size = new System.Drawing.Size(74, 17);
            this.chkFileGroup.TabIndex = 44;
            this.chkFileGroup.Text = "File Group";
            this.chkFileGroup.UseVisualStyleBackColor = true;
            // 
            // chkFileStream
            // 
            this.chkFileStream.AutoSize = true;
            this.chkFileStream.Location = new System.Drawing.Point(598, 59);
            this.chkFileStream.Name = "chkFileStream";
            this.chkFileStream.Size = new System.Drawing.Size(78, 17);
            this.chkFileStream.TabIndex = 43;
            this.chkFileStream.Text = "File Stream";
            this.chkFileStream.UseVisualStyleBackColor = true;
            // 
            // chkIdentities
            // 
            this.chkIdentities.AutoSize = true;
            this.chkIdentities.Location = new System.Drawing.Point(598, 176);
            this.chkIdentities.Name = "chkIdentities";
            this.chkIdentities.Size = new System.Drawing.Size(74, 17);
            this.chkIdentities.TabIndex = 42;
            this.chkIdentities.Text = "Indentities";
            this.chkIdentities.UseVisualStyleBackColor = true;
            // 
            // chkAssemblies
            // 
            this.chkAssemblies.AutoSize = true;
            this.chkAssemblies.Location = new System.Drawing.Point(443, 59);
            this.chkAssemblies.Name = "chkAssemblies";
            this.chkAssemblies.Size = new System.Drawing.Size(78, 17);
            this.chkAssemblies.TabIndex = 41;
            this.chkAssemblies.Text = "Assemblies";
            this.chkAssemblies.UseVisualStyleBackColor = true;
            // 
            // chkIndexes
            // 
            this.chkIndexes.AutoSize = true;
            this.chkIndexes.Location = new System.Drawing.Point(6, 19);
            this.chkIndexes.Name = "chkIndexes";
            this.chkIndexes.Size = new System.Drawing.Size(63, 17);
            this.chkIndexes.TabIndex = 40;
            this.chkIndexes.Text = "Indexes";
            this.chkIndexes.UseVisualStyleBackColor = true;
            // 
            // chkFullTextStopLists
            // 
            this.chkFullTextStopLists.AutoSize = true;
            this.chkFullTextStopLists.Location = new System.Drawing.Point(598, 156);
            this.chkFullTextStopLists.Name = "chkFullTextStopLists";
            this.chkFullTextStopLists.Size = new System.Drawing.Size(115, 17);
            this.chkFullTextStopLists.TabIndex = 39;
            this.chkFullTextStopLists.Text = "Full Text Stop Lists";
            this.chkFullTextStopLists.UseVisualStyleBackColor = true;
            // 
            // chkFullTextCatalogs
            // 
            this.chkFullTextCatalogs.AutoSize = true;
            this.chkFullTextCatalogs.Location = new System.Drawing.Point(598, 108);
            this.chkFullTextCatalogs.Name = "chkFullTextCatalogs";
            this.chkFullTextCatalogs.Size = new System.Drawing.Size(110, 17);
            this.chkFullTextCatalogs.TabIndex = 38;
            this.chkFullTextCatalogs.Text = "Full Text Catalogs";
            this.chkFullTextCatalogs.UseVisualStyleBackColor = true;
            // 
            // chkExtendedProperties
            // 
            this.chkExtendedProperties.AutoSize = true;
            this.chkExtendedProperties.Location = new System.Drawing.Point(443, 342);
            this.chkExtendedProperties.Name = "chkExtendedProperties";
            this.chkExtendedProperties.Size = new System.Drawing.Size(121, 17);
            this.chkExtendedProperties.TabIndex = 37;
            this.chkExtendedProperties.Text = "Extended Properties";
            this.chkExtendedProperties.UseVisualStyleBackColor = true;
            // 
            // chkDRIWithNoCheck
            // 
            this.chkDRIWithNoCheck.AutoSize = true;
            this.chkDRIWithNoCheck.Location = new System.Drawing.Point(443, 319);
            this.chkDRIWithNoCheck.Name = "chkDRIWithNoCheck";
            this.chkDRIWithNoCheck.Size = new System.Drawing.Size(121, 17);
            this.chkDRIWithNoCheck.TabIndex = 36;
            this.chkDRIWithNoCheck.Text = "DRI With No Check";
            this.chkDRIWithNoCheck.UseVisualStyleBackColor = true;
            // 
            // chkDRIUniqueKeys
            // 
            this.chkDRIUniqueKeys.AutoSize = true;
            this.chkDRIUniqueKeys.Location = new System.Drawing.Point(443, 295);
            this.chkDRIUniqueKeys.Name = "chkDRIUniqueKeys";
            this.chkDRIUniqueKeys.Size = new System.Drawing.Size(108, 17);
            this.chkDRIUniqueKeys.TabIndex = 35;
            this.chkDRIUniqueKeys.Text = "DRI Unique Keys";
            this.chkDRIUniqueKeys.UseVisualStyleBackColor = true;
            // 
            // chkDRIPrimaryKeys
            // 
            this.chkDRIPrimaryKeys.AutoSize = true;
            this.chkDRIPrimaryKeys.Location = new System.Drawing.Point(443, 271);
            this.chkDRIPrimaryKeys.Name = "chkDRIPrimaryKeys";
            this.chkDRIPrimaryKeys.Size = new System.Drawing.Size(108, 17);
            this.chkDRIPrimaryKeys.TabIndex = 34;
            this.chkDRIPrimaryKeys.Text = "DRI Primary Keys";
            this.chkDRIPrimaryKeys.UseVisualStyleBackColor = true;
            // 
            // chkDRINonClustered
            // 
            this.chkDRINonClustered.AutoSize = true;
            this.chkDRINonClustered.Location = new System.Drawing.Point(443, 247);
            this.chkDRINonClustered.Name = "chkDRINonClustered";
            this.chkDRINonClustered.Size = new System.Drawing.Size(112, 17);
            this.chkDRINonClustered.TabIndex = 33;
            this.chkDRINonClustered.Text = "DRI NonClustered";
            this.chkDRINonClustered.UseVisualStyleBackColor = true;
            // 
            // chkDRIIndexes
            // 
            this.chkDRIIndexes.AutoSize = true;
            this.chkDRIIndexes.Location = new System.Drawing.Point(443, 223);
            this.chkDRIIndexes.Name = "chkDRIIndexes";
            this.chkDRIIndexes.Size = new System.Drawing.Size(85, 17);
            this.chkDRIIndexes.TabIndex = 32;
            this.chkDRIIndexes.Text = "DRI Indexes";
            this.chkDRIIndexes.UseVisualStyleBackColor = true;
            // 
            // chkDRIForeignKeys
            // 
            this.chkDRIForeignKeys.AutoSize = true;
            this.chkDRIForeignKeys.Location = new System.Drawing.Point(443, 199);
            this.chkDRIForeignKeys.Name = "chkDRIForeignKeys";
            this.chkDRIForeignKeys.Size = new System.Drawing.Size(109, 17);
            this.chkDRIForeignKeys.TabIndex = 31;
            this.chkDRIForeignKeys.Text = "DRI Foreign Keys";
            this.chkDRIForeignKeys.UseVisualStyleBackColor = true;
            // 
            // chkDRIClustered
            // 
            this.chkDRIClustered.AutoSize = true;
            this.chkDRIClustered.Location = new System.Drawing.Point(443, 156);
            this.chkDRIClustered.Name = "chkDRIClustered";
            this.chkDRIClustered.Size = new System.Drawing.Size(92, 17);
            this.chkDRIClustered.TabIndex = 30;
            this.chkDRIClustered.Text = "DRI Clustered";
            this.chkDRIClustered.UseVisualStyleBackColor = true;
            // 
            // chkDRIChecks
            // 
            this.chkDRIChecks.AutoSize = true;
            this.chkDRIChecks.Location = new System.Drawing.Point(443, 132);
            this.chkDRIChecks.Name = "chkDRIChecks";
            this.chkDRIChecks.Size = new System.Drawing.Size(84, 17);
            this.chkDRIChecks.TabIndex = 29;
            this.chkDRIChecks.Text = "DRI Checks";
            this.chkDRIChecks.UseVisualStyleBackColor = true;
            // 
            // chkClusteredIndexes
            // 
            this.chkClusteredIndexes.AutoSize = true;
            this.chkClusteredIndexes.Location = new System.Drawing.Point(443, 108);
            this.chkClusteredIndexes.Name = "chkClusteredIndexes";
            this.chkClusteredIndexes.Size = new System.Drawing.Size(98, 17);
            this.chkClusteredIndexes.TabIndex = 28;
            this.chkClusteredIndexes.Text = "Cluster Indexes";
            this.chkClusteredIndexes.UseVisualStyleBackColor = true;
            // 
            // CompareOptionsScriptIncludes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 173);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkFileStream);
            this.Controls.Add(this.chkClusteredIndexes);
            this.Controls.Add(this.chkTablePartitionSchemes);
            this.Controls.Add(this.chkDRIChecks);
            this.Controls.Add(this.chkFullTextIndexes);
            this.Controls.Add(this.chkDRIClustered);
            this.Controls.Add(this.chkDRIDefaults);
            this.Controls.Add(this.chkDRIForeignKeys);
            this.Controls.Add(this.chkXmlIndexes);
            this.Controls.Add(this.chkDRIIndexes);
            this.Controls.Add(this.chkNonClusteredIndexes);
            this.Controls.Add(this.chkDRINonClustered);
            this.Controls.Add(this.chkTriggers);
            this.Controls.Add(this.chkDRIPrimaryKeys);
            this.Controls.Add(this.chkIndexPartitionSchemes);
            this.Controls.Add(this.chkDRIUniqueKeys);
            this.Controls.Add(this.chkFileStreamColumn);
            this.Controls.Add(this.chkDRIWithNoCheck);
            this.Controls.Add(this.chkCollation);
            this.Controls.Add(this.chkExtendedProperties);
            this.Controls.Add(this.chkFileGroup);
            this.Controls.Add(this.chkFullTextCatalogs);
            this.Controls.Add(this.chkFullTextStopLists);
            this.Controls.Add(this.chkIdentities);
            this.Controls.Add(this.chkAssemblies);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimizeBox = false;
            this.Name = "CompareOptionsScriptIncludes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Script Compare Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkScriptIfExists;
        private System.Windows.Forms.CheckBox chkScriptDrops;
        private System.Windows.Forms.CheckBox chkTablePartitionSchemes;
        private System.Windows.Forms.CheckBox chkFullTextIndexes;
        private System.Windows.Forms.CheckBox chkDRIDefaults;
        private System.Windows.Forms.CheckBox chkXmlIndexes;
        private System.Windows.Forms.CheckBox chkNonClusteredIndexes;
        private System.Windows.Forms.CheckBox chkTriggers;
        private System.Windows.Forms.CheckBox chkIndexPartitionSchemes;
        private System.Windows.Forms.CheckBox chkFileStreamColumn;
        private System.Windows.Forms.CheckBox chkCollation;
        private System.Windows.Forms.CheckBox chkFileGroup;
        private System.Windows.Forms.CheckBox chkFileStream;
        private System.Windows.Forms.CheckBox chkIdentities;
        private System.Windows.Forms.CheckBox chkAssemblies;
        private System.Windows.Forms.CheckBox chkIndexes;
        private System.Windows.Forms.CheckBox chkFullTextStopLists;
        private System.Windows.Forms.CheckBox chkFullTextCatalogs;
        private System.Windows.Forms.CheckBox chkExtendedProperties;
        private System.Windows.Forms.CheckBox chkDRIWithNoCheck;
        private System.Windows.Forms.CheckBox chkDRIUniqueKeys;
        private System.Windows.Forms.CheckBox chkDRIPrimaryKeys;
        private System.Windows.Forms.CheckBox chkDRINonClustered;
        private System.Windows.Forms.CheckBox chkDRIIndexes;
        private System.Windows.Forms.CheckBox chkDRIForeignKeys;
        private System.Windows.Forms.CheckBox chkDRIClustered;
        private System.Windows.Forms.CheckBox chkDRIChecks;
        private System.Windows.Forms.CheckBox chkClusteredIndexes;
        private System.Windows.Forms.Button btnScriptNow;

    }
}
