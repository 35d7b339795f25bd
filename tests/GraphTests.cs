/*
 * Builds a synthetic spectrum, opens it in a child window of the main window, and drives the
 * child's graph with mouse events sent at computed pixel columns. OpenSpectrum writes the spectrum
 * to a temporary file that the child loads. Column turns a data X value into a pixel column that
 * Mouse and Drag use. The tests then check zooming and undoing zoom on the X axis, and the lines
 * listed at the cursor, in wavelength and wavenumber units.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace SpectrumStudioMDI.Tests
{
    public class GraphTests
    {
        // A spectrum from 380 to 789.4 nm, opened in a window of the main window.
        static frmChild OpenSpectrum(frmParent Parent)
        {
            // With these coefficients pixel p sits at 380 + 0.2·p nm, so the last of the 2048
            // pixels, 2047, lands on 789.4 nm.
            SpectrumClass Saved = new SpectrumClass();
            Saved.SetWavelength(new double[] { 380, 0.2, 0, 0 });
            // One scan whose values rise from 1000 to 1490 in steps of 10 and restart every 50
            // pixels, so no stretch of the graph is flat.
            Saved.AddSpectrum(Enumerable.Range(0, 2048).Select(p => 1000 + 10.0 * (p % 50)).ToArray(), 1, DateTime.Now);
            string FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Saved.SaveSpectrum(FileName);
            // Loading through the file-name constructor sends the window down the same path as a
            // spectrum file opened from disk.
            frmChild Child = new frmChild(FileName);
            Parent.AddChild(Child);
            return Child;
        }

        // The pixel column of X in the graph's plot area, which starts 60 pixels in and ends 15
        // before the right edge.
        static int Column(ScatterGraph Graph, double X)
        {
            Range R = Graph.XAxes[0].Range;
            // Column maps the axis range linearly onto the plot width, Width − 75; for a graph 875
            // wide over 380–789.4 nm, X = 500 gives 60 + 120/409.4·800 ≈ 294.5, which rounds to
            // 294.
            return (int)Math.Round(60 + (X - R.Minimum) / (R.Maximum - R.Minimum) * (Graph.Width - 75));
        }

        static void Mouse(ScatterGraph Graph, string Event, MouseButtons Button, int X)
        {
            // The event is placed at half the graph's height so the point is always inside the
            // plot area vertically, and only X matters.
            Ui.Call(Graph, Event, new MouseEventArgs(Button, 1, X, Graph.Height / 2, 0));
        }

        static void Drag(ScatterGraph Graph, int From, int To)
        {
            // A full left-button press, move and release, in that order, makes one rubber-band
            // selection between the two columns.
            Mouse(Graph, "OnMouseDown", MouseButtons.Left, From);
            Mouse(Graph, "OnMouseMove", MouseButtons.Left, To);
            Mouse(Graph, "OnMouseUp", MouseButtons.Left, To);
        }

        [Fact]
        public void ZoomThenUndoZoomRestoresTheEarlierRangeAndFinallyAutoscales()
        {
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = OpenSpectrum(Parent);
                ScatterGraph Graph = Child.Graph;
                Ui.Field<ToolStripButton>(Child, "btnZoomX").PerformClick();
                Drag(Graph, Column(Graph, 500), Column(Graph, 700));
                // The first zoomed range is kept so the undo step below can be compared with it
                // exactly.
                Range First = Graph.XAxes[0].Range;
                Assert.InRange(First.Minimum, 499, 501);
                Assert.Equal(AxisMode.AutoScaleVisibleLoose, Graph.YAxes[0].Mode);
                // The second selection lies inside the first, so zooms stack two deep before any
                // undo.
                Drag(Graph, Column(Graph, 550), Column(Graph, 600));
                Assert.InRange(Graph.XAxes[0].Range.Maximum, 599, 601);
                // Releasing the right button undoes one zoom level and brings back the 500–700
                // range exactly.
                Mouse(Graph, "OnMouseUp", MouseButtons.Right, Column(Graph, 580));
                Assert.Equal(First.Minimum, Graph.XAxes[0].Range.Minimum);
                Assert.Equal(First.Maximum, Graph.XAxes[0].Range.Maximum);
                // With no zoom level left to undo, a further right click switches X back to exact
                // autoscale, whose maximum is the last pixel's 789.4 nm.
                Mouse(Graph, "OnMouseUp", MouseButtons.Right, Column(Graph, 580));
                Assert.Equal(AxisMode.AutoScaleExact, Graph.XAxes[0].Mode);
                Assert.Equal(789.4, Graph.XAxes[0].Range.Maximum, 9);
                Parent.Close();
            });
        }

        [Fact]
        public void LinesChosenInOptionsAreListedAtTheCursorInBothAxisUnitsAndCheckingOneAnnotatesIt()
        {
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                // The test host's start folder is not the program's, so the catalogue beside the
                // tests is used, in a copy that also holds a backup of one lines file.
                string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                string Catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lines");
                Directory.CreateDirectory(Path.Combine(Root, "Lines"));
                foreach (string Name in new[] { "Na.lines.csv", "Ca.lines.csv", "Na.lines.csv.bak" })
                    File.Copy(Path.Combine(Catalogue, Name.Replace(".bak", "")), Path.Combine(Root, "Lines", Name));
                Parent.Lines = new SpecLines(Root);
                frmChild Child = OpenSpectrum(Parent);
                ScatterGraph Graph = Child.Graph;
                ListView Found = Ui.Field<ListView>(Child, "lstDisplay");
                // Each listed line is written as its first column, then its second column
                // (wavelength then species), and the entries are joined by semicolons.
                Func<string> Listed = () => string.Join(";", Found.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                // The dialog is asked to open on its second tab, index 1, and the first assertion
                // checks that it did.
                Ui.Answering(() => Parent.ShowOptionsDialog(1), Dialog =>
                {
                    Assert.Equal(1, Ui.Field<TabControl>(Dialog, "tabOptions").SelectedIndex);
                    CheckedListBox Molecules = Ui.Field<CheckedListBox>(Dialog, "lstMolecules");
                    Molecules.SetItemChecked(Molecules.Items.IndexOf("Na"), true);
                    Molecules.SetItemChecked(Molecules.Items.IndexOf("Ca"), true);
                    Ui.Field<NumericUpDown>(Dialog, "numMinStrength").Value = 500;
                    Ui.Field<NumericUpDown>(Dialog, "numMaxIonization").Value = 1;
                    Ui.Field<Button>(Dialog, "btnOK").PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(Child, "itmShowVertical").PerformClick();
                // A left press at 589 nm moves the cursor there, and the list is refilled with the
                // catalogue lines near that position that pass the strength and ionization
                // filters.
                Mouse(Graph, "OnMouseDown", MouseButtons.Left, Column(Graph, 589));
                Assert.Equal("588.995 Na I", Listed());
                Mouse(Graph, "OnMouseDown", MouseButtons.Left, Column(Graph, 395));
                Assert.Equal("393.366 Ca II;396.847 Ca II", Listed());
                // Item 1 is the 396.847 nm Ca II line, the second of the two listed near 395 nm.
                Found.Items[1].Checked = true;
                XYPointAnnotation Annotation = Graph.Annotations.Single();
                Assert.Equal("Ca II (396.847)", Annotation.Caption);
                // The annotation is placed at the cursor's X position, not at the line's own
                // wavelength.
                Assert.Equal(Graph.Cursors[0].XPosition, Annotation.XPosition);
                Found.Items[1].Checked = false;
                Assert.Empty(Graph.Annotations);
                Ui.Field<ToolStripMenuItem>(Child, "itmWavenumberX").PerformClick();
                // 2π·1e7/589 ≈ 106,676 is where 589 nm falls once the X axis is in wavenumber, so
                // the same sodium line must be listed there.
                Mouse(Graph, "OnMouseDown", MouseButtons.Left, Column(Graph, 2 * Math.PI * 1e7 / 589));
                Assert.Equal("588.995 Na I", Listed());
                Parent.Close();
            });
        }
    }
}
