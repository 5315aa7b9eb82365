/*
 * Checks the DrawDependencies window, which draws a main box for the named object plus a box for
 * each related object found in the selected databases. With 0 as the third argument the boxes are
 * the objects that reference the named table. With 1 they are the objects the named object itself
 * references, followed on through views. The tests read the window's private lists newBoxes,
 * newNotes and newTables through Sample.Field, and call its handlers directly to add table panels,
 * reorder layers and prepare an export.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using Xunit;

namespace SQLCompareTool.Tests
{
    public class DependencyTests
    {
        /// <summary>
        /// Only CompareA is selected, and the window is shown under the main form before any test
        /// reads its controls.
        /// </summary>
        static DrawDependencies Draw(string name)
        {
            MainForm form = Sample.MainForm();
            Sample.Select(Sample.Server("CompareA"));
            DrawDependencies draw = new DrawDependencies(name, form, 0);
            draw.MdiParent = form;
            draw.Show();
            return draw;
        }

        [Fact]
        public void TheBoxesAreTheObjectsThatReferenceTheTableWithTheirTypes()
        {
            DrawDependencies draw = Draw("Orders");
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes");
            // The first box is the main one, and box names are held in upper case.
            Assert.True(boxes[0]._MainParent);
            Assert.Equal("ORDERS", boxes[0]._name);
            // Distinct lets an object appear in more than one box, and the sort makes the check
            // independent of box order.
            Assert.Equal(new[] { "ADDORDER", "GETCUSTOMERORDERS", "VCUSTOMERORDERS" }, boxes.Skip(1).Select(b => b._name).Distinct().OrderBy(n => n));
            // Each box carries the object's kind as text in its type field.
            Assert.Equal("view", Sample.Field<string>(boxes.First(b => b._name == "VCUSTOMERORDERS"), "type"));
            Assert.Equal("stored procedure", Sample.Field<string>(boxes.First(b => b._name == "ADDORDER"), "type"));
        }

        [Fact]
        public void ClickingABoxDrawsWhatThatObjectReferences()
        {
            DrawDependencies draw = Draw("Orders");
            MainForm form = (MainForm)draw.MdiParent;
            // Built without showing the window, yet its boxes can be read at once, so the walk
            // happens in the constructor.
            DrawDependencies next = new DrawDependencies("GetCustomerOrders", form, 1);
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(next, "newBoxes");
            // The walk goes on through the view to the tables it reads.
            Assert.Equal(new[] { "CUSTOMERS", "ORDERS", "VCUSTOMERORDERS" }, boxes.Skip(1).Select(b => b._name).Distinct().OrderBy(n => n));
        }

        [Fact]
        public void TheWalkStopsAtPairsAlreadyDrawnAndGoesOnPastAnObjectThatDoesNotExist()
        {
            MainForm form = Sample.MainForm();
            Sample.Select(Sample.Server("CompareA"));
            // RefreshStock and RestockProducts call each other; RestockProducts also calls a
            // procedure that does not exist.
            DrawDependencies draw = new DrawDependencies("RefreshStock", form, 1);
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes");
            // With no Distinct, each name appears exactly once. The loop back to RefreshStock is
            // drawn once and not followed again, and the missing procedure adds no box.
            Assert.Equal(new[] { "REFRESHSTOCK", "RESTOCKPRODUCTS" }, boxes.Skip(1).Select(b => b._name).OrderBy(n => n));
        }

        [Fact]
        public void EverySelectedServerIsSearchedForReferences()
        {
            MainForm form = Sample.MainForm();
            // CompareB comes first in the list, yet both referencing objects are found. Without
            // Distinct each turns up once across the two databases.
            Sample.Select(Sample.Server("CompareB", 1), Sample.Server("CompareA"));
            DrawDependencies draw = new DrawDependencies("Products", form, 0);
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes");
            Assert.Equal(new[] { "LISTPRODUCTS", "VPRODUCTLIST" }, boxes.Skip(1).Select(b => b._name).OrderBy(n => n));
        }

        [Fact]
        public void BarLayoutGivesEveryBoxItsOwnPlace()
        {
            DrawDependencies draw = Draw("Orders");
            // Counts distinct positions after the bar layout, so two boxes placed on the same spot
            // would lower the count below five.
            Sample.Field<ToolStripButton>(draw, "toolStripBarGraph").PerformClick();
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes");
            Assert.Equal(5, boxes.Select(b => b.Location).Distinct().Count());
        }

        [Fact]
        public void SendToBackAndBringToFrontReorderTheLayers()
        {
            DrawDependencies draw = Draw("Products");
            ToolStripButton addMemo = Sample.Field<ToolStripButton>(draw, "toolStripAddMemo");
            // Each added memo takes the next layer up, giving 2 and 3.
            addMemo.PerformClick();
            addMemo.PerformClick();
            var notes = Sample.Field<System.Collections.Generic.List<DependencyNote>>(draw, "newNotes");
            var boxes = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes");
            Assert.Equal(new[] { 2, 3 }, notes.Select(n => n._layerCurrent));

            // _FrontOrBack 0 sends the note to the back: it takes layer 1, the other note moves up
            // to 3, and every box stays on 2.
            notes[1]._FrontOrBack = 0;
            draw.Handler_LayersUpdated(notes[1], EventArgs.Empty);
            Assert.Equal(new[] { 3, 1 }, notes.Select(n => n._layerCurrent));
            Assert.All(boxes, b => Assert.Equal(2, b._layerCurrent));
            Control picture = boxes[0].Parent;
            // In a WinForms control collection, child index 0 is drawn in front and the last index
            // at the back. The note sent back therefore sits last, and the other note sits at 0.
            Assert.Equal(picture.Controls.Count - 1, picture.Controls.GetChildIndex(notes[1]));
            Assert.Equal(0, picture.Controls.GetChildIndex(notes[0]));

            // _FrontOrBack 1 brings the note forward again, restoring layers 2 and 3 and moving it
            // to child index 0.
            notes[1]._FrontOrBack = 1;
            draw.Handler_LayersUpdated(notes[1], EventArgs.Empty);
            Assert.Equal(new[] { 2, 3 }, notes.Select(n => n._layerCurrent));
            Assert.Equal(0, picture.Controls.GetChildIndex(notes[1]));
        }

        [Fact]
        public void ExportedPictureHoldsTheMemoTextAndTheTablePanelRows()
        {
            DrawDependencies draw = Draw("Orders");
            // Calls the handler by reflection with the main box as sender, which adds one table
            // panel to newTables.
            Sample.Invoke(draw, "Handler_TableInfoRequested", Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes")[0], EventArgs.Empty);
            Sample.Field<ToolStripButton>(draw, "toolStripAddMemo").PerformClick();
            DependencyNote note = Sample.Field<System.Collections.Generic.List<DependencyNote>>(draw, "newNotes").Single();
            note.Controls.OfType<TextBox>().Single().Text = "Check the totals";
            DependencyTableInfo info = Sample.Field<System.Collections.Generic.List<DependencyTableInfo>>(draw, "newTables").Single();
            // The picture as toolStripExport_Click takes it, without its save dialog.
            PictureBox picture = Sample.Field<PictureBox>(draw, "pictureBox1");
            Bitmap bmp = new Bitmap(picture.Width, picture.Height);
            // DrawToBitmap sits between FixFrontToBackExport with 0 and with 1, and the asserts
            // then look for the memo and the panel rows in the bitmap.
            Sample.Invoke(draw, "FixFrontToBackExport", 0);
            picture.DrawToBitmap(bmp, new Rectangle(1, 1, picture.Width, picture.Height));
            Sample.Invoke(draw, "FixFrontToBackExport", 1);
            // Counts the pixels darker than brightness 0.3 inside a rectangle of the bitmap; drawn
            // text raises the count.
            Func<Rectangle, int> dark = r => Enumerable.Range(r.Left, r.Width).Sum(x => Enumerable.Range(r.Top, r.Height).Count(y => bmp.GetPixel(x, y).GetBrightness() < 0.3f));
            // Shrinking the note by 3 pixels on each side keeps its border out of the count, so
            // over 20 dark pixels comes from the memo text.
            Assert.True(dark(Rectangle.Inflate(note.Bounds, -3, -3)) > 20);
            ListView list = info.Controls.OfType<ListView>().Single();
            // The sample area skips the top 20 pixels of the list and is 60 pixels high. Over 100
            // dark pixels there shows the row text was drawn.
            Assert.True(dark(new Rectangle(info.Left + list.Left + 3, info.Top + list.Top + 20, list.Width - 6, 60)) > 100);
        }

        [Fact]
        public void TableInfoListsTheColumnsWithThePrimaryKeyAndRowCount()
        {
            DrawDependencies draw = Draw("Orders");
            DependencyBox main = Sample.Field<System.Collections.Generic.List<DependencyBox>>(draw, "newBoxes")[0];
            Sample.Invoke(draw, "Handler_TableInfoRequested", main, EventArgs.Empty);
            DependencyTableInfo info = Sample.Field<System.Collections.Generic.List<DependencyTableInfo>>(draw, "newTables").Single();
            ListViewItem[] rows = info.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToArray();
            Assert.Equal(new[] { "OrderId", "CustomerId", "OrderDate", "Total" }, rows.Select(r => r.Text));
            // Sub-item 3 is the primary-key flag, YES only for OrderId. Sub-item 4 is the table's
            // row count, the same 2 on every row.
            Assert.Equal(new[] { "YES", "NO", "NO", "NO" }, rows.Select(r => r.SubItems[3].Text));
            Assert.All(rows, r => Assert.Equal("2", r.SubItems[4].Text));
        }
    }
}
