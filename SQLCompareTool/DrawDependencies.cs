/*
 * Builds an on-screen graph of SQL Server object dependencies, starting from one named object, and
 * lets the user rearrange, annotate and export it. The constructor calls DrawSelected, which makes
 * the main box and hands it to DrawAllChildren; that method queries every configured server for
 * related objects and recurses level by level. Each object found becomes a DependencyBox through
 * DrawTables, which looks up its type with sp_help and re-lays every box on a circle. The paint
 * handler draws a line from each box to its parent box and lists every object name. Shared state
 * includes the box, note and table lists, the running graphlayer counter, currentServer and the
 * single connection held by bl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SQLCompareTool
{
    public partial class DrawDependencies : Form
    {
        //Local
        private LocalWords lw = new LocalWords();
        /// <summary>
        /// The one data access object used by every query on this form; each query path closes and
        /// reopens its connection before running.
        /// </summary>
        BusinessLayer.BusinessLayer bl = new BusinessLayer.BusinessLayer();
        private SQLCompare sqlCompare;
        /// <summary>
        /// Centre of the circle layout and the fixed place of the main box: (Left 500, Top 500).
        /// </summary>
        private int startPointTop = 500;
        private int startPointLeft = 500;
        /// <summary>
        /// Where the paint handler starts its list of object names; textLocationTop is reset to 1
        /// at the start of each paint.
        /// </summary>
        private int textLocationTop = 20;
        private int textLocationLeft = 1000;
        /// <summary>
        /// Bar layout values: the first row's top, the width of one column step and the vertical
        /// step between rows.
        /// </summary>
        private int initialTopValue = 150;
        private int initialLeftValue = 305;
        private int increaseValue = 55;
        //Index of the server in use
        private int currentServer = 0;
        //The form to locate the form, used for the drilldown dependencies
        private MainForm mainForm;
        /// <summary>
        /// Copied onto each box in DrawTables.
        /// </summary>
        private int ChildID;
        //Set to true if a child is found
        private bool foundChild;
        //First parent that the procedure started at
        private string FirstParentName;
        /// <summary>
        /// Instance name of the server most recently queried by DrawAllChildren; shown in the
        /// painted header.
        /// </summary>
        private string Servername;
        // position of object in array list for notes
        private int noteID;
        //This is the magic for the pen and lines for the objects
        System.Drawing.Graphics g;
        System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.Blue, 2);
        //top level is 0
        //is really a positive integer used to see how deep we are in terms of dependencies
        private int dependencyLevel;
        /// <summary>
        /// Set to 1 again in the constructor before any drawing.
        /// </summary>
        private int dependencyLevelCurrent = 1;
        //Stores the parent procedures
        private List<DrawDependencyDetail> ParentDependencies = new List<DrawDependencyDetail>();
        //stores the child procedures
        private List<DrawDependencyDetail> ChildDependencies = new List<DrawDependencyDetail>();
        //used to store the child procedures
        private List<DrawDependencyDetail> lDrawDependencyDetailChild = new List<DrawDependencyDetail>();
        //store all dependencies
        private List<DrawDependencyDetail> AllDependencies = new List<DrawDependencyDetail>();

        //Is the layer the temp label2 is in
        private int graphlayer = 1;
        //stores all the dependency notes
        private List<UserControls.DependencyNote> newNotes = new List<UserControls.DependencyNote>();
        //stores all the tables for the info
        private List<UserControls.DependencyTableInfo> newTables = new List<UserControls.DependencyTableInfo>();
        //used in circle / bar graphs
        private List<UserControls.DependencyBox> newBoxes = new List<UserControls.DependencyBox>();
        //used to store already found dependencies - stop them being found more than once if need
        private List<FoundDepencies> newfoundList = new List<FoundDepencies>();
        //counts the number of results on screen
        private int RowCount;
        /// <summary>
        /// Progress window shown while the queries run; DrawAllChildren creates a new one if this
        /// is null.
        /// </summary>
        private ProgressBox newProg = new ProgressBox();

        /// <summary>
        /// direction_of_dependencies chooses the query in DrawAllChildren: 0 lists objects that
        /// reference the named object, any other value lists objects it references. All the
        /// querying and drawing happens inside this constructor, before the form is returned to the
        /// caller.
        /// </summary>
        public DrawDependencies(string firstParentName, MainForm mainFormFrom, int direction_of_dependencies)
        {
            sqlCompare = SQLCompare.Instance;

            // In the unregistered version the only limit applied here is the row cap checked in
            // DrawAllChildren.
            if (sqlCompare.FullVersion == false)
            {
                MessageBox.Show("Unregistered version, limited objects will be displayed", "Unregistered version");
            }
            dependencyLevelCurrent = 1;
            InitializeComponent();
            // Same sizing as DrawDependencies_ResizeEnd: the panel sits a few pixels inside the
            // form and the picture box a few pixels inside the panel.
            panel1.Width = this.Width - 11;
            panel1.Height = this.Height - 15;
            pictureBox1.Width = panel1.Width - 11;
            pictureBox1.Height = panel1.Height - 15;
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            this.Refresh();
            // The progress window is shown and the message queue pumped so it appears before the
            // long queries start.
            newProg.StartTimer();
            newProg.Show();
            Application.DoEvents();
            mainForm = mainFormFrom;
            //set back colour
            this.BackColor = Color.White;
            //Set text for local languages
            toolStripZoomIn.Text = lw.GetLocalString(toolStripZoomIn.Text);
            // Each toolbar caption is passed through the local word list, with its designer text
            // as the lookup key.
            toolStripZoomOut.Text = lw.GetLocalString(toolStripZoomOut.Text);
            toolStripBarGraph.Text = lw.GetLocalString(toolStripBarGraph.Text);
            toolStripCircleGraph.Text = lw.GetLocalString(toolStripCircleGraph.Text);
            toolStripExport.Text = lw.GetLocalString(toolStripExport.Text);
            toolStripAddMemo.Text = lw.GetLocalString(toolStripAddMemo.Text);

            // The name is upper-cased here, and every name later found is upper-cased too, so
            // names compare as upper case throughout the form.
            DrawSelected(firstParentName.ToUpper(), direction_of_dependencies);

        }

        //escape a value for use inside a quoted SQL literal
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted T-SQL literal; for
            // example O'Brien becomes O''Brien. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        //quote a value as a SQL identifier
        private static string SqlName(string value)
        {
            // Wraps the value in square brackets and doubles any closing bracket, so a]b becomes
            // [a]]b]; null is treated as an empty name.
            return "[" + (value ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Seeds the graph with the main object, then expands it. The main detail is placed at the
        /// centre point (500, 500) with a 100 by 20 size and added to both ParentDependencies and
        /// AllDependencies before expansion starts.
        /// </summary>
        private void DrawSelected(string firstParentName, int direction_of_dependencies)
        {
            FirstParentName = firstParentName;
            //Draw master box
            DrawDependencyDetail newDependency = new DrawDependencyDetail();
            // This box is only stored on the detail; the box actually placed on the picture box is
            // the one DrawTables creates.
            UserControls.DependencyBox newLabel = new UserControls.DependencyBox();
            newDependency.dependencyObject = newLabel;
            newLabel._MainParent = true;
            newDependency.MainParent = true;
            newLabel.ChangeParentColor();
            newDependency.objectName = firstParentName;
            newDependency.lineX = startPointLeft;
            newDependency.lineY = startPointTop;
            newDependency.pointA = startPointLeft;
            newDependency.pointB = startPointTop;
            newDependency.width = 100;
            newDependency.height = 20;
            ParentDependencies.Add(newDependency);
            AllDependencies.Add(newDependency);
            // Draws the main box first, so it is index 0 in newBoxes, which the circle layouts
            // rely on to pin it at the centre.
            DrawTables(ParentDependencies[0], true);
            //Find all the children of the main parent
            DrawAllChildren(ParentDependencies, false, direction_of_dependencies);
            // Every box drawn during expansion took graphlayer 1; moving the counter on means
            // later notes and table panels start on layer 2 and above.
            graphlayer++;
        }

        /// <summary>
        /// Finds the related objects of each detail in _ParentDependencies on every configured
        /// server, draws a box for each new one and then recurses on the new set. ChildDependencies
        /// is replaced with a fresh list on each call, and ParentDependencies is set from it before
        /// returning, which is what the caller's while loop tests.
        /// </summary>
        private void DrawAllChildren(List<DrawDependencyDetail> _ParentDependencies, bool parent, int direction_of_dependencies)
        {
            //locate the children of all the parents
            ChildDependencies = new List<DrawDependencyDetail>();
            DrawDependencyDetail newDependency = new DrawDependencyDetail();
            //Loop through the objects in the parent dependency list
            foreach (DrawDependencyDetail dd in _ParentDependencies)
            {
                // The progress window is recreated if it was cleared, then re-shown for each
                // parent with that parent's name.
                if (newProg == null)
                {
                    newProg = new ProgressBox();
                }
                newProg.SetMainText(dd.objectName.ToString().ToUpper());
                if (!newProg.Visible)
                {
                    newProg.Show();
                }
                Application.DoEvents();
                //create connections (label2 for each server) so we can run the found objects on multiple databases
                #region Create more connections and drawing
                sqlCompare = SQLCompare.Instance;
                foreach (UserSQLServers user in sqlCompare.userSQLServers)
                {
                    newProg.Show();
                    Application.DoEvents();
                    lDrawDependencyDetailChild = new List<DrawDependencyDetail>();
                    #region get_references to objects using select on dm_sql_referencing_entities
                    // Entries with an empty instance or database are passed over. Otherwise the
                    // connection is closed and reopened for this entry before querying, and
                    // currentServer names it, so DrawTables reads the boxes found here from it.
                    currentServer = sqlCompare.userSQLServers.IndexOf(user);
                    // currentServer is also read by DrawTables and Handler_TableInfoRequested, so
                    // after this loop they keep using the last entry reached.
                    if ((sqlCompare.userSQLServers[currentServer].SQLInstance != "") && (sqlCompare.userSQLServers[currentServer].Database != ""))
                    {
                        // AuthenticationType 0 opens with the instance and database only; any
                        // other value passes the stored login and password as well.
                        bl.CloseConnection();
                        if (sqlCompare.userSQLServers[currentServer].AuthenticationType == 0)
                        {
                            //Windows
                            bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database);
                        }
                        else
                        {
                            //SQL
                            bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database, sqlCompare.userSQLServers[currentServer].Login, sqlCompare.userSQLServers[currentServer].Password);
                        }
                        // The window title and Servername follow the server being queried, so they
                        // show the last one processed.
                        this.Text = "SQL Server:" + sqlCompare.userSQLServers[currentServer].SQLInstance + ", Database:" + sqlCompare.userSQLServers[currentServer].Database;
                        Servername = sqlCompare.userSQLServers[currentServer].SQLInstance;
                        DataSet ds = new DataSet();
                        DataTable t = new DataTable();
                       DataSet ds2 = new DataSet();
                        DataTable t2 = new DataTable();
                        StringBuilder sb = new StringBuilder();
                        // Direction 0 asks sys.dm_sql_referencing_entities for objects that
                        // reference dbo.<name>; the other branch reads
                        // sys.sql_expression_dependencies for the distinct objects dbo.<name>
                        // references. Both return a name column and an is_caller_dependent column,
                        // ordered by name.
                        if (direction_of_dependencies == 0)
                        {
                            sb.Append(" SELECT ");
                            sb.Append(" referencing_entity_name as name, is_caller_dependent as type ");
                            sb.Append(" FROM sys.dm_sql_referencing_entities ('dbo." + SqlText(dd.objectName.ToString().ToUpper()) + "', 'OBJECT') order by name");
                        }
                        else
                        {
                            sb.Append(" SELECT distinct referenced_entity_name as name, is_caller_dependent as type ");
                            sb.Append(" FROM sys.sql_expression_dependencies AS sed");
                            sb.Append(" INNER JOIN sys.objects AS o ON sed.referencing_id = o.object_id");
                            sb.Append(" WHERE referencing_id = OBJECT_ID(N'dbo." + SqlText(dd.objectName.ToString().ToUpper()) + "')");
                            sb.Append(" order by name");
                        }
                        // Any exception in this block is caught and dropped, so a failing query
                        // only stops the expansion of this object on this server. The boxes found
                        // before it become the parents, so the caller's loop goes on with them.
                        try
                        {
                            // GetDatabaseRecords is expected to return at least one table;
                            // Tables[0] is the result of the query above.
                            ds = bl.GetDatabaseRecords(sb.ToString());
                            t = ds.Tables[0];
                            // For the main object the parent flag keeps the value passed in; for
                            // other objects it records whether this query returned any rows.
                            if (!dd.MainParent)
                            {
                                if (t.Rows.Count > 0)
                                {
                                    foundChild = true;
                                    parent = true;
                                }
                                else
                                {
                                    foundChild = false;
                                    parent = false;
                                }
                            }
                            // Each row names one related object; row 0 column 0 is the name.
                            foreach (DataRow oRow in t.Rows)
                            {
                                // RowCount is a form-wide total that is never reset, so in the
                                // unregistered version at most three rows are handled across all
                                // parents, servers and recursion levels, not three per query.
                                if (!sqlCompare.FullVersion && RowCount == 3)
                                {
                                    break;
                                }
                                // Counts only rows that are handled, so the check above stops at
                                // exactly three.
                                RowCount++;
                                if (!newProg.Visible)
                                {
                                    newProg.Show();
                                }
                                Application.DoEvents();
                                #region found reference - draw and loop through it again
                                // A row naming the parent itself is ignored, so an object that
                                // refers to itself gets no box.
                                if (dd.objectName.ToUpper() != oRow[0].ToString().ToUpper())
                                {
                                    newDependency = new DrawDependencyDetail();
                                    // Looks for this exact pair already recorded; in newfoundList
                                    // the current parent is stored as child and the found object
                                    // as parent. A pair seen before is skipped, so the same link
                                    // is drawn once even when it turns up again on another server
                                    // or level.
                                    FoundDepencies newFound = newfoundList.Find(delegate(FoundDepencies c) { return c.child == dd.objectName.ToUpper() && c.parent == oRow[0].ToString().ToUpper(); });
                                    if (newFound == null)
                                    {
                                        UserControls.DependencyBox newLabel = new UserControls.DependencyBox();
                                        newDependency.dependencyObject = newLabel;
                                        newDependency.objectName = oRow[0].ToString().ToUpper();

                                        StringBuilder sb2 = new StringBuilder();
                                        // sp_help's first result set is read for the type; when it
                                        // has more than one row, the last row's third column wins.
                                        sb2.Append("sp_help N'" + SqlText(oRow[0].ToString().ToUpper()) + "'");
                                        ds2 = bl.GetDatabaseRecords(sb2.ToString());
                                        t2 = ds2.Tables[0];
                                        foreach (DataRow oRow2 in t2.Rows)
                                        {
                                            newDependency.dependencyType = oRow2[2].ToString();
                                        }

                                        newDependency.parentName = dd.objectName.ToUpper();

                                        newProg.SetChildText(oRow[0].ToString());
                                        FoundDepencies found = new FoundDepencies();
                                        // Records the pair before drawing, so any later query
                                        // returning the same pair skips it.
                                        found.parent = newDependency.objectName;
                                        found.child = dd.objectName.ToUpper();
                                        newfoundList.Add(found);
                                        newDependency.graphlayer = graphlayer;
                                        // Added to ChildDependencies, which becomes the next
                                        // parent set, then drawn, then added to AllDependencies
                                        // for the painted name list.
                                        ChildDependencies.Add(newDependency);
                                        DrawTables(newDependency, parent);
                                        AllDependencies.Add(newDependency);
                                    }
                                }
                                #endregion
                            }
                            // The objects just found become the parents of the next level. The
                            // deeper call replaces ParentDependencies again before it returns, so
                            // this loop ends once a call has found no new objects.
                            ParentDependencies = ChildDependencies;
                            while (ParentDependencies.Count != 0)
                            {
                                if (!newProg.Visible)
                                {
                                    newProg.Show();
                                }
                                Application.DoEvents();
                                DrawAllChildren(ParentDependencies, parent, direction_of_dependencies);
                            }
                            // The progress timer is stopped after each complete expansion on a
                            // server, not only at the very end.
                            newProg.StopTimer();
                            Application.DoEvents();
                        }
                        catch (Exception)
                        {
                            ParentDependencies = ChildDependencies;
                        }
                    }
                    #endregion
                }
                #endregion
            }
        }
        #region function draw tables and handle events
        /// <summary>
        /// Creates and shows the box for one dependency detail, sets its type from sp_help, adds it
        /// to the picture box and to newBoxes, and re-lays all boxes on the circle. The parent
        /// argument is passed by callers but not read here.
        /// </summary>
        public void DrawTables(DrawDependencyDetail newDependency, bool parent)
        {
            newProg.Show();
            Application.DoEvents();
            //This function draws the boxes
            UserControls.DependencyBox tempLabel = new UserControls.DependencyBox();
            // pointA and pointB are set only for the main detail; the circle layout below moves
            // every other box anyway.
            tempLabel.Left = newDependency.pointA;
            tempLabel.Top = newDependency.pointB;
            tempLabel.SetLayer();
            // The main box is painted dark orange and its line anchor is the centre point, which
            // the paint handler uses as the end of lines drawn to it.
            if (newDependency.MainParent == true)
            {
                tempLabel._MainParent = true;
                tempLabel._name = newDependency.objectName;
                tempLabel.BackColor = Color.DarkOrange;
                tempLabel._lineX = startPointLeft;
                tempLabel._lineY = startPointTop;
            }
            else
            {
                tempLabel._name = newDependency.objectName;
                tempLabel._parentName = newDependency.parentName;
            }
            tempLabel.ChildID = ChildID;
            #region create/handle connections to the sql server (different connections for each server - could have different objects on different servers with the same name
            //Need dataset to handle the after effects
            sqlCompare = SQLCompare.Instance;
            // Each pass reopens the connection to the server at currentServer, not the entry of
            // the loop, so sp_help below runs on the server DrawAllChildren set last.
            foreach (UserSQLServers user in sqlCompare.userSQLServers)
            {
                newProg.Show();
                //create connections (label2 for each server) so we can run the found objects on multiple databases
                Application.DoEvents();
                lDrawDependencyDetailChild = new List<DrawDependencyDetail>();
                #region get_references to objects using select on dm_sql_referencing_entities

                if ((sqlCompare.userSQLServers[currentServer].SQLInstance != "") && (sqlCompare.userSQLServers[currentServer].Database != ""))
                {
                    bl.CloseConnection();
                    if (sqlCompare.userSQLServers[currentServer].AuthenticationType == 0)
                    {
                        //Windows
                        bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database);
                    }
                    else
                    {
                        //SQL
                        bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database, sqlCompare.userSQLServers[currentServer].Login, sqlCompare.userSQLServers[currentServer].Password);
                    }
                }
                #endregion
            }
            //get sphelp for object
            DataSet ds = new DataSet();
            DataTable t = new DataTable();
            StringBuilder sb = new StringBuilder();
            // The same sp_help lookup as in DrawAllChildren; its result overwrites any type
            // already stored on the detail.
            sb.Append("sp_help N'" + SqlText(newDependency.objectName.ToUpper()) + "'");
            ds = bl.GetDatabaseRecords(sb.ToString());
            t = ds.Tables[0];
            foreach (DataRow oRow in t.Rows)
            {
                newDependency.dependencyType = oRow[2].ToString();
            }
            #endregion

            tempLabel.updateDependency(newDependency.objectName, newDependency.parentName, newDependency.dependencyType);
            tempLabel.Show();
            // Boxes take the current graphlayer, which stays at 1 while the graph is being built.
            tempLabel._layerCurrent = graphlayer;
            tempLabel.SetLayer();
            pictureBox1.Controls.Add(tempLabel);
            newDependency.dependencyObject.Show();
            newBoxes.Add(tempLabel);
            // The whole circle is recomputed after each added box, so positions shift as boxes
            // arrive; for n boxes the steps are 360 / n degrees apart.
            LayOutCircle(newBoxes);
            // Clicking through a box can open a new drill-down window (StatusUpdated) or a column
            // panel (TableInfoRequested).
            tempLabel.StatusUpdated += new EventHandler(Handler_StatusUpdated);
            tempLabel.TableInfoRequested += new EventHandler(Handler_TableInfoRequested);
        }
        #endregion
        #region Reorganise layers for export
        /// <summary>
        /// Reorders controls by layer number for export, going through layers 1 up to graphlayer.
        /// With direction 0 each control is sent to the back in rising layer order, so higher
        /// layers end up further back and layer 1 in front; with direction 1 each is brought to the
        /// front in the same order, so the highest layer ends in front. Within one layer, table
        /// panels are handled first, then notes, then boxes.
        /// </summary>
        private void FixFrontToBackExport(int direction)
        {
            for (int i = 1; i < graphlayer + 1; i++)
            {
                foreach (UserControls.DependencyTableInfo tableInfo in newTables)
                {
                    if (tableInfo._layerCurrent == i)
                    {
                        if (direction == 0)
                        {
                            tableInfo.SendToBack();
                        }
                        else
                        {
                            tableInfo.BringToFront();
                        }
                    }
                }
                foreach (UserControls.DependencyNote note in newNotes)
                {
                    if (note._layerCurrent == i)
                    {
                        if (direction == 0)
                        {
                            note.SendToBack();
                        }
                        else
                        {
                            note.BringToFront();
                        }
                    }
                }
                foreach (UserControls.DependencyBox box in newBoxes)
                {
                    if (box._layerCurrent == i)
                    {
                        if (direction == 0)
                        {
                            box.SendToBack();
                        }
                        else
                        {
                            box.BringToFront();
                        }
                    }
                }
            }
        }
        #endregion
        #region Eventhandlers user controls
        //the layer was changed - bring the selected one to the back/front and then move all the others on layer to the back/front
        public void Handler_LayersUpdated(object sender, System.EventArgs e)
        {
            // Only table panels and notes are wired to this handler; a box reaching it changes
            // nothing but the flag reset at the end.
            if (sender is UserControls.DependencyTableInfo)
            {
                UserControls.DependencyTableInfo tempLabel = (UserControls.DependencyTableInfo)sender;
                // _FrontOrBack 0 moves the sender to layer 1 and shifts everything below it up by
                // one; any other value moves it to the top and shifts everything above it down by
                // one. Example: sender on 3 with 0. At i = 1, items on 1 move to 2 and are
                // flagged; at i = 2, items that started on 2 move to 3, while the flagged ones now
                // on 2 are skipped. The sender then goes to 1.
                if (tempLabel._FrontOrBack == 0)
                {
                    // The loop stops below the sender's own layer, so the sender is never shifted.
                    for (int i = 1; i < tempLabel._layerCurrent; i++)
                    {
                        foreach (UserControls.DependencyTableInfo tableInfo in newTables)
                        {
                            if (tableInfo._layerCurrent == i)
                            {
                                // _layerUpdated keeps an item that has just moved from being moved
                                // again when the loop reaches its new layer number.
                                if (tableInfo._layerUpdated == false)
                                {
                                    tableInfo._layerCurrent++;
                                    tableInfo.SetLayer();
                                    tableInfo._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyNote note in newNotes)
                        {
                            if (note._layerCurrent == i)
                            {
                                if (note._layerUpdated == false)
                                {
                                    note._layerCurrent++;
                                    note.SetLayer();
                                    note._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyBox box in newBoxes)
                        {
                            if (box._layerCurrent == i)
                            {
                                if (box._layerUpdated == false)
                                {
                                    box._layerCurrent++;
                                    box.SetLayer();
                                    box._layerUpdated = true;
                                }
                            }
                        }
                    }
                    tempLabel._layerCurrent = 1;
                    tempLabel.SetLayer();
                }
                else
                {
                    // Layers above the sender, up to graphlayer, each move down by one.
                    for (int i = tempLabel._layerCurrent + 1; i < graphlayer + 1; i++)
                    {
                        foreach (UserControls.DependencyTableInfo tableInfo in newTables)
                        {
                            if (tableInfo._layerCurrent == i)
                            {
                                if (tableInfo._layerUpdated == false)
                                {
                                    tableInfo._layerCurrent--;
                                    tableInfo.SetLayer();
                                    tableInfo._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyNote note in newNotes)
                        {
                            if (note._layerCurrent == i)
                            {
                                if (note._layerUpdated == false)
                                {
                                    note._layerCurrent--;
                                    note.SetLayer();
                                    note._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyBox box in newBoxes)
                        {
                            if (box._layerCurrent == i)
                            {
                                if (box._layerUpdated == false)
                                {
                                    box._layerCurrent--;
                                    box.SetLayer();
                                    box._layerUpdated = true;
                                }
                            }
                        }
                    }
                    // graphlayer is the next layer still free, so graphlayer - 1 is the highest
                    // layer handed out.
                    tempLabel._layerCurrent = graphlayer - 1;
                    tempLabel.SetLayer();
                }
            }
            else if (sender is UserControls.DependencyNote)
            {
                UserControls.DependencyNote tempLabel = (UserControls.DependencyNote)sender;
                // Same reordering as for a table panel above, driven by the note's own
                // _FrontOrBack and layer.
                if (tempLabel._FrontOrBack == 0)
                {
                    for (int i = 1; i < tempLabel._layerCurrent; i++)
                    {
                        foreach (UserControls.DependencyTableInfo tableInfo in newTables)
                        {
                            if (tableInfo._layerCurrent == i)
                            {
                                if (tableInfo._layerUpdated == false)
                                {
                                    tableInfo._layerCurrent++;
                                    tableInfo.SetLayer();
                                    tableInfo._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyNote note in newNotes)
                        {
                            if (note._layerCurrent == i)
                            {
                                if (note._layerUpdated == false)
                                {
                                    note._layerCurrent++;
                                    note.SetLayer();
                                    note._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyBox box in newBoxes)
                        {
                            if (box._layerCurrent == i)
                            {
                                if (box._layerUpdated == false)
                                {
                                    box._layerCurrent++;
                                    box.SetLayer();
                                    box._layerUpdated = true;
                                }
                            }
                        }
                    }
                    tempLabel._layerCurrent = 1;
                    tempLabel.SetLayer();
                }
                else
                {
                    for (int i = tempLabel._layerCurrent + 1; i < graphlayer + 1; i++)
                    {
                        foreach (UserControls.DependencyTableInfo tableInfo in newTables)
                        {
                            if (tableInfo._layerCurrent == i)
                            {
                                if (tableInfo._layerUpdated == false)
                                {
                                    tableInfo._layerCurrent--;
                                    tableInfo.SetLayer();
                                    tableInfo._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyNote note in newNotes)
                        {
                            if (note._layerCurrent == i)
                            {
                                if (note._layerUpdated == false)
                                {
                                    note._layerCurrent--;
                                    note.SetLayer();
                                    note._layerUpdated = true;
                                }
                            }
                        }
                        foreach (UserControls.DependencyBox box in newBoxes)
                        {
                            if (box._layerCurrent == i)
                            {
                                if (box._layerUpdated == false)
                                {
                                    box._layerCurrent--;
                                    box.SetLayer();
                                    box._layerUpdated = true;
                                }
                            }
                        }
                    }
                    tempLabel._layerCurrent = graphlayer - 1;
                    tempLabel.SetLayer();
                }
            }
            //reset layer updated
            foreach (UserControls.DependencyTableInfo tableInfo in newTables)
            {
                tableInfo._layerUpdated = false;
            }
            foreach (UserControls.DependencyNote note in newNotes)
            {
                note._layerUpdated = false;
            }
            foreach (UserControls.DependencyBox box in newBoxes)
            {
                box._layerUpdated = false;
            }
        }
        //show the dependency tab
        public void Handler_StatusUpdated(object sender, System.EventArgs e)
        {
            // Asks whether to open a new graph for the clicked box's object; Yes opens it with
            // direction 1, the objects that object references, as a child window of mainForm.
            DialogResult result;
            UserControls.DependencyBox tempLabel = (UserControls.DependencyBox)sender;
            string prompt = lw.GetLocalString("Show Dependencies that rely in this");
            result = MessageBox.Show(prompt + ": " + tempLabel._name, lw.GetLocalString("Dependencies"), MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                DrawDependencies newDraw = new DrawDependencies(tempLabel._name, mainForm, 1);
                newDraw.MdiParent = mainForm;
                newDraw.Show();
            }
        }

        private void Handler_TableInfoRequested(object sender, EventArgs e)
        {
            // Shows a panel of the clicked object's columns beside its box. Only the sender's
            // _name is used, upper-cased.
            UserControls.DependencyBox dependencyBox = (UserControls.DependencyBox)sender;
            UserControls.DependencyTableInfo tableInfo = new UserControls.DependencyTableInfo();
            sqlCompare = SQLCompare.Instance;
            // Reopens the connection to the server at currentServer once for each configured
            // entry, as in DrawTables.
            foreach (UserSQLServers user in sqlCompare.userSQLServers)
            {
                lDrawDependencyDetailChild = new List<DrawDependencyDetail>();
                #region get_references to objects using select on dm_sql_referencing_entities
                if ((sqlCompare.userSQLServers[currentServer].SQLInstance != "") && (sqlCompare.userSQLServers[currentServer].Database != ""))
                {
                    bl.CloseConnection();
                    if (sqlCompare.userSQLServers[currentServer].AuthenticationType == 0)
                    {
                        //Windows
                        bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database);
                    }
                    else
                    {
                        //SQL
                        bl.OpenSQLConnection(sqlCompare.userSQLServers[currentServer].SQLInstance, sqlCompare.userSQLServers[currentServer].Database, sqlCompare.userSQLServers[currentServer].Login, sqlCompare.userSQLServers[currentServer].Password);
                    }
                }
                #endregion
            }
            DataSet ds = new DataSet();
            DataTable t = new DataTable();
            StringBuilder sb = new StringBuilder();
            // One batch: fill a temporary #Results with each column's name, data type and maximum
            // length ('N/A' when there is none) from INFORMATION_SCHEMA.COLUMNS, flag primary key
            // columns as 'YES', put the table's count(*) on every row, return the rows and drop
            // the table. The name goes into literals through SqlText and into the FROM clause
            // through SqlName.
            sb.Append("create table #Results ");
            sb.Append("( ");
            sb.Append("    Column_Name varchar(max), ");
            sb.Append("    DataType varchar(255), ");
            sb.Append("    DataTypeLength varchar(255), ");
            sb.Append("    Primary_Key varchar(3) default 'NO', ");
            sb.Append("    Row_Count int default 0 ");
            sb.Append(") ");
            sb.Append("INSERT INTO #Results(Column_Name,DataType,DataTypeLength) ");
            sb.Append("select COLUMN_NAME,DATA_TYPE,Isnull(cast(CHARACTER_MAXIMUM_LENGTH as varchar(255)),'N/A') ");
            sb.Append("from INFORMATION_SCHEMA.COLUMNS ");
            sb.Append("where TABLE_NAME='" + SqlText(dependencyBox._name.ToUpper()) + "' ");
            sb.Append("UPDATE #Results ");
            sb.Append("SET Primary_Key = 'YES' ");
            sb.Append("FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS AS TC ");
            sb.Append("INNER JOIN ");
            sb.Append("INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS KU ");
            sb.Append("ON TC.CONSTRAINT_TYPE = 'PRIMARY KEY' AND ");
            sb.Append("TC.CONSTRAINT_NAME = KU.CONSTRAINT_NAME ");
            sb.Append("and ku.table_name='" + SqlText(dependencyBox._name.ToUpper()) + "'  ");
            sb.Append("INNER JOIN #Results a on a.Column_Name = KU.COLUMN_NAME  ");
            sb.Append("UPDATE #Results ");
            sb.Append("SET Row_Count = (select count(*) from " + SqlName(dependencyBox._name.ToUpper()) + ")  ");
            sb.Append("SELECT a.Column_Name, a.DataType, a.DataTypeLength, a.Primary_Key, Row_Count ");
            sb.Append("FROM #Results a ");
            sb.Append("DROP TABLE #Results ");
            // The SELECT is the batch's only result set, so Tables[0] holds the column rows.
            ds = bl.GetDatabaseRecords(sb.ToString());
            t = ds.Tables[0];
            tableInfo.SetTableInfo(t, dependencyBox._name.ToUpper());
            tableInfo.Top = dependencyBox.Top;
            // The panel's top-left corner is placed at the box's top-right corner.
            tableInfo.Left = dependencyBox.Left + dependencyBox.Width;
            // The panel takes the current top layer, and the counter moves on so the next note or
            // panel sits above it.
            tableInfo._layerCurrent = graphlayer;
            tableInfo.SetLayer();
            tableInfo.LayerUpdated += new EventHandler(Handler_LayersUpdated);
            graphlayer++;
            newTables.Add(tableInfo);
            pictureBox1.Controls.Add(tableInfo);
        }
        #endregion
        #region Drawing interface
        //Zoom in
        private void toolStripZoomIn_Click(object sender, EventArgs e)
        {
            // Every pair of boxes is compared. A non-main box whose top-left corner lies inside
            // the other box's area is pushed 10 pixels further from the centre (500, 500); the
            // box's Width is used for both the horizontal and vertical extent. A box always lies
            // inside its own area, so each non-main box moves at least once per click, and again
            // for each other box it overlaps.
            foreach (UserControls.DependencyBox tempLabel in newBoxes)
            {
                foreach (UserControls.DependencyBox tempLabel2 in newBoxes)
                {
                    if (tempLabel2._MainParent == false)
                    {
                        if ((tempLabel2.Top >= tempLabel.Top) && (tempLabel2.Top <= tempLabel.Top + tempLabel.Width))
                        {
                            if ((tempLabel2.Left >= tempLabel.Left) && (tempLabel2.Left <= tempLabel.Left + tempLabel.Width))
                            {
                                // Up or down is chosen from the moved box's Top, but left or right
                                // from the outer box's Left. Example: a box alone at Left 600, Top
                                // 300 is top right and moves to Left 610, Top 290.
                                if (tempLabel2.Top < startPointTop)
                                {
                                    if (tempLabel.Left < startPointLeft)
                                    {
                                        //top left
                                        tempLabel2.Left = tempLabel2.Left - 10;
                                        tempLabel2.Top = tempLabel2.Top - 10;
                                    }
                                    else
                                    {
                                        //top right
                                        tempLabel2.Left = tempLabel2.Left + 10;
                                        tempLabel2.Top = tempLabel2.Top - 10;
                                    }
                                }
                                else
                                {
                                    if (tempLabel.Left < startPointLeft)
                                    {
                                        //bottom left
                                        tempLabel2.Left = tempLabel2.Left - 10;
                                        tempLabel2.Top = tempLabel2.Top + 10;
                                    }
                                    else
                                    {
                                        //bottom right
                                         tempLabel2.Left = tempLabel2.Left + 10;
                                         tempLabel2.Top = tempLabel2.Top + 10;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Repainting redraws the connecting lines at the boxes' new positions.
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            this.Refresh();
            this.Invalidate();
        }
        //Zoom out
        private void toolStripZoomOut_Click(object sender, EventArgs e)
        {
            // The same pass as zoom in with every 10 pixel step reversed, so boxes move toward the
            // centre.
            foreach (UserControls.DependencyBox tempLabel in newBoxes)
            {
                foreach (UserControls.DependencyBox tempLabel2 in newBoxes)
                {
                    if (tempLabel2._MainParent == false)
                    {
                        if ((tempLabel2.Top >= tempLabel.Top) && (tempLabel2.Top <= tempLabel.Top + tempLabel.Width))
                        {
                            if ((tempLabel2.Left >= tempLabel.Left) && (tempLabel2.Left <= tempLabel.Left + tempLabel.Width))
                            {
                                if (tempLabel2.Top < startPointTop)
                                {
                                    if (tempLabel.Left < startPointLeft)
                                    {
                                        //top left
                                        tempLabel2.Left = tempLabel2.Left + 10;
                                        tempLabel2.Top = tempLabel2.Top + 10;
                                    }
                                    else
                                    {
                                        //top right
                                        tempLabel2.Left = tempLabel2.Left - 10;
                                        tempLabel2.Top = tempLabel2.Top + 10;
                                    }
                                }
                                else
                                {
                                    if (tempLabel.Left < startPointLeft)
                                    {
                                        //bottom left
                                        tempLabel2.Left = tempLabel2.Left + 10;
                                        tempLabel2.Top = tempLabel2.Top - 10;
                                    }
                                    else
                                    {
                                        //bottom right
                                        tempLabel2.Left = tempLabel2.Left - 10;
                                        tempLabel2.Top = tempLabel2.Top - 10;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
        }
        //Draw as bars
        private void toolStripBarGraph_Click(object sender, EventArgs e)
        {
            // Two-column layout: the main box goes to (Left 1, Top 200) and the others fill
            // columns at Left 305 and 610, with rows 55 pixels apart starting at Top 150. Example
            // with four other boxes: (150, 305), (150, 610), (205, 305), (205, 610).
            int currentTop = initialTopValue;
            int currentleft = initialLeftValue;
            int currentRow = 1;
            foreach (UserControls.DependencyBox tempLabel in newBoxes)
            {
                if (tempLabel._MainParent)
                {
                    // The main box's parent point and line anchor move with it, so lines drawn to
                    // it end at its new corner.
                    tempLabel.Left = 1;
                    tempLabel.Top = 200;
                    tempLabel._parentPointA = 1;
                    tempLabel._parentPointB = 200;
                    tempLabel._lineX = 1;
                    tempLabel._lineY = 200;
                }
                else
                {
                    if (currentRow < 3)
                    {
                        tempLabel.Top = currentTop;
                        tempLabel.Left = currentleft;
                        // After any placement in a row the next position is the second column, 305
                        // + 305 = 610.
                        currentleft = initialLeftValue + initialLeftValue;
                        currentRow++;
                    }
                    else
                    {
                        // Starting a new row: Top goes down by 55 and Left steps back from 610 to
                        // 305.
                        currentTop = currentTop + increaseValue;
                        currentleft = currentleft - initialLeftValue;
                        tempLabel.Top = currentTop;
                        tempLabel.Left = currentleft;
                        // This box takes the new row's first place, so the next one goes beside it.
                        currentleft = initialLeftValue + initialLeftValue;
                        currentRow = 2;
                    }
                }
                // The picture box grows with each row, keeping 155 pixels below the current row's
                // top.
                pictureBox1.Height = currentTop + increaseValue + 100;
            }
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            this.Refresh();
        }
        //Draw as circle
        private void toolStripCircleGraph_Click(object sender, EventArgs e)
        {
            // Circle layout from newBoxes, then the picture box goes back to its designer size.
            DrawCircleGraph();
            pictureBox1.Width = 1349;
            pictureBox1.Height = 919;
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            this.Refresh();
        }
        //export to bitmap
        private void toolStripExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = ".BMP|*.bmp";
            save.ShowDialog();
            // A cancelled dialog leaves FileName empty, so nothing is saved. The filter's pattern
            // lists the existing bitmaps, and the dialog adds ".bmp" to a name typed without it.
            if (!string.IsNullOrEmpty(save.FileName))
            {
                // The bitmap matches the picture box size, and the picture box is drawn into it
                // starting at (1, 1).
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                Rectangle rect = new Rectangle(1, 1, pictureBox1.Width, pictureBox1.Height);
                // Layers are reordered before drawing and ordered again after saving, so the
                // on-screen stacking changes after every export.
                FixFrontToBackExport(0);
                pictureBox1.DrawToBitmap(bmp, rect);
                bmp.Save(save.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                FixFrontToBackExport(1);
                bmp.Dispose();
            }
            save.Dispose();
        }
        //Add memo to layout
        private void toolStripAddMemo_Click(object sender, EventArgs e)
        {
            //Add memo
            noteID = noteID + 1;
            UserControls.DependencyNote newNote = new UserControls.DependencyNote();
            newNote._NoteID = noteID;
            newNote._layerCurrent = graphlayer;
            newNote.SetLayer();
            // Notes report layer changes to the same handler as table panels.
            newNote.LayerUpdated += new EventHandler(Handler_LayersUpdated);
            graphlayer++;
            pictureBox1.Controls.Add(newNote);
            newNotes.Add(newNote);
        }
        #endregion
        #region Circle layout
        /// <summary>
        /// Places every box but the first on a circle of radius 300 round (500, 500); the list
        /// passed in is not read, newBoxes is. Top uses the cosine and Left the sine, so the first
        /// outer box sits straight below the centre at (Top 800, Left 500).
        /// </summary>
        public void LayOutCircle(List<UserControls.DependencyBox> newBoxList)
        {
            double r = 300;
            int count = newBoxes.Count;
            // This runs after every box is added, so count is at least 1 here. boxIndex starts past
            // index 0, which is the main box because it was added first; it is pinned at (500,
            // 500) below. Because theta is rounded down, the steps from 0 to under 360 always
            // number at least count, enough for indexes 1 to count - 1. Example: 7 boxes give
            // theta 51, and the six outer boxes sit at 0, 51, 102, 153, 204 and 255 degrees on a
            // radius of 300.
            int theta = (360 / count);
            int boxIndex = 0;
            double j = 0;
            while (j < 360)
            {
                boxIndex++;
                double angle = j * (System.Math.PI / 180.0);
                int top = (int)(startPointTop + r * System.Math.Cos(angle));
                int left = (int)(startPointLeft + r * System.Math.Sin(angle));
                if (boxIndex >= newBoxes.Count)
                {
                    break;
                }
                else
                {
                    newBoxes[boxIndex].Top = top;
                    newBoxes[boxIndex].Left = left;
                    j = (j + theta);
                }
            }

            // The main box is put back on the centre, and its parent point and line anchor are
            // reset there too.
            foreach (UserControls.DependencyBox tempLabel in newBoxes)
            {
                newProg.Show();
                Application.DoEvents();
                if (tempLabel._MainParent)
                {
                    tempLabel.Left = startPointLeft;
                    tempLabel.Top = startPointTop;
                    tempLabel._parentPointA = startPointLeft;
                    tempLabel._parentPointB = startPointTop;
                    tempLabel._lineX = startPointLeft;
                    tempLabel._lineY = startPointTop;
                }
            }
        }
        /// <summary>
        /// Recomputes the circle for all boxes from the toolbar, with the same radius, centre and
        /// angle step as LayOutCircle.
        /// </summary>
        public void DrawCircleGraph()
        {
            double r = 300;
            int count = newBoxes.Count;
            // newBoxes holds the main box once the constructor has finished, so count is not 0
            // when the toolbar calls this. Unlike LayOutCircle, the loop runs until j reaches 360 and
            // skips indexes past the end of the list.
            int theta = (360 / count);
            int boxIndex = 0;
            double j = 0;
            while (j < 360)
            {
                boxIndex++;
                // The message queue is pumped on each step, so the window stays responsive while
                // boxes move.
                System.Windows.Forms.Application.DoEvents();
                double angle = j * (System.Math.PI / 180.0);
                int top = (int)(startPointTop + r * System.Math.Cos(angle));
                int left = (int)(startPointLeft + r * System.Math.Sin(angle));
                if (boxIndex < newBoxes.Count)
                {
                    newBoxes[boxIndex].Top = top;
                    newBoxes[boxIndex].Left = left;
                }
                j = (j + theta);
            }
            // As in LayOutCircle, the main box and its line anchor are pinned to the centre.
            foreach (UserControls.DependencyBox tempLabel in newBoxes)
            {
                if (tempLabel._MainParent)
                {
                    tempLabel.Left = startPointLeft;
                    tempLabel.Top = startPointTop;
                    tempLabel._parentPointA = startPointLeft;
                    tempLabel._parentPointB = startPointTop;
                    tempLabel._lineX = startPointLeft;
                    tempLabel._lineY = startPointTop;
                }
            }
        }
        #endregion
        #region Resize - close to UI
        /// <summary>
        /// After a drag resize the panel and picture box are fitted to the new form size again, and
        /// scrolling is turned back on.
        /// </summary>
        private void DrawDependencies_ResizeEnd(object sender, EventArgs e)
        {
            panel1.Width = this.Width - 11;
            panel1.Height = this.Height - 15;
            pictureBox1.Width = panel1.Width - 11;
            pictureBox1.Height = panel1.Height - 15;
            pictureBox1.Invalidate();
            pictureBox1.Refresh();
            this.Refresh();
            panel1.AutoScroll = true;
        }

        private void DrawDependencies_ResizeBegin(object sender, EventArgs e)
        {
            // Scrolling is off while the user drags, and ResizeEnd turns it on again.
            panel1.AutoScroll = false;
        }
        #endregion
        #region Paint event for pictureBox
        //Paint the lines and the text
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            //This function paints the dependencies onto the graph
            textLocationTop = 1;
            // Redraws everything that is not a control: a black line from each non-main box to its
            // parent box, the list of object names and the server header.
            Pen p = new Pen(Color.Black, 1);
            foreach (UserControls.DependencyBox box in newBoxes)
            {
                if (box._MainParent == false)
                {
                    int x = 0;
                    int y = 0;
                    // The first other box whose _name equals this box's _parentName is its parent.
                    // If none is found, x and y stay 0 and the line runs to the corner (0, 0).
                    foreach (UserControls.DependencyBox parentBox in newBoxes)
                    {
                        if (parentBox._name == box._parentName)
                        {
                            if (parentBox._name != box._name)
                            {
                                // For a non-main parent the line ends at the parent's top-left
                                // corner; for the main box it ends at its line anchor, which the
                                // layouts keep at the main box's position.
                                if (parentBox._MainParent == false)
                                {
                                    y = parentBox.Top;
                                    x = parentBox.Left;
                                    box._lineX = parentBox.Top;
                                    box._lineY = parentBox.Left;
                                }
                                else
                                {
                                    x = parentBox._lineX;
                                    y = parentBox._lineY;
                                    box._lineX = parentBox._lineX;
                                    box._lineY = parentBox._lineY;
                                }
                                break;
                            }
                        }
                    }
                    // Lines join top-left corners of boxes.
                    Point p1 = new Point(box.Left, box.Top);
                    Point p2 = new Point(x, y);
                    e.Graphics.DrawLine(p, p1, p2);
                }
                else
                {
                    // The main box's colour is applied again on every paint.
                    box.ChangeParentColor();
                }
            }
            using (Font font = new Font("Arial", 14, FontStyle.Bold | FontStyle.Underline))
            {
                // The list starts at (1000, 1) with a localized heading, then each name is 25
                // pixels below the last.
                e.Graphics.DrawString(lw.GetLocalString("Relationships"), font, Brushes.Gray, new Point(textLocationLeft, textLocationTop));
            }
            textLocationTop = textLocationTop + 25;
            //write out text
            foreach (DrawDependencyDetail newLabel in AllDependencies)
            {
                using (Font font = new Font("Arial", 8))
                {
                    // The main object is prefixed with a localized label; other objects show only
                    // their names.
                    if (newLabel.MainParent == true)
                    {
                        e.Graphics.DrawString(lw.GetLocalString("Main Parent") + ":" + newLabel.objectName.ToString(), font, Brushes.Gray, new Point(textLocationLeft, textLocationTop));
                    }
                    else
                    {
                        e.Graphics.DrawString(newLabel.objectName.ToString(), font, Brushes.Gray, new Point(textLocationLeft, textLocationTop));
                    }
                    textLocationTop = textLocationTop + 25;
                }
            }
            //write out server name / db info
            using (Font font = new Font("Verdana", 20))
            {
                // The server is the last one queried, while the database shown is always that of
                // the first configured entry.
                e.Graphics.DrawString(lw.GetLocalString("Server") + ": " + Servername, font, Brushes.Gray, 0, 0);
                e.Graphics.DrawString(lw.GetLocalString("Database") + ": " + sqlCompare.userSQLServers[0].Database.ToString(), font, Brushes.Gray, 0, 31);
                e.Graphics.DrawString(lw.GetLocalString("Object Name") + ": " + FirstParentName, font, Brushes.Gray, 0, 61);
            }
            p.Dispose();
        }
        //resize pictureBox1
        private void DrawDependencies_Resize(object sender, EventArgs e)
        {
            // Runs on every size change, including ones without a drag such as maximizing; after a
            // drag ResizeEnd sets the sizes again from the panel.
            pictureBox1.Width = this.Width - 100;
            pictureBox1.Height = this.Height - 100;
        }
        #endregion
    }
}
