/*
 * Drives the compare windows end to end. Sample sets the selected servers, CompareOptions.Compare
 * builds a CompareTableResults window for one mode, and the tests read its two tree views and
 * buttons. treeView1 holds the first selected server and treeView2 the second. Node texts and
 * colours carry the outcome: red for a differing table, black for a matching column, and purple
 * for an object present on one side only. The script tests press toolbar and option buttons, then
 * read the newest ShowTextResults child of the main form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class CompareTests
    {
        /// <summary>
        /// Every compare runs CompareA with authentication type 0 against CompareB with type 1, on
        /// a main form cleared of other children.
        /// </summary>
        static CompareTableResults Compare(string query)
        {
            MainForm form = Sample.MainForm();
            Sample.Select(Sample.Server("CompareA"), Sample.Server("CompareB", 1));
            return new CompareOptions(form).Compare(query);
        }

        /// <summary>
        /// Finds a second-level node by exact text under the first root of the named tree. Single
        /// fails if the text is missing or appears twice.
        /// </summary>
        static TreeNode Node(CompareTableResults results, string tree, string text)
        {
            return Sample.Field<TreeView>(results, tree).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        [Fact]
        public void TableModeMarksDifferingMatchingAndMissingTables()
        {
            // The orphan and missing markers are appended to the table name with a trailing space,
            // so each lookup below repeats that exact text.
            CompareTableResults results = Compare("Table");
            Assert.Equal(Color.Red, Node(results, "treeView1", "Customers").ForeColor);
            // A differing column gets its own child node, and that node's children include the
            // text No Match.
            Assert.Contains("No Match", Node(results, "treeView1", "Customers").Nodes.Cast<TreeNode>().Single(n => n.Text == "Column Name: Name").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Orders exists on both sides with equal columns, so its first child is drawn black.
            Assert.Equal(Color.Black, Node(results, "treeView1", "Orders").Nodes[0].ForeColor);
            Assert.Equal(Color.Red, Node(results, "treeView1", "Products").ForeColor);
            Assert.NotNull(Node(results, "treeView1", "AuditLog<Ophaned Table> "));
            Assert.NotNull(Node(results, "treeView2", "AuditLog<DOES NOT EXIST> "));
            Assert.NotNull(Node(results, "treeView1", "Suppliers<DOES NOT EXIST> "));
        }

        [Fact]
        public void ProcedureModeComparesTextWhenTheDatesDiffer()
        {
            // Procedures whose dates differ have their text compared: ListProducts differs and
            // AddOrder matches. The two results are written as Match:false and Match: true with
            // different spacing, which the asserts copy exactly.
            CompareTableResults results = Compare("StoredProcedure");
            Assert.Contains("Match:false", Node(results, "treeView1", "ListProducts").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("Match: true", Node(results, "treeView1", "AddOrder").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Color.Purple, Node(results, "treeView1", "PurgeAudit").ForeColor);
            // A procedure only the first server has is purple on its own tree and appears as
            // Missing In: CompareB on the second.
            Assert.Contains("Missing In: CompareB", Sample.Field<TreeView>(results, "treeView2").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ViewModeMarksTheSharedViewAndEachSidesOwn()
        {
            CompareTableResults results = Compare("Views");
            Assert.Contains("Match: true", Node(results, "treeView1", "vCustomerOrders").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Color.Purple, Node(results, "treeView1", "vProductList").ForeColor);
            // On the second tree the missing marker is the node text itself, so the lookup goes by
            // Missing In: CompareB.
            Assert.Equal(Color.Purple, Node(results, "treeView2", "Missing In: CompareB").ForeColor);
        }

        [Fact]
        public void DatabaseFilesModeComparesFilesByNameAndSize()
        {
            CompareTableResults results = Compare("DatabaseFiles");
            // Files are paired by logical name, and a paired file gets a File Size child first.
            // Each log file is named after its own database, so it finds no partner and turns
            // purple.
            Assert.StartsWith("File Size: ", Node(results, "treeView1", "CompareData").Nodes[0].Text);
            Assert.Equal(Color.Purple, Node(results, "treeView1", "CompareA_log").ForeColor);
            Assert.Equal(Color.Purple, Node(results, "treeView2", "CompareB_log").ForeColor);
            // Script generation stays switched off in this mode.
            Assert.False(Sample.Field<ToolStripButton>(results, "toolStripGenerateSQLScript").Enabled);
        }

        [Fact]
        public void GenerateSqlScriptInTableModeAltersChangedColumnsAndCreatesMissingTables()
        {
            CompareTableResults results = Compare("Table");
            MainForm form = Sample.MainForm();
            // The Generate SQL Script button opens the script options window as the newest
            // main-form child. Checking Indexes and pressing Script Now writes the script into a
            // ShowTextResults window.
            Sample.Field<ToolStripButton>(results, "toolStripGenerateSQLScript").PerformClick();
            CompareOptionsScriptIncludes options = Sample.Child<CompareOptionsScriptIncludes>(form);
            Sample.Field<CheckBox>(options, "chkIndexes").Checked = true;
            Sample.Field<Button>(options, "btnScriptNow").PerformClick();
            string script = Sample.ScriptText(form);
            // Changed columns become ALTER COLUMN statements with full type and nullability.
            // AuditLog, found only on the first server, is created whole with its primary key
            // added by a separate ALTER TABLE, and Orders, present on both sides, is not
            // re-created.
            Assert.Contains("ALTER TABLE Customers ALTER COLUMN Name nvarchar (100) NOT NULL", script);
            Assert.Contains("ALTER TABLE Products ALTER COLUMN Price decimal (10, 2) NULL", script);
            Assert.Contains("CREATE TABLE [dbo].[AuditLog](", script);
            Assert.Contains("ALTER TABLE [dbo].[AuditLog] ADD CONSTRAINT [PK__AuditLog__AuditId] PRIMARY KEY CLUSTERED", script);
            Assert.DoesNotContain("CREATE TABLE [dbo].[Orders]", script);
        }

        [Fact]
        public void DeployOnlyColumnChangesAndGenerateReportAlterTheDifferingTablesFromSpColumns()
        {
            CompareTableResults results = Compare("Table");
            // The left deploy button writes one ALTER COLUMN per differing column without
            // nullability, Customers before Products. The split accepts either line ending.
            Sample.Field<Button>(results, "btnDeployColumnChangesLeft").PerformClick();
            string script = Sample.ScriptText((MainForm)results.MdiParent);
            Assert.Equal(new[] { "ALTER TABLE Customers ALTER COLUMN Name nvarchar (100)", "ALTER TABLE Products ALTER COLUMN Price decimal (10, 2)" }, script.Trim().Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None));
            // In table mode the report button yields exactly the text the left deploy button
            // wrote.
            Sample.Field<ToolStripButton>(results, "toolStripGenerateSQLReport").PerformClick();
            Assert.Equal(script, Sample.ScriptText((MainForm)results.MdiParent));
        }

        [Fact]
        public void GenerateReportAndDeployInProcedureModeScriptTheDifferingAndMissingProcedures()
        {
            CompareTableResults results = Compare("StoredProcedure");
            // The report alters ListProducts using the first server's text, which is why ORDER BY
            // Name appears. It also creates PurgeAudit, which only the first server has, and
            // leaves out AddOrder, which is equal on both.
            Sample.Field<ToolStripButton>(results, "toolStripGenerateSQLReport").PerformClick();
            string script = Sample.ScriptText((MainForm)results.MdiParent);
            Assert.Contains("ALTER PROCEDURE dbo.ListProducts", script);
            Assert.Contains("ORDER BY Name", script);
            Assert.Contains("CREATE PROCEDURE dbo.PurgeAudit", script);
            Assert.DoesNotContain("AddOrder", script);

            // With the servers the other way round, the procedures only the second one has are
            // not looked up on the first.
            MainForm form = Sample.MainForm();
            // Swapping the order makes CompareB the first server, so PurgeAudit is now on the
            // second side only.
            Sample.Select(Sample.Server("CompareB", 1), Sample.Server("CompareA"));
            results = new CompareOptions(form).Compare("StoredProcedure");
            Sample.Field<ToolStripButton>(results, "toolStripGenerateSQLReport").PerformClick();
            // form is the same window Sample.MainForm returned, so its newest script window holds
            // this run's text.
            script = Sample.ScriptText(form);
            Assert.Contains("ALTER PROCEDURE dbo.ListProducts", script);
            Assert.DoesNotContain("PurgeAudit", script);
        }

        [Fact]
        public void CompareTextScreenShowsBothTextsWithTheDifferingLineRed()
        {
            MainForm form = Sample.MainForm();
            Sample.Select(Sample.Server("CompareA"), Sample.Server("CompareB", 1));
            // Loads the named procedure's text from each selected server into its own rich text
            // box: the first server on the left and the second on the right.
            CompareTextScreen screen = new CompareTextScreen(form, "ListProducts");
            RichTextBox left = Sample.Field<RichTextBox>(screen, "richTextBox1");
            RichTextBox right = Sample.Field<RichTextBox>(screen, "richTextBox2");
            // Lines line up by index, so the left line with ORDER BY Name has ORDER BY Price DESC
            // at the same index on the right.
            int line = left.Lines.ToList().FindIndex(l => l.Contains("ORDER BY Name"));
            Assert.Contains("ORDER BY Price DESC", right.Lines[line]);
            // Selecting five characters reads the colour at that spot. The differing line is red,
            // while the first line, equal on both sides, stays black.
            left.Select(left.GetFirstCharIndexFromLine(line), 5);
            Assert.Equal(Color.Red, left.SelectionColor);
            left.Select(left.GetFirstCharIndexFromLine(0), 5);
            Assert.Equal(Color.Black, left.SelectionColor);

            // A server with no database takes no box, and one that cannot be opened keeps its own
            // box empty while the servers after it are still read.
            Sample.Select(Sample.Server(""), Sample.Server("CompareA"), Sample.Server("NoSuchDatabase"), Sample.Server("CompareB", 1));
            screen = new CompareTextScreen(form, "ListProducts");
            // CompareA's text lands in the first box and CompareB's in the second.
            Assert.Contains("ORDER BY Name", Sample.Field<RichTextBox>(screen, "richTextBox1").Text);
            Assert.Contains("ORDER BY Price DESC", Sample.Field<RichTextBox>(screen, "richTextBox2").Text);
        }
    }
}
