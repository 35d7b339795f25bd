/*
 * Exercises the spectrum file path end to end. A helper saves a known spectrum to a temporary CSV,
 * and the window tests open it in a child of the main window through Ui.Run, so every form lives
 * on the single UI thread. Other tests check the read errors, the SPC export bytes, and the
 * background and bright-reference menus. Plain SpectrumClass tests, such as scan averaging, run
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpectrumStudioMDI.Tests
{
    public class SpectrumFileTests
    {
        static readonly DateTime ScanEnd = new DateTime(2026, 1, 2, 3, 4, 5);

        /// <summary>
        /// Every test array has 2048 values, the pixel count OpenSpectrum demands of a file.
        /// </summary>
        static double[] Constant(double Value)
        {
            return Enumerable.Repeat(Value, 2048).ToArray();
        }

        /// <summary>
        /// A fresh GUID name means the path never exists beforehand, which the missing-file case
        /// relies on.
        /// </summary>
        static string TempFile(string Extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + Extension);
        }

        /// <summary>
        /// Saves one scan whose intensity at pixel p is 3p, so pixel 100 holds 300. The out object
        /// keeps the wavelengths and average that the opened copy must equal exactly.
        /// </summary>
        static string SavedSpectrum(out SpectrumClass Saved)
        {
            Saved = new SpectrumClass();
            Saved.SetWavelength(new double[] { 400, 0.2, 0, 0 });
            Saved.AddSpectrum(Enumerable.Range(0, 2048).Select(p => 3.0 * p).ToArray(), 1, ScanEnd);
            string FileName = TempFile(".csv");
            Saved.SaveSpectrum(FileName);
            return FileName;
        }

        [Fact]
        public void OpenedSpectrumGetsItsTabPlotAndCaptionAndClosingRemovesTheTab()
        {
            SpectrumClass Saved;
            string FileName = SavedSpectrum(out Saved);
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = new frmChild(FileName);
                Parent.AddChild(Child);
                TabControl Tabs = Ui.Field<TabControl>(Parent, "tabCtrl");
                Assert.Equal(Path.GetFileName(FileName), Tabs.SelectedTab.Text);
                Assert.Equal("Average of 1 scan(s); integration time 0 ms; last scan 2026-01-02 03:04:05", Child.Graph.Caption);
                Assert.Equal("Wavelength (nm)", Child.Graph.XAxes[0].Caption);
                Assert.Equal(Saved.Wavelength, Child.Spectrum.XAxis);
                Assert.Equal(Saved.Average, Child.Spectrum.Average);
                // Closing the child must also remove its tab, leaving none.
                Child.Close();
                Assert.Equal(0, Tabs.TabCount);
                Parent.Close();
            });
        }

        [Fact]
        public void FileThatCannotBeReadShowsTheErrorMessage()
        {
            string FileName = TempFile(".csv");
            // Only one data row follows the caption and header lines, so the read fails on the
            // pixel count.
            File.WriteAllText(FileName, "caption\nWavelength (nm),Intensity\n400,1\n");
            Ui.Run(() =>
            {
                frmChild Child = null;
                // The constructor shows exactly one modal form on the failed read; answering
                // closes it so the constructor can return.
                List<Form> Dialogs = Ui.Answering(() => Child = new frmChild(FileName), Dialog => Dialog.Close());
                Assert.Single(Dialogs);
                Assert.Equal("No Spectrum to display", Child.Graph.Caption);
                Child.Dispose();
            });
        }

        [Theory]
        [InlineData("caption\nWavelength (nm),Intensity\n400,1\n401,x\n", "Line 4 is not a wavelength and an intensity.")]
        [InlineData("caption\nWavelength (nm),Intensity\n400,1\n", "The file holds 1 pixels; a spectrum has 2048.")]
        [InlineData(null, "Could not find file")]
        public void OpenSpectrumSaysWhyAFileCannotBeRead(string Content, string Message)
        {
            string FileName = TempFile(".csv");
            if (Content != null)
                File.WriteAllText(FileName, Content);
            Assert.StartsWith(Message, new SpectrumClass().OpenSpectrum(FileName));
        }

        /// <summary>
        /// The true case switches the child's X axis to wavenumber before saving, and the X type
        /// byte must then be 1 instead of 3.
        /// </summary>
        [Theory]
        [InlineData(false, 3)]
        [InlineData(true, 1)]
        public void SpcFileIsNewFormatWithExplicitXValuesInTheAxisUnits(bool Wavenumber, byte XType)
        {
            SpectrumClass Saved;
            string FileName = SavedSpectrum(out Saved);
            string SpcName = TempFile(".spc");
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = new frmChild(FileName);
                Parent.AddChild(Child);
                if (Wavenumber)
                    Ui.Field<ToolStripMenuItem>(Child, "itmWavenumberX").PerformClick();
                Child.Spectrum.SaveSPC(SpcName);
                Parent.Close();
            });
            // Expected X values are the saved wavelengths, or 2π·1e7 divided by each one, so a
            // wavelength of 400 would become about 157080.
            double[] X = Wavenumber ? Saved.Wavelength.Select(l => 2 * Math.PI * 1e7 / l).ToArray() : Saved.Wavelength;
            byte[] Spc = File.ReadAllBytes(SpcName);
            // Layout is a 512-byte header, 2048 four-byte X floats, a 32-byte subfile header and
            // 2048 four-byte Y floats: 16928 bytes.
            Assert.Equal(512 + 4 * 2048 + 32 + 4 * 2048, Spc.Length);
            Assert.Equal(new byte[] { 0x80, 0x4B, 0, 0x80 }, Spc.Take(4));
            Assert.Equal(2048, BitConverter.ToInt32(Spc, 4));
            Assert.Equal(X[0], BitConverter.ToDouble(Spc, 8));
            Assert.Equal(X[2047], BitConverter.ToDouble(Spc, 16));
            Assert.Equal(1, BitConverter.ToInt32(Spc, 24));
            Assert.Equal(XType, Spc[28]);
            Assert.Equal((float)X[100], BitConverter.ToSingle(Spc, 512 + 4 * 100));
            // Offsets from 8704 lie in the subfile header, which repeats the point count 16 bytes
            // in.
            Assert.Equal(0x80, Spc[512 + 8192 + 1]);
            Assert.Equal(2048, BitConverter.ToInt32(Spc, 512 + 8192 + 16));
            Assert.Equal((float)Saved.Average[100], BitConverter.ToSingle(Spc, 512 + 8192 + 32 + 4 * 100));
        }

        [Fact]
        public void BackgroundIsSubtractedAndBrightReferenceDividesThroughTheMenus()
        {
            SpectrumClass Saved;
            string FileName = SavedSpectrum(out Saved);
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = new frmChild(FileName);
                Parent.AddChild(Child);
                // Scan feeds data through the child's private AddSpectrumAndPlot by reflection;
                // Menu clicks a menu item found by its field name.
                Action<double[]> Scan = Data => Ui.Call(Child, "AddSpectrumAndPlot", Data, ScanEnd);
                Action<string> Menu = Name => Ui.Field<ToolStripMenuItem>(Child, Name).PerformClick();
                // Pixel 0 is 300 so the bright reference there becomes 300 − 300 = 0 and elsewhere
                // 300 − 100 = 200. The 200 scan then gives 0 at pixel 0 and 100/200 = 0.5
                // elsewhere.
                double[] Dark = Constant(100);
                Dark[0] = 300;
                Scan(Dark);
                Menu("itmSetCurrentBG");
                Assert.Equal(Constant(0), Child.Spectrum.Average);
                Scan(Constant(300));
                Menu("useCurrentSpectrumAsBrightLevelToolStripMenuItem");
                Scan(Constant(200));
                Assert.Equal(0, Child.Spectrum.Average[0]);
                Assert.Equal(0.5, Child.Spectrum.Average[1]);
                Assert.EndsWith("; background subtracted; divided by bright reference", Child.Graph.Caption);
                // Clearing the bright reference leaves 200 − 100 = 100; clearing the background
                // too restores 200 and drops the caption suffixes.
                Menu("clearBrightLevelToolStripMenuItem");
                Assert.Equal(100, Child.Spectrum.Average[1]);
                Menu("itmClearBG");
                Assert.Equal(Constant(200), Child.Spectrum.Average);
                Assert.EndsWith("03:04:05", Child.Graph.Caption);
                Parent.Close();
            });
        }

        /// <summary>
        /// With a count of 2, scans of 10 and 20 average to 15. The third scan starts a fresh group
        /// showing 40, and after ClearSpectrum the next scan counts as one.
        /// </summary>
        [Fact]
        public void AverageIsTheMeanOfTheCurrentGroupAndTheNextReadStartsANewOne()
        {
            SpectrumClass Spectrum = new SpectrumClass();
            Spectrum.AddSpectrum(Constant(10), 2, ScanEnd);
            Spectrum.AddSpectrum(Constant(20), 2, ScanEnd);
            Assert.Equal(Constant(15), Spectrum.Average);
            Assert.StartsWith("Average of 2 scan(s)", Spectrum.Caption());
            Spectrum.AddSpectrum(Constant(40), 2, ScanEnd);
            Assert.Equal(Constant(40), Spectrum.Average);
            Spectrum.ClearSpectrum();
            Spectrum.AddSpectrum(Constant(60), 2, ScanEnd);
            Assert.Equal(Constant(60), Spectrum.Average);
            Assert.StartsWith("Average of 1 scan(s)", Spectrum.Caption());
        }
    }
}
