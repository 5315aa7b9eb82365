using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.Agent;
using Microsoft.Win32;
using Model;
using BusinessLayer;

namespace SQLCompareTool
{
    public partial class CompareTableResults : System.Windows.Forms.Form
    {
        /// <summary>
        /// listTablesA and listTablesB map each object name in the first and second database to the
        /// second column of the mode's query, as text. That column is max_column_id_used for
        /// tables, modify_date for procedures and views, and size for database files. GetTablesInfo
        /// fills them and getProcedureResults pairs and removes entries. CompareTables clears both
        /// at the end, so they hold data only while loading.
        /// </summary>
        public System.Collections.Hashtable listTablesA = new System.Collections.Hashtable();
        public System.Collections.Hashtable listTablesB = new System.Collections.Hashtable();
        /// <summary>
        /// storedProcA and storedProcB map a procedure or view name to its sp_helptext definition,
        /// with each row trimmed and the rows joined with no separator. They are filled only in
        /// StoredProcedure and Views mode, and getProcedureResults reads them only when the two
        /// names' modify dates differ.
        /// </summary>
        public System.Collections.Hashtable storedProcA = new System.Collections.Hashtable();
        public System.Collections.Hashtable storedProcB = new System.Collections.Hashtable();

        /// <summary>
        /// Holds one TableComparisons per object name, built by getProcedureResults: first the
        /// names found in both databases, then the names found in only one. ShowProcedureResults
        /// and btnDeployChangesLeft_Click walk it in that order.
        /// </summary>
        List<TableComparisons> tableResults = new List<TableComparisons>();
        /// <summary>
        /// Holds one TableInfo per column row read by sp_help, each carrying a single TableColumns.
        /// All first-database entries come first with compareTable true, then all second-database
        /// entries with compareTable false, and a table's entries are consecutive. Example:
        /// Orders(Id, Name) in the first database and Orders(Id) in the second give three entries:
        /// Orders/Id and Orders/Name (true), then Orders/Id (false).
        /// </summary>
        List<TableInfo> tableInfo = new List<TableInfo>();
        List<UserSQLServers> userSQLServers = new List<UserSQLServers>();
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        private LocalWords lw = new LocalWords();
        /// <summary>
        /// Index into sqlCompare.userSQLServers that the next GetTablesInfo call reads. It starts
        /// at zero and each call adds one, so a value of 0 fills the first-database side and any
        /// higher value fills the second.
        /// </summary>
        int iTableCount;
        SQLCompare sqlCompare;
        /// <summary>
        /// Only its Query kind ("Table", "StoredProcedure", "Views" or "DatabaseFiles") is used.
        /// CompareTables copies it from the first server entry that has an instance, a database and
        /// a non-empty Query, and every later branch on the mode reads it from here.
        /// </summary>
        UserSQLServers onloadServer = new UserSQLServers();
        /// <summary>
        /// Collects script text. In Table mode, ShowTableResults writes one ALTER TABLE ... ALTER
        /// COLUMN line per differing column once, at load. In the other modes,
        /// btnDeployChangesLeft_Click clears it and refills it with object definitions on each run.
        /// </summary>
        StringBuilder sbTable = new StringBuilder();

        private MainForm mainForm;

        #region Scroll Bar

        [DllImport("user32.dll")]
        public static extern bool EnableScrollBar(IntPtr hWnd, uint wSBflags, uint wArrows);
        //vertical scrollbar 
        const uint SB_VERT = 0x0001;
        //enable both arrows 
        const uint ESB_ENABLE_BOTH = 0x0000;
        //disable both 
        const uint ESB_DISABLE_BOTH = 0x0003;

        /// <summary>
        /// vScrollBar1_Scroll uses this to send WM_VSCROLL to each tree's window, with wParam 0
        /// (SB_LINEUP) or 1 (SB_LINEDOWN) to move that tree one line.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, UIntPtr wParam, IntPtr lParam);
        const int WM_VSCROLL = 0x115;
        const int WM_HSCROLL = 0x0114;

        #endregion

        /// <summary>
        /// Keeps the main form as the MDI parent for the windows opened later, builds the controls,
        /// then runs the whole comparison before the form is shown. Any exception thrown by loading
        /// outside the try blocks leaves the constructor.
        /// </summary>
        public CompareTableResults(MainForm mainFormFrom)
        {
            this.mainForm = mainFormFrom;

            this.InitializeComponent();
            // The tree-wide default images are set to none. Every Nodes.Add call in this form
            // passes its own image indices, so these defaults reach only nodes added without them.
            this.treeView1.ImageIndex = -1;
            this.treeView2.ImageIndex = -1;
            this.treeView1.SelectedImageIndex = -1;
            this.treeView2.SelectedImageIndex = -1;
            sqlCompare = SQLCompare.Instance;
            // This form is not shown yet, so Form.ActiveForm returns another form of the
            // application, and it is that form's caption that is passed through LocalWords. This
            // form's own title is set in CompareTables.
            Form.ActiveForm.Text = lw.GetLocalString(Form.ActiveForm.Text);
            toolStripGenerateSQLScript.Text = lw.GetLocalString(toolStripGenerateSQLScript.Text);
            toolStripGenerateSQLReport.Text = lw.GetLocalString(toolStripGenerateSQLReport.Text);
            CompareTables();
        }

        /// <summary>
        /// Builds a T-SQL string literal for passing a name to sp_help, sp_helptext and sp_columns.
        /// Null becomes '' and each single quote is doubled, so Cust'Orders gives 'Cust''Orders'.
        /// </summary>
        private static string QuoteSqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Writes a column's type as ALTER COLUMN takes it. Only the character and binary types
        /// take a length, in characters where sp_help and sp_columns give bytes (two for each
        /// nchar or nvarchar character, -1 for max); decimal and numeric take precision and
        /// scale; every other type takes none. Example: nvarchar of length 200 gives
        /// "nvarchar (100)", decimal of precision 10 and scale 2 gives "decimal (10, 2)".
        /// </summary>
        private static string ColumnTypeText(string type, string length, string prec, string scale)
        {
            switch (type)
            {
                case "char":
                case "varchar":
                case "binary":
                case "varbinary":
                    return type + " (" + (length == "-1" ? "max" : length) + ")";
                case "nchar":
                case "nvarchar":
                    // Integer division rounds an odd byte count down, so a length of 9 gives 4.
                    // Convert.ToInt32 throws FormatException on a length that is not a whole
                    // number; -1 is caught before the conversion.
                    return type + " (" + (length == "-1" ? "max" : (Convert.ToInt32(length) / 2).ToString()) + ")";
                case "decimal":
                case "numeric":
                    // Trim removes any spaces around the numbers, so " 10" and "2 " still give
                    // "decimal (10, 2)".
                    return type + " (" + prec.Trim() + ", " + scale.Trim() + ")";
                default:
                    return type;
            }
        }

        /// <summary>
        /// GetTablesInfo is called once per server entry in list order, and its iTableCount counter
        /// decides the side. The first call therefore fills the first-database structures and every
        /// later call fills the second-database ones. Only after all entries are read does the mode
        /// pick the compare path.
        /// </summary>
        public void CompareTables()
        {
            sqlCompare = SQLCompare.Instance;
            foreach (UserSQLServers uSQLServers in sqlCompare.userSQLServers)
            {
                if (uSQLServers.SQLInstance != "" &&
                uSQLServers.Database != "")
                {
                    // bl holds one connection at a time, so the previous one is closed before each
                    // open.
                    bl.CloseConnection();
                    // Only the first entry with a Query sets the mode; later entries cannot change
                    // it.
                    if (onloadServer.Query == "" || onloadServer.Query == null)
                    {
                        onloadServer.Query = uSQLServers.Query;
                    }

                    // With database files compared, both tool strip buttons are disabled, so
                    // neither script path runs in that mode.
                    if (onloadServer.Query == "DatabaseFiles")
                    {
                        toolStripGenerateSQLScript.Enabled = false;
                        toolStripGenerateSQLReport.Enabled = false;
                    }

                    // AuthenticationType 0 opens with instance and database only; any other value
                    // also passes the stored login and password.
                    if (uSQLServers.AuthenticationType == 0)
                    {
                        bl.OpenSQLConnection(uSQLServers.SQLInstance, uSQLServers.Database);
                    }
                    else
                    {
                        bl.OpenSQLConnection(uSQLServers.SQLInstance, uSQLServers.Database, uSQLServers.Login, uSQLServers.Password);
                    }

                    // Indexes entries 0 and 1, so it throws if the list holds fewer than two. The
                    // same text is written on every qualifying pass.
                    this.Text = "Database 1:" + sqlCompare.userSQLServers[0].Database.ToString() + ", Database 2:" + sqlCompare.userSQLServers[1].Database.ToString();
                }
                // This call sits outside the check above, so it runs for every entry, even one
                // without an instance or database. It closes the connection opened here and opens
                // its own with instance and database only.
                GetTablesInfo();
            }

            // Table mode compares the per-column tableInfo list. Every other mode compares the
            // name-to-value hash tables and their stored definitions.
            if (onloadServer.Query == "Table")
            {
                getTableResults();
            }
            else
            {
                getProcedureResults();
            }
            listTablesA.Clear();
            listTablesB.Clear();
        }

        /// <summary>
        /// Works in three passes over tableInfo, all by string equality. The first two mark each
        /// entry whose table name has no entry on the other side with identical 3, and the third
        /// compares, column by column, the tables found on both sides. Because each entry holds one
        /// column, a four-column table missing from one database gives four entries marked 3 and
        /// four report items. Example: Orders(Id int, Name varchar 50) against Orders(Id int, Name
        /// varchar 80) gives Id marked 2 and Name marked 1.
        /// </summary>
        public void getTableResults()
        {
            bool foundMatch = false;


            foreach (TableInfo ti in tableInfo)
            {
                foundMatch = false;

                if (ti.compareTable)
                {
                    foreach (TableInfo ti2 in tableInfo)
                    {
                        if (foundMatch == false)
                        {
                            // Only a second-database entry counts here (compareTable false), so
                            // this pass asks only whether the table exists there at all; columns
                            // are not looked at. foundMatch stops the search at the first hit.
                            if (ti.tableName == ti2.tableName && ti.compareTable && !ti2.compareTable)
                            {
                                foundMatch = true;
                            }
                        }
                    }
                    if (!foundMatch)
                    {
                        // Set on the TableInfo entry, not on its column. ShowTableResults reads it
                        // to list the table as orphaned instead of comparing its columns.
                        ti.identical = 3;

                        ReportItems ri = new ReportItems();
                        ri._item = ti.tableName.ToString();
                        ri._itemMatch = 3;
                        ri._description = "Missing in: " + sqlCompare.userSQLServers[1].Database.ToString();
                        newReport._items.Add(ri);
                    }
                    foundMatch = false;
                }
            }

            foreach (TableInfo ti in tableInfo)
            {
                foundMatch = false;

                // Mirror of the first pass: second-database entries with no same-named
                // first-database entry are marked 3, and the report text names the first database.
                if (!ti.compareTable)
                {
                    foreach (TableInfo ti2 in tableInfo)
                    {
                        if (foundMatch == false)
                        {
                            if (ti2.tableName == ti.tableName && ti2.compareTable && !ti.compareTable)
                            {
                                foundMatch = true;
                            }
                        }
                    }
                    if (!foundMatch)
                    {
                        ti.identical = 3;

                        ReportItems ri = new ReportItems();
                        ri._item = ti.tableName.ToString();
                        ri._itemMatch = 3;
                        ri._description = "Missing in: " + sqlCompare.userSQLServers[0].Database.ToString();
                        newReport._items.Add(ri);
                    }
                    foundMatch = false;
                }
            }

            foreach (TableInfo ti in tableInfo)
            {
                foundMatch = false;

                foreach (TableInfo ti2 in tableInfo)
                {
                    if (foundMatch == false)
                    {
                        // Only first-side entries not marked 3 are paired with a second-side entry
                        // of the same table. foundMatch is set on the first column-name hit, which
                        // stops the scan over later second-side entries, so each first-side column
                        // is compared with the first second-side column of that name. A column
                        // present on only one side of a shared table matches nothing and keeps its
                        // identical value unchanged.
                        if (ti.tableName == ti2.tableName && ti.compareTable && !ti2.compareTable && ti.identical != 3)
                        {
                            foreach (TableColumns tc in ti.tableColumns)
                            {
                                foundMatch = false;
                                foreach (TableColumns tc2 in ti2.tableColumns)
                                {
                                    if (tc.columnName == tc2.columnName)
                                    {
                                        // All nine sp_help values are compared as strings, so a
                                        // different collation alone makes the column count as
                                        // differing.
                                        if (tc.collat == tc2.collat &&
                                        tc.computed == tc2.computed &&
                                        tc.fixedleng == tc2.fixedleng &&
                                        tc.length == tc2.length &&
                                        tc.nullable == tc2.nullable &&
                                        tc.prec == tc2.prec &&
                                        tc.scale == tc2.scale &&
                                        tc.trimtrail == tc2.trimtrail &&
                                        tc.type == tc2.type)
                                        {
                                            // Both sides' TableColumns objects are marked.
                                            // ShowTableResults reads tc.identical for colouring
                                            // and for writing ALTER lines.
                                            tc.identical = 2;
                                            tc2.identical = 2;
                                            foundMatch = true;

                                            // The report item carries the table name, not the
                                            // column, so a table with three matching columns adds
                                            // three items with the same text.
                                            ReportItems ri = new ReportItems();
                                            ri._item = ti.tableName.ToString();
                                            ri._itemMatch = 2;
                                            newReport._items.Add(ri);
                                        }
                                        else
                                        {
                                            tc.identical = 1;
                                            tc2.identical = 1;
                                            foundMatch = true;

                                            ReportItems ri = new ReportItems();
                                            ri._item = ti.tableName.ToString();
                                            ri._itemMatch = 1;
                                            newReport._items.Add(ri);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.ShowTableResults();
        }

        /// <summary>
        /// Compares objects by name through the hash tables. Equal values (modify date, column
        /// count or file size) give 2. Unequal values fall back to the stored definitions, so an
        /// object whose date changed but whose text did not still counts as matching.
        /// storedProcsMatch is set to "true" when both sides agree and "false" when the bodies
        /// differ, and it is shown after "Match:" in the tree.
        /// </summary>
        public void getProcedureResults()
        {
            bool foundMatch = false;

            IDictionaryEnumerator enumeratorA =
            this.listTablesA.GetEnumerator();
            while (enumeratorA.MoveNext())
            {
                DictionaryEntry item = (DictionaryEntry)enumeratorA.Current;
                TableComparisons tblCompare = new TableComparisons();

                // For each first-database name the whole second table is scanned, and the break
                // after a pair is recorded stops at the single entry with the same key. The cost
                // is therefore about n times m key comparisons.
                IDictionaryEnumerator enumeratorB = this.listTablesB.GetEnumerator();
                while (enumeratorB.MoveNext())
                {
                    DictionaryEntry itemB = (DictionaryEntry)enumeratorB.Current;

                    foundMatch = false;

                    if (!foundMatch)
                    {
                        // Keys are compared as exact strings, so "Orders" and "orders" are not
                        // paired and each ends up as a one-side-only entry.
                        if (item.Key.ToString() == itemB.Key.ToString())
                        {
                            tblCompare.tableA = item.Key.ToString();
                            tblCompare.tableB = itemB.Key.ToString();

                            tblCompare.tableA_columns = item.Value.ToString();
                            tblCompare.tableB_columns = itemB.Value.ToString();

                            // The values are compared as text: formatted modify dates, column
                            // counts or file sizes. Example: a procedure changed at different
                            // times in the two databases fails here and goes on to the body check.
                            if (item.Value.ToString() == itemB.Value.ToString())
                            {
                                tblCompare.identical = 2;
                                tblCompare.storedProcsMatch = "true";
                                foundMatch = true;
                            }
                            else
                            {
                                tblCompare.identical = 1;

                                // Looks up the body under the same name in both definition tables.
                                // When either side has no stored body (its sp_helptext failed, or
                                // the mode is DatabaseFiles), neither branch runs: the pair stays
                                // at 1, storedProcsMatch is not set and no report item is added.
                                bool foundMatchSP = false;
                                IDictionaryEnumerator sprocsA = this.storedProcA.GetEnumerator();
                                while (sprocsA.MoveNext())
                                {
                                    DictionaryEntry itemSprocsA = (DictionaryEntry)sprocsA.Current;

                                    if (!foundMatchSP)
                                    {
                                        if (itemSprocsA.Key.ToString() == item.Key.ToString())
                                        {
                                            foreach (DictionaryEntry itemSprocsB in this.storedProcB)
                                            {
                                                if (itemSprocsB.Key.ToString() == itemB.Key.ToString() &&
                                                itemSprocsA.Key.ToString() == itemSprocsB.Key.ToString())
                                                {
                                                    // Each sp_helptext row was trimmed when stored, so a
                                                    // procedure re-saved with only different indentation
                                                    // compares equal here and is set back to 2.
                                                    if (itemSprocsA.Value.ToString() == itemSprocsB.Value.ToString())
                                                    {
                                                        tblCompare.storedProcsMatch = "true";
                                                        tblCompare.identical = 2;
                                                        foundMatchSP = true;
                                                        var rMatch = new ReportItems();
                                                        rMatch._item = itemSprocsA.Key.ToString();
                                                        rMatch._itemMatch = 2;
                                                        newReport._items.Add(rMatch);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        foundMatchSP = true;
                                                        tblCompare.storedProcsMatch = "false";

                                                        var rNoMatch = new ReportItems();
                                                        rNoMatch._item = itemSprocsB.Key.ToString();
                                                        rNoMatch._itemMatch = 1;
                                                        newReport._items.Add(rNoMatch);
                                                        break;
                                                    }

                                                }
                                            }

                                        }
                                    }
                                }

                            }

                            tableResults.Add(tblCompare);
                            break;
                        }
                    }
                }
            }

            // Every paired name is removed from both tables. What remains in listTablesA then
            // exists only in the first database, and what remains in listTablesB only in the
            // second.
            foreach (TableComparisons t in tableResults)
            {
                listTablesA.Remove(t.tableA);
                listTablesB.Remove(t.tableB);
            }

            // For a one-side-only name, the absent side's name and value both hold "Missing In: "
            // plus the other database's name. For example, usp_Load only in the first database
            // gets tableB "Missing In: Sales2". ShowProcedureResults prints this text, and
            // btnDeployChangesLeft_Click tests for the prefix.
            foreach (DictionaryEntry k in listTablesA)
            {
                TableComparisons tblCompare = new TableComparisons();
                tblCompare.tableA = k.Key.ToString();
                tblCompare.tableB = "Missing In: " + sqlCompare.userSQLServers[1].Database.ToString();
                tblCompare.tableA_columns = k.Value.ToString();
                tblCompare.tableB_columns = "Missing In: " + sqlCompare.userSQLServers[1].Database.ToString();
                tblCompare.identical = 3;
                tableResults.Add(tblCompare);

                var nf = new ReportItems();
                nf._item = k.Key.ToString();
                nf._description = "Missing In: " + sqlCompare.userSQLServers[1].Database.ToString();
                nf._itemMatch = 3;
                newReport._items.Add(nf);
            }
            foreach (DictionaryEntry k in listTablesB)
            {
                TableComparisons tblCompare = new TableComparisons();
                tblCompare.tableA = "Missing In: " + sqlCompare.userSQLServers[0].Database.ToString();
                tblCompare.tableB = k.Key.ToString();
                tblCompare.tableA_columns = "Missing In: " + sqlCompare.userSQLServers[0].Database.ToString();
                tblCompare.tableB_columns = k.Value.ToString();
                tblCompare.identical = 3;
                tableResults.Add(tblCompare);

                var nf = new ReportItems();
                nf._item = k.Key.ToString();
                nf._description = "Missing In: " + sqlCompare.userSQLServers[0].Database.ToString();
                nf._itemMatch = 3;
                newReport._items.Add(nf);
            }

            this.ShowProcedureResults();
            listTablesA.Clear();
            listTablesB.Clear();
        }

        /// <summary>
        /// Builds a database root in each tree, then one node per shared table at the same index in
        /// both trees. Under each table it adds a node for every matched column, with nine property
        /// nodes and a Match or No Match line, and it appends orphaned tables after all shared
        /// ones. Keeping both trees in the same shape lets treeView1_AfterExpand find the matching
        /// node in treeView2 by index.
        /// </summary>
        public void ShowTableResults()
        {
            TreeNode newNode1;
            TreeNode newNode2;

            this.treeView1.Nodes.Add(sqlCompare.userSQLServers[0].Database.ToString(), sqlCompare.userSQLServers[0].Database.ToString(), 0, 0);
            this.treeView2.Nodes.Add(sqlCompare.userSQLServers[1].Database.ToString(), sqlCompare.userSQLServers[1].Database.ToString(), 0, 0);

            newNode1 = null;
            newNode2 = null;

            string tableA;
            string tableB;
            int iParent;
            tableA = "";
            tableB = "";
            iParent = 0;

            // The report's database names are set only here, so in the other modes newReport keeps
            // its initial values for them.
            this.newReport._database1Name = sqlCompare.userSQLServers[0].SQLInstance.ToString() + " " + sqlCompare.userSQLServers[0].Database.ToString();
            this.newReport._database2Name = sqlCompare.userSQLServers[1].SQLInstance.ToString() + " " + sqlCompare.userSQLServers[1].Database.ToString();


            foreach (TableInfo ti in tableInfo)
            {
                if (ti.compareTable)
                {
                    if (ti.identical != 3)
                    {

                        // A table node is added only when the name differs from the previous
                        // entry's, held in tableB. Example: entries Orders/Id, Orders/Name,
                        // Items/Id give Orders at index 0 and Items at index 1. iParent stays 0
                        // for the first table because tableB is still empty, then rises by one at
                        // each later name change, so Nodes[iParent] is always the table node just
                        // added. This relies on each table's entries being consecutive.
                        tableA = ti.tableName;
                        if (tableA != tableB)
                        {
                            newNode1 = this.treeView1.Nodes[0].Nodes.Add(ti.tableName.ToString(), ti.tableName.ToString(), 1, 1);
                            newNode2 = this.treeView2.Nodes[0].Nodes.Add(ti.tableName.ToString(), ti.tableName.ToString(), 1, 1);
                            if (tableB != "")
                            {
                                iParent = iParent + 1;
                            }
                            tableB = tableA;
                            
                        }

                        TreeNode newNodex = null;
                        TreeNode newNodey = null;
                        foreach (TableInfo ti2 in tableInfo)
                        {

                            // Each first-side column is paired with every second-side entry of the
                            // same table and column name. Each pair adds a column node in both
                            // trees, treeView1 from the first database and treeView2 from the
                            // second, in the same order so their indices line up.
                            if (ti.tableName == ti2.tableName && ti.compareTable && !ti2.compareTable)
                            {

                                foreach (TableColumns tc in ti.tableColumns)
                                {
                                    foreach (TableColumns tc2 in ti2.tableColumns)
                                    {
                                        if (tc.columnName == tc2.columnName)
                                        {


                                            newNodex = this.treeView1.Nodes[0].Nodes[iParent].Nodes.Add("Column : " + tc.columnName.ToString(), "Column Name: " + tc.columnName.ToString(), 1, 1);
                                            newNodey = this.treeView2.Nodes[0].Nodes[iParent].Nodes.Add("Column : " + tc.columnName.ToString(), "Column Name: " + tc.columnName.ToString(), 1, 1);

                                            newNodex.Nodes.Add("Collation: " + tc.collat.ToString(), "Collation: " + tc.collat.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Computed: " + tc.computed.ToString(), "Computed: " + tc.computed.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Fixed Length: " + tc.fixedleng.ToString(), "Fixed Length: " + tc.fixedleng.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Length: " + tc.length.ToString(), "Length: " + tc.length.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Nullable: " + tc.nullable.ToString(), "Nullable: " + tc.nullable.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Precision: " + tc.prec.ToString(), "Precision: " + tc.prec.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Scale: " + tc.scale.ToString(), "Scale: " + tc.scale.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Trim: " + tc.trimtrail.ToString(), "Trim: " + tc.trimtrail.ToString(), 4, 4);
                                            newNodex.Nodes.Add("Type: " + tc.type.ToString(), "Type: " + tc.type.ToString(), 4, 4);

                                            newNodey.Nodes.Add("Collation: " + tc2.collat.ToString(), "Collation: " + tc2.collat.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Computed: " + tc2.computed.ToString(), "Computed: " + tc2.computed.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Fixed Length: " + tc2.fixedleng.ToString(), "Fixed Length: " + tc2.fixedleng.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Length: " + tc2.length.ToString(), "Length: " + tc2.length.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Nullable: " + tc2.nullable.ToString(), "Nullable: " + tc2.nullable.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Precision: " + tc2.prec.ToString(), "Precision: " + tc2.prec.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Scale: " + tc2.scale.ToString(), "Scale: " + tc2.scale.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Trim: " + tc2.trimtrail.ToString(), "Trim: " + tc2.trimtrail.ToString(), 4, 4);
                                            newNodey.Nodes.Add("Type: " + tc2.type.ToString(), "Type: " + tc2.type.ToString(), 4, 4);

                                            // For a differing column, the table node turns red in
                                            // both trees but is checked only in treeView1.
                                            // btnDeployColumnChangesLeft_Click later takes the
                                            // checked table nodes of treeView1 as the tables to
                                            // script.
                                            if (tc.identical == 1)
                                            {
                                                newNode1.ForeColor = System.Drawing.Color.Red;
                                                newNode1.Checked = true;
                                                newNodex.Nodes.Add("No Match", "No Match", 4, 4);
                                                newNodex.ForeColor = System.Drawing.Color.Red;

                                                newNode2.ForeColor = System.Drawing.Color.Red;
                                                newNodey.Nodes.Add("No Match", "No Match", 4, 4);
                                                newNodey.ForeColor = System.Drawing.Color.Red;

                                                // Any nullable value other than "yes" writes NOT
                                                // NULL.
                                                string strNullable = " NULL";
                                                if (tc.nullable != "yes")
                                                {
                                                    strNullable = " NOT NULL ";
                                                }
                                                // For a differing column, emits an ALTER COLUMN
                                                // using the first database's definition. Example:
                                                // table Orders, column Name, type varchar, length
                                                // 50, nullable "no" gives "ALTER TABLE Orders ALTER
                                                // COLUMN Name varchar (50) NOT NULL ". Types that
                                                // take no length, such as datetime and int, are
                                                // written without one (see ColumnTypeText).
                                                if (tc.type.ToString() != "datetime")
                                                    this.sbTable.AppendLine("ALTER TABLE " + ti.tableName + " ALTER COLUMN " + tc.columnName + " " + ColumnTypeText(tc.type.ToString(), tc.length, tc.prec, tc.scale) + strNullable);
                                                else
                                                    this.sbTable.AppendLine("ALTER TABLE " + ti.tableName + " ALTER COLUMN " + tc.columnName + " " + tc.type.ToString() + strNullable);

                                            }
                                            else if (tc.identical == 2)
                                            {
                                                newNodex.Nodes.Add("Match", "Match", 4, 4);
                                                newNodex.ForeColor = System.Drawing.Color.Black;

                                                newNodey.Nodes.Add("Match", "Match", 4, 4);
                                                newNodey.ForeColor = System.Drawing.Color.Black;
                                            }
                                            else if (tc.identical == 3)
                                            {
                                                newNodex = this.treeView1.Nodes[0].Nodes[iParent].Nodes.Add("Missing: " + tc.columnName.ToString(), "Missing: " + tc.columnName.ToString(), 1, 1);
                                                newNodey = this.treeView2.Nodes[0].Nodes[iParent].Nodes.Add("Missing: " + tc.columnName.ToString(), "Missing: " + tc.columnName.ToString(), 1, 1);

                                                newNodex.Nodes.Add("Not Found In Compared Table", "Not Found In Compared Table", 4, 4);
                                                newNodex.ForeColor = System.Drawing.Color.Purple;

                                                newNodey.Nodes.Add("Missing In table", "Missing In table", 4, 4);
                                                newNodey.Nodes[0].ForeColor = System.Drawing.Color.Purple;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // Appends first-database-only tables after the shared ones, labelled in both trees so
            // the rows still line up. Example: Logs only in the first database gives "Logs<Ophaned
            // Table> " in treeView1 and "Logs<DOES NOT EXIST> " in treeView2, once per run of
            // consecutive entries.
            tableB = "";
            foreach (TableInfo ti in tableInfo)
            {
                tableA = ti.tableName;
                if (tableA != tableB)
                {
                    if (ti.compareTable)
                    {
                        if (ti.identical == 3)
                        {
                            newNode1 = this.treeView1.Nodes[0].Nodes.Add(ti.tableName.ToString() + "<Ophaned Table> ", ti.tableName.ToString() + "<Ophaned Table> ", 1, 1);
                            newNode2 = this.treeView2.Nodes[0].Nodes.Add(ti.tableName.ToString() + "<DOES NOT EXIST> ", ti.tableName.ToString() + "<DOES NOT EXIST> ", 1, 1);
                            newNode1.ForeColor = System.Drawing.Color.Red;
                            newNode2.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    tableB = tableA;
                }
            }

            // Same for second-database-only tables, with the two labels swapped between the trees.
            tableB = "";
            foreach (TableInfo ti in tableInfo)
            {

                tableA = ti.tableName;
                if (tableA != tableB)
                {
                    if (!ti.compareTable)
                    {
                        if (ti.identical == 3)
                        {
                            newNode1 = this.treeView1.Nodes[0].Nodes.Add(ti.tableName.ToString() + "<DOES NOT EXIST> ", ti.tableName.ToString() + "<DOES NOT EXIST> ", 1, 1);

                            newNode2 = this.treeView2.Nodes[0].Nodes.Add(ti.tableName.ToString() + "<Ophaned Table> ", ti.tableName.ToString() + "<Ophaned Table> ", 1, 1);
                            newNode1.ForeColor = System.Drawing.Color.Red;
                            newNode2.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    tableB = tableA;
                }
            }
            // Nodes.Count counts only top-level nodes, here the single database root after one
            // run, so this gives 101. The expand and collapse handlers then move the maximum by 3
            // each time.
            this.vScrollBar1.Maximum = this.treeView1.Nodes.Count + 100;
        }


        /// <summary>
        /// Adds one row per TableComparisons to both trees at the same index. Each row has a value
        /// line (title plus value) and, for procedures and views, a Match line. Red and checked
        /// marks a difference, black a match, and purple an object found in one database only.
        /// </summary>
        public void ShowProcedureResults()
        {
            int iParent = 0;
            this.treeView1.Nodes.Add(sqlCompare.userSQLServers[0].Database.ToString(), sqlCompare.userSQLServers[0].Database.ToString(), 0, 0);
            this.treeView2.Nodes.Add(sqlCompare.userSQLServers[1].Database.ToString(), sqlCompare.userSQLServers[1].Database.ToString(), 0, 0);
            TreeNode newNode;
            foreach (TableComparisons comp in tableResults)
            {
                // The title comes from userSQLServers[0].Query, while the Match line below depends
                // on onloadServer.Query. When no kind matches, title keeps its earlier value.
                // Example: a procedure row shows "Modified Date: " followed by its modify_date
                // text.
                if (sqlCompare.userSQLServers[0].Query == "Table")
                {
                    title = "Columns: ";
                }
                if (sqlCompare.userSQLServers[0].Query == "StoredProcedure" ||
                sqlCompare.userSQLServers[0].Query == "Views")
                {
                    title = "Modified Date: ";
                }

                if (sqlCompare.userSQLServers[0].Query == "DatabaseFiles")
                {
                    title = "File Size: ";
                }

                if (comp.identical == 1)
                {
                    newNode = this.treeView1.Nodes[0].Nodes.Add(comp.tableA, comp.tableA, 1, 1);
                    newNode.Nodes.Add(title + comp.tableA_columns.ToString(), title + comp.tableA_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Red;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Red;
                    newNode.Checked = true;
                    if (onloadServer.Query == "StoredProcedure" ||
                        onloadServer.Query == "Views")
                    {
                        // Nodes[0] below is still the value line added above, so the Match line
                        // itself keeps the tree's default colour. Here it reads "false" when the
                        // bodies differ.
                        newNode.Nodes.Add("Match:" + comp.storedProcsMatch.ToString(), "Match:" + comp.storedProcsMatch.ToString(), 2, 2);
                        newNode.ForeColor = System.Drawing.Color.Red;
                        newNode.Nodes[0].ForeColor = System.Drawing.Color.Red;
                        newNode.Checked = true;
                    }

                    newNode = this.treeView2.Nodes[0].Nodes.Add(comp.tableB, comp.tableB, 1, 1);
                    newNode.Nodes.Add(title + comp.tableB_columns.ToString(), title + comp.tableB_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Red;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Red;
                    newNode.Checked = true;
                    if (onloadServer.Query == "StoredProcedure" ||
                        onloadServer.Query == "Views")
                    {
                        newNode.Nodes.Add("Match:" + comp.storedProcsMatch.ToString(), "Match:" + comp.storedProcsMatch.ToString(), 2, 2);
                        newNode.ForeColor = System.Drawing.Color.Red;
                        newNode.Nodes[0].ForeColor = System.Drawing.Color.Red;
                        newNode.Checked = true;
                    }
                }
                else if (comp.identical == 2)
                {
                    newNode = this.treeView1.Nodes[0].Nodes.Add(comp.tableA, comp.tableA, 1, 1);
                    newNode.Nodes.Add(title + comp.tableA_columns.ToString(), title + comp.tableA_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Black;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Black;
                    if (onloadServer.Query == "StoredProcedure" ||
                        onloadServer.Query == "Views")
                    {
                        // This branch writes "Match: " with a space, unlike "Match:" in the
                        // differing branch, so code reading node text sees two forms.
                        newNode.Nodes.Add("Match: " + comp.storedProcsMatch.ToString(), "Match: " + comp.storedProcsMatch.ToString(), 2, 2);
                        newNode.ForeColor = System.Drawing.Color.Black;
                        newNode.Nodes[0].ForeColor = System.Drawing.Color.Black;
                        newNode.Checked = true;
                    }

                    newNode = this.treeView2.Nodes[0].Nodes.Add(comp.tableB, comp.tableB, 1, 1);
                    newNode.Nodes.Add(title + comp.tableB_columns.ToString(), title + comp.tableB_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Black;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Black;
                    if (onloadServer.Query == "StoredProcedure" ||
                        onloadServer.Query == "Views")
                    {
                        newNode.Nodes.Add("Match: " + comp.storedProcsMatch.ToString(), "Match: " + comp.storedProcsMatch.ToString(), 2, 2);
                        newNode.ForeColor = System.Drawing.Color.Black;
                        newNode.Nodes[0].ForeColor = System.Drawing.Color.Black;
                        newNode.Checked = true;
                    }
                }
                else if (comp.identical == 3)
                {
                    // For a one-side-only object, the absent side's node and value line both show
                    // its "Missing In: " text.
                    newNode = this.treeView1.Nodes[0].Nodes.Add(comp.tableA, comp.tableA, 1, 1);
                    newNode.Nodes.Add(title + comp.tableA_columns.ToString(), title + comp.tableA_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Purple;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Purple;
                    newNode.Checked = true;
                    newNode = this.treeView2.Nodes[0].Nodes.Add(comp.tableB, comp.tableB, 1, 1);
                    newNode.Nodes.Add(title + comp.tableB_columns.ToString(), title + comp.tableB_columns.ToString(), 2, 2);
                    newNode.ForeColor = System.Drawing.Color.Purple;
                    newNode.Nodes[0].ForeColor = System.Drawing.Color.Purple;
                    newNode.Checked = true;
                }
                iParent++;
            }

            this.vScrollBar1.Maximum = this.treeView1.Nodes.Count + 100;
        }

        public void ClearListBoxes()
        {
            this.listTablesA.Clear();
            this.listTablesB.Clear();

        }

        /// <summary>
        /// Reads one server's object list for the current mode from entry iTableCount. It stores
        /// each name and value on that side, plus procedure or view definitions, or one tableInfo
        /// entry per column for tables. Entry 0 fills the first-database side and any other entry
        /// fills the second; each call then advances iTableCount.
        /// </summary>
        public void GetTablesInfo()
        {
            DataSet sResults = new DataSet();
            DataTable sTable = new DataTable();
            string Query = "";

            if (onloadServer.Query == "Table")
            {
                // Names come out qualified as schema.table, and the two catalog views are joined
                // on the table name alone.
                Query = "Select S.TABLE_SCHEMA + '.' + S.TABLE_NAME as name, max_column_id_used from sys.tables T inner join INFORMATION_SCHEMA.Tables S on t.name=S.TABLE_NAME";
            }
            if (onloadServer.Query == "StoredProcedure")
            {
                // Names from sys.procedures and sys.views carry no schema.
                Query = "Select name, modify_date from sys.procedures order by name, create_Date desc";
            }
            if (onloadServer.Query == "Views")
            {
                Query = "Select name, modify_date from sys.views order by name, create_Date desc";
            }
            if (onloadServer.Query == "DatabaseFiles")
            {
                // sys.sysfiles gives size in 8 KB pages, and it is compared as text like the other
                // values.
                Query = "Select name, size from sys.sysfiles order by size";
            }

            bl.CloseConnection();
            // Connects with instance and database only, whatever the entry's AuthenticationType.
            bl.OpenSQLConnection(sqlCompare.userSQLServers[iTableCount].SQLInstance, sqlCompare.userSQLServers[iTableCount].Database);
            sResults = bl.GetDatabaseRecords(Query);

            sTable = sResults.Tables[0];
            foreach (DataRow row in sTable.Rows)
            {
                if (iTableCount == 0)
                {
                    // Hashtable.Add throws ArgumentException on a name already present. This call
                    // sits outside the try blocks, so a repeated name ends the load with that
                    // exception.
                    this.listTablesA.Add(row[0].ToString(), row[1].ToString());
                    if (onloadServer.Query == "StoredProcedure" ||
                        onloadServer.Query == "Views")
                    {
                        DataSet sBodyA = new DataSet();
                        DataTable sTableBodyA = new DataTable();
                        StringBuilder sbBodyA = new StringBuilder();

                        try
                        {
                            // sp_helptext returns the definition in rows. Each row is trimmed,
                            // which also drops its line break, and the rows are appended with
                            // nothing between them. Example: rows "CREATE PROCEDURE p AS\r\n" and
                            // "  SELECT 1\r\n" give "CREATE PROCEDURE p ASSELECT 1". A failure is
                            // swallowed and the object simply gets no body entry.
                            sBodyA = bl.GetDatabaseRecords("sp_helptext " + QuoteSqlLiteral(row[0].ToString()));
                            sTableBodyA = sBodyA.Tables[0];
                            foreach (DataRow rowBodyA in sTableBodyA.Rows)
                            {
                                sbBodyA.Append(rowBodyA[0].ToString().Trim());
                            }
                            this.storedProcA.Add(row[0].ToString(), sbBodyA.ToString());
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (onloadServer.Query == "Table")
                    {
                        DataSet sBodyA = new DataSet();
                        DataTable sTableBodyA = new DataTable();
                        try
                        {
                            // Every "dbo." is removed before calling sp_help, so "dbo.Orders"
                            // becomes 'Orders' while "sales.Orders" stays qualified. Tables[1] is
                            // sp_help's column list, read by position: name, type, computed,
                            // length, prec, scale, nullable, trim trailing blanks, fixed length,
                            // collation.
                            sBodyA = bl.GetDatabaseRecords("sp_help " + QuoteSqlLiteral(row[0].ToString().Replace("dbo.", "")));
                            sTableBodyA = sBodyA.Tables[1];
                            foreach (DataRow rowBodyA in sTableBodyA.Rows)
                            {
                                // Each column row becomes its own TableInfo. A table whose sp_help
                                // call fails adds no entries, so if the other database has that
                                // table, getTableResults reports it as missing from this one.
                                TableInfo tbl = new TableInfo();
                                TableColumns tblColumn = new TableColumns();
                                tbl.compareTable = true;
                                tbl.tableName = row[0].ToString().Replace("dbo.", "");
                                tblColumn.columnName = rowBodyA[0].ToString();
                                tblColumn.type = rowBodyA[1].ToString();
                                tblColumn.computed = rowBodyA[2].ToString();
                                tblColumn.length = rowBodyA[3].ToString();
                                tblColumn.prec = rowBodyA[4].ToString();
                                tblColumn.scale = rowBodyA[5].ToString();
                                tblColumn.nullable = rowBodyA[6].ToString();
                                tblColumn.trimtrail = rowBodyA[7].ToString();
                                tblColumn.fixedleng = rowBodyA[8].ToString();
                                tblColumn.collat = rowBodyA[9].ToString();
                                tbl.tableColumns.Add(tblColumn);
                                tableInfo.Add(tbl);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    this.listTablesB.Add(row[0].ToString(), row[1].ToString());
                    if (onloadServer.Query == "StoredProcedure" ||
                    onloadServer.Query == "Views")
                    {
                        try
                        {
                            DataSet sBodyB = new DataSet();
                            DataTable sTableBodyB = new DataTable();
                            StringBuilder sbBodyB = new StringBuilder();
                            sBodyB = bl.GetDatabaseRecords("sp_helptext " + QuoteSqlLiteral(row[0].ToString().Replace("dbo.", "")));
                            sTableBodyB = sBodyB.Tables[0];
                            foreach (DataRow rowBodyB in sTableBodyB.Rows)
                            {
                                sbBodyB.Append(rowBodyB[0].ToString().Trim());
                            }
                            this.storedProcB.Add(row[0].ToString(), sbBodyB.ToString());
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (onloadServer.Query == "Table")
                    {
                        try
                        {
                            DataSet sBodyB = new DataSet();
                            DataTable sTableBodyB = new DataTable();
                            sBodyB = bl.GetDatabaseRecords("sp_help " + QuoteSqlLiteral(row[0].ToString().Replace("dbo.", "")));
                            sTableBodyB = sBodyB.Tables[1];
                            foreach (DataRow rowBodyB in sTableBodyB.Rows)
                            {
                                TableInfo tbl = new TableInfo();
                                TableColumns tblColumn = new TableColumns();
                                // compareTable false is what marks an entry as coming from the
                                // second database throughout the compare and display code.
                                tbl.compareTable = false;
                                tbl.tableName = row[0].ToString().Replace("dbo.", "");
                                tblColumn.columnName = rowBodyB[0].ToString();
                                tblColumn.type = rowBodyB[1].ToString();
                                tblColumn.computed = rowBodyB[2].ToString();
                                tblColumn.length = rowBodyB[3].ToString();
                                tblColumn.prec = rowBodyB[4].ToString();
                                tblColumn.scale = rowBodyB[5].ToString();
                                tblColumn.nullable = rowBodyB[6].ToString();
                                tblColumn.trimtrail = rowBodyB[7].ToString();
                                tblColumn.fixedleng = rowBodyB[8].ToString();
                                tblColumn.collat = rowBodyB[9].ToString();
                                tbl.tableColumns.Add(tblColumn);
                                tableInfo.Add(tbl);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // Advances to the next server entry. It is not reached if an exception escapes above,
            // and the next call would then read the same entry again.
            iTableCount++;
        }
        #region Events

        #region TreeView Events

        /// <summary>
        /// Expansion is copied from treeView1 to treeView2 only, by index path, and this works
        /// because both trees were built in the same shape. Any exception, such as an index that
        /// treeView2 lacks, is swallowed, and the scroll range grows regardless.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A table node (level 1) maps to treeView2.Nodes[0].Nodes at the same index.
                // Example: expanding column 2 of table 1 expands
                // treeView2.Nodes[0].Nodes[1].Nodes[2]. Expanding the root itself (index 0)
                // expands treeView2's first table, but only if treeView2's root is already open.
                if (this.treeView2.Nodes[0].IsExpanded)
                {
                    // A column node is found under the table at its parent's index.
                    (e.Node.Level == 2 ? this.treeView2.Nodes[0].Nodes[e.Node.Parent.Index] : this.treeView2.Nodes[0]).Nodes[e.Node.Index].Expand();
                }
                // The first time the root opens, treeView2's root is still collapsed, so this step
                // is the one that opens it.
                if (this.treeView1.Nodes[0].IsExpanded)
                {
                    this.treeView2.Nodes[0].Expand();
                }
            }
            catch (Exception)
            {
            }
            // Grows by a fixed 3 per expansion, however many child nodes appear.
            this.vScrollBar1.Maximum = vScrollBar1.Maximum + 3;
        }

        /// <summary>
        /// Only a collapse of the root is copied; collapsing a table or column leaves treeView2 as
        /// it is. The range shrinks by 3 on every collapse.
        /// </summary>
        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (!this.treeView1.Nodes[0].IsExpanded)
            {
                this.treeView2.Nodes[0].Collapse();
            }
            this.vScrollBar1.Maximum = vScrollBar1.Maximum - 3;
        }

        private void treeView2_AfterCollapse(object sender, TreeViewEventArgs e)
        {

        }

        private void treeView2_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Moves both trees by exactly one line per Scroll event, down when the value rose and up
        /// when it fell, whatever distance the value moved. LargeChange is 1, so page clicks also
        /// move one line.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                if (e.NewValue > e.OldValue)
                {
                    SendMessage(this.treeView1.Handle, WM_VSCROLL, (UIntPtr)1, (IntPtr)0);
                    SendMessage(this.treeView2.Handle, WM_VSCROLL, (UIntPtr)1, (IntPtr)0);
                }
                else
                {
                    SendMessage(this.treeView1.Handle, WM_VSCROLL, (UIntPtr)0, (IntPtr)0);
                    SendMessage(this.treeView2.Handle, WM_VSCROLL, (UIntPtr)0, (IntPtr)0);
                }
            }
        }

        /// <summary>
        /// Builds script text against the first database and shows it. In Table mode the text is
        /// the ALTER COLUMN lines already in sbTable; in other modes it is the definitions of
        /// differing or first-database-only objects. In every mode, the text for
        /// first-database-only tables comes from GenerateScript.
        /// </summary>
        private void btnDeployChangesLeft_Click(object sender, EventArgs e)
        {
            // The SMO server gets its login below, for non-Windows authentication, before it is
            // passed to GenerateScript.
            Microsoft.SqlServer.Management.Smo.Server sqlServerSMO = new Microsoft.SqlServer.Management.Smo.Server(sqlCompare.userSQLServers[0].SQLInstance.ToString());
            if (onloadServer.Query != "Table")
            {
                List<string> sTables = new List<string>();
                for (int iCount = 0; iCount < this.treeView1.Nodes[0].Nodes.Count; iCount++)
                {
                    if (this.treeView1.Nodes[0].Nodes[iCount].Checked)
                    {
                        sTables.Add(this.treeView1.Nodes[0].Nodes[iCount].Text.ToString());
                    }
                }
                // Reopens bl on the first database with instance and database only.
                bl.CloseConnection();
                bl.OpenSQLConnection(sqlCompare.userSQLServers[0].SQLInstance, sqlCompare.userSQLServers[0].Database);

                if (onloadServer.Query != "Table")
                {
                    // Clearing means each click in these modes rebuilds the text from tableResults
                    // instead of adding to earlier output. In Table mode sbTable is kept, so each
                    // click repeats the same ALTER lines.
                    if (this.sbTable.Length != 0)
                        sbTable.Remove(0, sbTable.Length);
                }
                DataSet sResults = new DataSet();
                DataTable sTable = new DataTable();
                foreach (TableComparisons tblItems in tableResults)
                {
                    // An object only in the second database has the "Missing In:" text in place
                    // of its first-side name, so there is nothing to read from the first database.
                    if (tblItems.identical != 2 && !tblItems.tableA.StartsWith("Missing In: "))
                    {
                        // Matching objects (2) are skipped. A differing object (1) has CREATE
                        // rewritten to ALTER, and a first-database-only object (3) keeps its
                        // CREATE text. Each sp_helptext row is rewritten and appended on its own.
                        // Example: "create   view dbo.v" becomes "ALTER   view dbo.v", since $1
                        // keeps the spacing and $2 the word's own casing.
                        sResults = bl.GetDatabaseRecords("Exec Sp_Helptext " + QuoteSqlLiteral(tblItems.tableA));
                        sTable = sResults.Tables[0];
                        foreach (DataRow row in sTable.Rows)
                        {
                            if (tblItems.identical == 1)
                            {
                                // CREATE PROCEDURE or CREATE VIEW is matched in any casing and
                                // the rest of the text keeps its own.
                                this.sbTable.AppendLine(Regex.Replace(row["Text"].ToString(), @"\bCREATE(\s+)(PROCEDURE|VIEW)\b", "ALTER$1$2", RegexOptions.IgnoreCase));
                            }
                            else if (tblItems.identical == 3)
                            {
                                this.sbTable.AppendLine(row["Text"].ToString());
                            }
                        }
                    }
                }


            }
            // The combined text starts with sbTable, followed by the generated table script.
            StringBuilder sbTables = new StringBuilder();
            string strTableA = sbTable.ToString();
            sbTables.AppendLine(strTableA);

            string strTableNameA = "";
            string strTableNameB = "";

            List<string> deployTbl = new List<string>();

            // Collects first-database tables marked missing from the second (identical 3 with
            // compareTable true), one name per run of consecutive entries, so Logs with three
            // column entries is listed once. In the other modes tableInfo is empty and so is this
            // list.
            foreach (TableInfo tableItems in tableInfo)
            {
                strTableNameA = tableItems.tableName;
                if (tableItems.identical == 3 && tableItems.compareTable)
                {
                    if (strTableNameA != strTableNameB)
                    {
                        deployTbl.Add(tableItems.tableName);
                    }
                }
                strTableNameB = strTableNameA;
            }

            // A non-zero AuthenticationType switches SMO from integrated security to the entry's
            // stored login and password.
            if (sqlCompare.userSQLServers[0].AuthenticationType != 0)
            {
                sqlServerSMO.ConnectionContext.LoginSecure = false;
                sqlServerSMO.ConnectionContext.Login = sqlCompare.userSQLServers[0].Login;
                sqlServerSMO.ConnectionContext.Password = sqlCompare.userSQLServers[0].Password;
            }
            // newScriptOptions holds the choices from the options form when reached through
            // Handler_UpdateChoices; otherwise it is the OptionsSelected created with the form.
            sbTables.AppendLine(bl.GenerateScript(sqlServerSMO, sqlCompare.userSQLServers[0].Database.ToString(), deployTbl, newScriptOptions).ToString());
            ShowTextResults child = new ShowTextResults(mainForm, sbTables.ToString());
            child.MdiParent = mainForm;
            child.Show();
        }

        /// <summary>
        /// Takes the checked table nodes of treeView1 as table names and reads each table's columns
        /// from both databases with sp_columns. It then writes an ALTER COLUMN using the first
        /// database's definition for every column present in both whose type text or length
        /// differs. Unlike the lines from ShowTableResults, these carry no NULL or NOT NULL part.
        /// </summary>
        private void btnDeployColumnChangesLeft_Click(object sender, EventArgs e)
        {
            List<string> sTables = new List<string>();
            for (int iCount = 0; iCount < this.treeView1.Nodes[0].Nodes.Count; iCount++)
            {
                if (this.treeView1.Nodes[0].Nodes[iCount].Checked)
                {
                    sTables.Add(this.treeView1.Nodes[0].Nodes[iCount].Text.ToString());
                }
            }

            DataSet sResults = new DataSet();
            DataTable sTable = new DataTable();
            List<Model.Model.DatabaseColumns> dbColumns0 = new List<Model.Model.DatabaseColumns>();
            List<Model.Model.DatabaseColumns> dbColumns1 = new List<Model.Model.DatabaseColumns>();

            int DBCount = 0;
            // Entry 0 fills dbColumns0 and entry 1 fills dbColumns1; later entries are read but
            // kept nowhere.
            foreach (UserSQLServers uSQLServers in sqlCompare.userSQLServers)
            {
                bl.CloseConnection();
                bl.OpenSQLConnection(uSQLServers.SQLInstance, uSQLServers.Database);
                foreach (string TableName in sTables)
                {
                    // The name is passed with every "dbo." removed; a call that returns no result
                    // set adds nothing.
                    sResults = bl.GetDatabaseRecords("exec sp_columns " + QuoteSqlLiteral(TableName.Replace("dbo.", "")));
                    if (sResults.Tables.Count > 0)
                    {
                        sTable = sResults.Tables[0];
                        foreach (DataRow dr in sTable.Rows)
                        {
                            Model.Model.DatabaseColumns dbc = new Model.Model.DatabaseColumns();
                            dbc.TableName = dr["Table_Name"].ToString();
                            dbc.ColumnName = dr["Column_Name"].ToString();
                            // The type is kept as ALTER COLUMN writes it, with its length or its
                            // precision and scale where it takes them.
                            dbc.ColumnType = ColumnTypeText(dr["Type_Name"].ToString(), dr["Length"].ToString(), dr["Precision"].ToString(), dr["Scale"].ToString());
                            // Convert.ToInt32 throws FormatException if sp_columns gives a length
                            // that is not a whole number.
                            dbc.ColumnLength = Convert.ToInt32(dr["Length"].ToString());
                            if (DBCount == 0)
                            {
                                dbColumns0.Add(dbc);
                            }
                            if (DBCount == 1)
                            {
                                dbColumns1.Add(dbc);
                            }
                        }
                    }
                }
                DBCount++;
            }

            StringBuilder sbTables = new StringBuilder();
            string TableNameA = "";
            string TableNameB = "";

            foreach (Model.Model.DatabaseColumns dbCols0 in dbColumns0)
            {
                if (TableNameA.ToString() != "" && TableNameB.ToString() != "")
                {
                    if (TableNameA != dbCols0.TableName.ToString())
                    {
                        TableNameA = TableNameB;
                        TableNameB = dbCols0.TableName.ToString();
                    }
                }
                if (TableNameA == "")
                {
                    TableNameA = dbCols0.TableName.ToString();
                    TableNameB = dbCols0.TableName.ToString();
                }
                else if (TableNameB == "")
                {
                    TableNameB = dbCols0.TableName.ToString();
                }

                // Every first-database column is checked against every second-database column, and
                // pairs are formed on equal table and column names. Example: Orders.Name with
                // length 100 in the first database and 60 in the second gives ColumnTypes
                // "nvarchar (50)" and "nvarchar (30)", which produces "ALTER TABLE Orders ALTER
                // COLUMN Name nvarchar (50)". A column on only one side produces nothing.
                foreach (Model.Model.DatabaseColumns dbCols1 in dbColumns1)
                {
                    if (dbCols0.TableName == dbCols1.TableName && dbCols0.ColumnName == dbCols1.ColumnName)
                    {
                        if (dbCols0.ColumnType != dbCols1.ColumnType ||
                        dbCols0.ColumnLength != dbCols1.ColumnLength)
                        {
                            // ColumnType already holds the length where the type takes one.
                            sbTables.AppendLine("ALTER TABLE " + dbCols0.TableName + " ALTER COLUMN " + dbCols0.ColumnName + " " + dbCols0.ColumnType.ToString());
                        }
                    }
                }
            }
            ShowTextResults child = new ShowTextResults(mainForm, sbTables.ToString());
            child.MdiParent = mainForm;
            child.Show();
        }

        /// <summary>
        /// Without FullVersion nothing is generated. In Table mode the options form opens first,
        /// and generation runs from Handler_UpdateChoices when that form raises choicesUpdated.
        /// Each click creates a new form and a new subscription. Other modes generate at once. The
        /// mode here is read from userSQLServers[0].Query.
        /// </summary>
        private void toolStripGenerateSQLScript_Click(object sender, EventArgs e)
        {
            this.sqlCompare = SQLCompare.Instance;
            if (this.sqlCompare.FullVersion == false)
            {
                MessageBox.Show("Not available in Unregistered version", "Unregistered version");
                return;
            }
            if (this.sqlCompare.userSQLServers[0].Query == "Table")
            {
                compareOptionsScript = new CompareOptionsScriptIncludes();
                compareOptionsScript.choicesUpdated += Handler_UpdateChoices;
                compareOptionsScript.MdiParent = mainForm;
                compareOptionsScript.Show();
            }
            else
            {
                this.btnDeployChangesLeft_Click(this, null);
            }

        }
        public void Handler_UpdateChoices(object sender, EventArgs e)
        {
            // newScriptOptions must be set before btnDeployChangesLeft_Click, which passes it to
            // GenerateScript.
            this.newScriptOptions = compareOptionsScript.returnOptions;
            this.btnDeployChangesLeft_Click(this, null);            
        }
        /// <summary>
        /// Holds the latest options form, so Handler_UpdateChoices can read its returnOptions.
        /// </summary>
        CompareOptionsScriptIncludes compareOptionsScript;
        private Model.Model.OptionsSelected _newOptions = new Model.Model.OptionsSelected();

        /// <summary>
        /// Field initializers run before the constructor body, so newReport already exists when
        /// CompareTables, called from the constructor, adds items. Their _itemMatch uses the same
        /// codes: 1 differs, 2 matches, 3 one side only.
        /// </summary>
        Report newReport = new Report();
        Model.Model.OptionsSelected newOptions = new Model.Model.OptionsSelected();
        Model.Model.OptionsSelected newScriptOptions = new Model.Model.OptionsSelected();

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// StoredProcedure mode builds the definition script; every other mode, including Views,
        /// builds the column-change script from the checked nodes of treeView1.
        /// </summary>
        private void toolStripGenerateSQLReport_Click(object sender, EventArgs e)
        {
            if (onloadServer.Query == "StoredProcedure")
            {
                btnDeployChangesLeft_Click(this, null);
            }
            else
            {
                this.btnDeployColumnChangesLeft_Click(this, null);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Opens a CompareTextScreen with the selected node's display text. That is an object or
        /// table name for a top-level row, or a detail line such as "Modified Date: ..." when a
        /// child node is selected.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            string procName = "";
            procName = this.treeView1.SelectedNode.Text.ToString();
            this.ShowMDIChild(procName);
        }

        private void ShowMDIChild(string Procedure)
        {
            CompareTextScreen child = new CompareTextScreen(this.mainForm, Procedure);
            child.MdiParent = this.mainForm;
            child.Show();
        }
        #endregion

        #endregion TreeView Events

        /// <summary>
        /// Set for each row in ShowProcedureResults and kept between rows; it starts empty before
        /// the constructor body runs.
        /// </summary>
        string title = "";


        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// treeView1 always shows the first database and treeView2 the second. Both are filled in
        /// the same order, so a node's index path names the same object on both sides.
        /// </summary>
        private TreeView treeView1;
        private TreeView treeView2;
        /// <summary>
        /// Its Scroll event moves treeView1 and treeView2 together. Its Maximum is set after the
        /// trees are built and nudged by 3 on each expand and collapse in treeView1.
        /// </summary>
        private VScrollBar vScrollBar1;
        private ImageList imageList1;
        private VScrollBar vScrollBar2;
        private TreeView treeView3;
        private TreeView treeView4;
        private Chart chart1;
        private Button btnDeployChangesLeft;
        private Button btnDeployChangesRight;
        private Button btnDeployColumnChangesLeft;
        private Button btnDeployColumnChangesRight;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripGenerateSQLScript;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripGenerateSQLReport;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLCompareTool.CompareTableResults));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.treeView3 = new System.Windows.Forms.TreeView();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.treeView4 = new System.Windows.Forms.TreeView();
            this.btnDeployChangesLeft = new System.Windows.Forms.Button();
            this.btnDeployChangesRight = new System.Windows.Forms.Button();
            this.btnDeployColumnChangesLeft = new System.Windows.Forms.Button();
            this.btnDeployColumnChangesRight = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripGenerateSQLScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripGenerateSQLReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 53);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.vScrollBar1);
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.vScrollBar2);
            this.splitContainer1.Panel1.Controls.Add(this.treeView3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeView2);
            this.splitContainer1.Panel2.Controls.Add(this.treeView4);
            this.splitContainer1.Size = new System.Drawing.Size(911, 571);
            this.splitContainer1.SplitterDistance = 473;
            this.splitContainer1.TabIndex = 5;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(449, 2);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(24, 569);
            this.vScrollBar1.TabIndex = 6;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // treeView1
            // 
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(443, 565);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Database.bmp");
            this.imageList1.Images.SetKeyName(1, "Table.bmp");
            this.imageList1.Images.SetKeyName(2, "Folder.bmp");
            this.imageList1.Images.SetKeyName(3, "CompareDash.bmp");
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.LargeChange = 1;
            this.vScrollBar2.Location = new System.Drawing.Point(449, 2);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(24, 370);
            this.vScrollBar2.TabIndex = 6;
            // 
            // treeView3
            // 
            this.treeView3.ImageIndex = 0;
            this.treeView3.ImageList = this.imageList1;
            this.treeView3.Location = new System.Drawing.Point(3, 3);
            this.treeView3.Name = "treeView3";
            this.treeView3.SelectedImageIndex = 0;
            this.treeView3.Size = new System.Drawing.Size(443, 370);
            this.treeView3.TabIndex = 4;
            // 
            // treeView2
            // 
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Location = new System.Drawing.Point(3, 2);
            this.treeView2.Name = "treeView2";
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new System.Drawing.Size(428, 566);
            this.treeView2.TabIndex = 5;
            this.treeView2.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCollapse);
            this.treeView2.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterExpand);
            // 
            // treeView4
            // 
            this.treeView4.ImageIndex = 0;
            this.treeView4.ImageList = this.imageList1;
            this.treeView4.Location = new System.Drawing.Point(3, 2);
            this.treeView4.Name = "treeView4";
            this.treeView4.SelectedImageIndex = 0;
            this.treeView4.Size = new System.Drawing.Size(428, 370);
            this.treeView4.TabIndex = 5;
            // 
            // btnDeployChangesLeft
            // 
            this.btnDeployChangesLeft.Location = new System.Drawing.Point(262, 656);
            this.btnDeployChangesLeft.Name = "btnDeployChangesLeft";
            this.btnDeployChangesLeft.Size = new System.Drawing.Size(190, 23);
            this.btnDeployChangesLeft.TabIndex = 6;
            this.btnDeployChangesLeft.Text = "Deploy changes to right server";
            this.btnDeployChangesLeft.UseVisualStyleBackColor = true;
            this.btnDeployChangesLeft.Click += new System.EventHandler(this.btnDeployChangesLeft_Click);
            // 
            // btnDeployChangesRight
            // 
            this.btnDeployChangesRight.Location = new System.Drawing.Point(742, 656);
            this.btnDeployChangesRight.Name = "btnDeployChangesRight";
            this.btnDeployChangesRight.Size = new System.Drawing.Size(172, 23);
            this.btnDeployChangesRight.TabIndex = 7;
            this.btnDeployChangesRight.Text = "Delpoy changes to left server";
            this.btnDeployChangesRight.UseVisualStyleBackColor = true;
            // 
            // btnDeployColumnChangesLeft
            // 
            this.btnDeployColumnChangesLeft.Location = new System.Drawing.Point(262, 685);
            this.btnDeployColumnChangesLeft.Name = "btnDeployColumnChangesLeft";
            this.btnDeployColumnChangesLeft.Size = new System.Drawing.Size(190, 23);
            this.btnDeployColumnChangesLeft.TabIndex = 8;
            this.btnDeployColumnChangesLeft.Text = "Deploy only column changes";
            this.btnDeployColumnChangesLeft.UseVisualStyleBackColor = true;
            this.btnDeployColumnChangesLeft.Click += new System.EventHandler(this.btnDeployColumnChangesLeft_Click);
            // 
            // btnDeployColumnChangesRight
            // 
            this.btnDeployColumnChangesRight.Location = new System.Drawing.Point(745, 685);
            this.btnDeployColumnChangesRight.Name = "btnDeployColumnChangesRight";
            this.btnDeployColumnChangesRight.Size = new System.Drawing.Size(172, 23);
            this.btnDeployColumnChangesRight.TabIndex = 9;
            this.btnDeployColumnChangesRight.Text = "Deploy only column changes";
            this.btnDeployColumnChangesRight.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripGenerateSQLScript,
            this.toolStripSeparator1,
            this.toolStripGenerateSQLReport,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(914, 50);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripGenerateSQLScript
            // 
            this.toolStripGenerateSQLScript.AutoSize = false;
            this.toolStripGenerateSQLScript.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGenerateSQLScript.Image")));
            this.toolStripGenerateSQLScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGenerateSQLScript.Name = "toolStripGenerateSQLScript";
            this.toolStripGenerateSQLScript.Size = new System.Drawing.Size(131, 47);
            this.toolStripGenerateSQLScript.Text = "Generate SQL Script";
            this.toolStripGenerateSQLScript.Click += new System.EventHandler(this.toolStripGenerateSQLScript_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripGenerateSQLReport
            // 
            this.toolStripGenerateSQLReport.AutoSize = false;
            this.toolStripGenerateSQLReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGenerateSQLReport.Image")));
            this.toolStripGenerateSQLReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGenerateSQLReport.Name = "toolStripGenerateSQLReport";
            this.toolStripGenerateSQLReport.Size = new System.Drawing.Size(111, 47);
            this.toolStripGenerateSQLReport.Text = "Generate Report";
            this.toolStripGenerateSQLReport.Click += new System.EventHandler(this.toolStripGenerateSQLReport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // CompareTableResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 715);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnDeployColumnChangesRight);
            this.Controls.Add(this.btnDeployColumnChangesLeft);
            this.Controls.Add(this.btnDeployChangesRight);
            this.Controls.Add(this.btnDeployChangesLeft);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CompareTableResults";
            this.Text = "Compare Table Results";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
