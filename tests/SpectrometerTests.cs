/*
 * Runs whole-program tests against simulated spectrometers on serial ports. Each window is opened
 * on the unit record that Simulator.Unit returns, and the tests drive it through its toolbar
 * buttons and the Leave handlers of its text boxes. Scans run in the background, so the tests wait
 * on PortBusy, InScan or the simulator's count of commands it has received. Data-logging and
 * calibration options live in the shared Settings.Default, so each test sets every option it
 * depends on before it opens a window. OpenCount reads Linux /proc to check that a closed window
 * released its port.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SpectrumStudioMDI.Properties;
using Xunit;

namespace SpectrumStudioMDI.Tests
{
    public class SpectrometerTests
    {
        static frmChild Open(frmParent Parent, string Port)
        {
            frmChild Child = new frmChild(Simulator.Unit(Port));
            Parent.AddChild(Child);
            return Child;
        }

        static void Click(frmChild Child, string Button)
        {
            Ui.Field<ToolStripButton>(Child, Button).PerformClick();
            // Every button except Stop must leave the port busy as soon as the click returns, so a
            // scan starts synchronously and ScanOnce can wait on PortBusy afterwards.
            Assert.True(Child.PortBusy || Button == "btnStop");
        }

        static void Enter(frmChild Child, string Box, string Text)
        {
            Ui.Field<ToolStripTextBox>(Child, Box).Text = Text;
            // Calling the box's Leave handler by name commits the typed value the way tabbing out
            // of the box would, which is when clamping and validation happen.
            Ui.Call(Child, Box + "_Leave", null, EventArgs.Empty);
        }

        [DllImport("libc")]
        static extern int readlink(string Link, byte[] Target, int Size);

        // How many of this process's open files are the pseudo-terminal behind Port.
        static int OpenCount(string Port)
        {
            Func<string, string> Target = Link =>
            {
                byte[] Name = new byte[256];
                // readlink does not append a terminator, so its returned length bounds the string;
                // a failure returns −1, which is clamped to 0 so GetString gets no negative count.
                return Encoding.ASCII.GetString(Name, 0, Math.Max(0, readlink(Link, Name, Name.Length)));
            };
            string Terminal = Target(Port);
            // Every descriptor of this process that resolves to the same terminal as the port
            // counts as one open handle on it.
            return Directory.GetFiles("/proc/self/fd").Count(Fd => Target(Fd) == Terminal);
        }

        static void ScanOnce(frmChild Child)
        {
            Click(Child, "btnScanOnce");
            // A single scan is over once the port is no longer busy.
            Ui.WaitFor(() => !Child.PortBusy);
        }

        [Fact]
        public void FindSpectrometersOpensAWindowForTheUnitAndNotForAPortThatAnswersOtherwise()
        {
            // A second simulated port that answers differently is running during the search; only
            // one child window may result, and it must be on MainPort.
            using (new Simulator("/dev/ttyUSB1", "--echo"))
            {
                Ui.Run(() =>
                {
                    frmParent Parent = new frmParent();
                    Parent.Show();
                    Ui.Field<ToolStripMenuItem>(Parent, "itmFindSpectrometers").PerformClick();
                    frmChild Child = Parent.MdiChildren.Cast<frmChild>().Single();
                    Assert.Equal("Spectrometer #1234", Child.Text);
                    Assert.Equal(Simulator.MainPort, Ui.Field<Label>(Child, "lblConnection").Text);
                    // The wavelength follows c0 + c1·p + c2·p² from the unit's coefficients; at
                    // pixel 10 that is 339.5 + 2.745 − 0.0012 = 342.2438 nm.
                    Assert.Equal(339.5 + 0.2745 * 10 - 1.2e-5 * 100, Child.Spectrum.Wavelength[10], 9);
                    Parent.Close();
                });
            }
        }

        [Fact]
        public void CalibrationRecordGivesSerialNumberAndCoefficientsOrUnidentified()
        {
            SpectrometerClass Unit = Simulator.Unit("p");
            Assert.Equal(1234, Unit.SerialNumber);
            Assert.Equal(new[] { 339.5, 0.2745, -1.2e-5, 0 }, Unit.Coefficients);
            Assert.Equal("Wavelength (nm)", Unit.XLabel);
            Assert.StartsWith("313233340D0A", Unit.CResponseID);
            // A unit built from the record "12x4" yields no serial number, −1, and a pixel-index
            // axis; its CResponseID still differs, so the ID depends on the record it was built
            // from.
            SpectrometerClass Unidentified = Simulator.Unit("p", "12x4");
            Assert.Equal(-1, Unidentified.SerialNumber);
            Assert.Equal("Pixel Index", Unidentified.XLabel);
            Assert.NotEqual(Unit.CResponseID, Unidentified.CResponseID);
        }

        [Fact]
        public void ScanOnceDecodesThePlotsTheUnitsSpectrumAndSavedCopyReopensTheSame()
        {
            string FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                ScanOnce(Child);
                double[] Average = Child.Spectrum.Average;
                int Peak = Array.IndexOf(Average, Average.Max());
                // The simulated spectrum peaks near 589 nm, so the brightest averaged pixel has to
                // map to that wavelength through the unit's calibration.
                Assert.InRange(Child.Spectrum.Wavelength[Peak], 588.5, 590);
                Assert.InRange(Average.Min(), 500, 800);
                Assert.StartsWith("Average of 1 scan(s); integration time 50 ms", Child.Graph.Caption);
                Child.Spectrum.SaveSpectrum(FileName);
                // Reopening the saved file must give back the same caption, X values and averages,
                // so saving and loading lose nothing that is shown.
                frmChild Copy = new frmChild(FileName);
                Parent.AddChild(Copy);
                Assert.Equal(Child.Graph.Caption, Copy.Graph.Caption);
                Assert.Equal(Child.Spectrum.XAxis, Copy.Spectrum.XAxis);
                Assert.Equal(Average, Copy.Spectrum.Average);
                Parent.Close();
            });
        }

        [Fact]
        public void IntegrationTimeIsClampedRedUntilConfirmedAndDeferredWhileScanning()
        {
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                ToolStripTextBox Box = Ui.Field<ToolStripTextBox>(Child, "tbIntegrationTime");
                Enter(Child, "tbIntegrationTime", "20");
                // Values below 50 are raised to 50 and values above 65000 are lowered to 65000
                // when the entry is committed.
                Assert.Equal("50", Box.Text);
                Enter(Child, "tbIntegrationTime", "70000");
                Assert.Equal("65000", Box.Text);
                Assert.Equal(Color.Black, Box.ForeColor);
                Box.Text = "120";
                // Text that has been typed but not committed is shown in red, and it turns black
                // once the Leave handler accepts it.
                Assert.Equal(Color.Red, Box.ForeColor);
                Enter(Child, "tbIntegrationTime", "120");
                Assert.Equal(Color.Black, Box.ForeColor);
                ScanOnce(Child);
                Assert.Contains("integration time 120 ms", Child.Graph.Caption);
                Click(Child, "btnScanContinuous");
                // InScan is read through its getter by name, and the wait ensures the continuous
                // scan is actually running before the change is typed.
                Ui.WaitFor(() => (bool)Ui.Call(Child, "get_InScan"));
                Enter(Child, "tbIntegrationTime", "80");
                Assert.Equal(Color.Red, Box.ForeColor);
                // While a scan is running the new time stays red, and it turns black once it has
                // been taken up, which has to happen while scanning continues.
                Ui.WaitFor(() => Box.ForeColor == Color.Black);
                Click(Child, "btnStop");
                Ui.WaitFor(() => !Child.PortBusy);
                Parent.Close();
            });
        }

        [Fact]
        public void NumberOfAveragesIsHonoured()
        {
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                Enter(Child, "tbNumberOfAverages", "0");
                // An average count of 0 is raised to 1.
                Assert.Equal("1", Ui.Field<ToolStripTextBox>(Child, "tbNumberOfAverages").Text);
                Enter(Child, "tbNumberOfAverages", "3");
                ScanOnce(Child);
                Assert.StartsWith("Average of 3 scan(s)", Child.Graph.Caption);
                Parent.Close();
            });
        }

        [Fact]
        public void ReadWithABadChecksumIsAskedForAgain()
        {
            // The simulator is started so that one scan read fails its checksum.
            using (Simulator Device = new Simulator("/dev/ttyUSB2", "--bad-scan 1"))
            {
                Ui.Run(() =>
                {
                    frmParent Parent = new frmParent();
                    Parent.Show();
                    frmChild Child = Open(Parent, "/dev/ttyUSB2");
                    ScanOnce(Child);
                    Ui.WaitFor(() => Device.Count("S") >= 2);
                    // The pause lets any further scan request reach the simulator, so the exact
                    // count of two shows there was one repeat and no more.
                    System.Threading.Thread.Sleep(300);
                    Assert.Equal(2, Device.Count("S"));
                    // The repeated read replaces the failed one rather than counting as an extra
                    // scan in the average.
                    Assert.StartsWith("Average of 1 scan(s)", Child.Graph.Caption);
                    Parent.Close();
                });
            }
        }

        [Fact]
        public void ScanContinuousRepeatsUntilStoppedAndClosingWhileScanningAsksFirstThenReleasesThePort()
        {
            using (Simulator Device = new Simulator("/dev/ttyUSB3", ""))
            {
                Ui.Run(() =>
                {
                    frmParent Parent = new frmParent();
                    Parent.Show();
                    frmChild Child = Open(Parent, "/dev/ttyUSB3");
                    Click(Child, "btnScanContinuous");
                    Ui.WaitFor(() => Device.Count("S") >= 3);
                    // Searching for spectrometers is disabled while any window is scanning, and it
                    // is enabled again once the scan stops.
                    Assert.False(Ui.Field<ToolStripMenuItem>(Parent, "itmFindSpectrometers").Enabled);
                    Click(Child, "btnStop");
                    Ui.WaitFor(() => !Child.PortBusy);
                    System.Threading.Thread.Sleep(300);
                    int Scans = Device.Count("S");
                    System.Threading.Thread.Sleep(300);
                    // Two counts taken 300 ms apart must match, so no scan command is sent after
                    // Stop has taken effect.
                    Assert.Equal(Scans, Device.Count("S"));
                    Assert.True(Ui.Field<ToolStripMenuItem>(Parent, "itmFindSpectrometers").Enabled);
                    Click(Child, "btnScanContinuous");
                    Ui.WaitFor(() => (bool)Ui.Call(Child, "get_InScan"));
                    // Closing during a scan raises exactly one question; answering Yes lets the
                    // window close.
                    Assert.Single(Ui.Answering(() => Child.Close(), Dialog => Dialog.DialogResult = DialogResult.Yes));
                    Assert.True(Child.IsDisposed);
                    Ui.WaitFor(() => !Ui.Field<BackgroundWorker>(Child, "ScanWorker").IsBusy);
                    // Once the worker has finished, no descriptor of this process may still point
                    // at the port's terminal, and the window's tab has been removed from the
                    // parent.
                    Assert.Equal(0, OpenCount("/dev/ttyUSB3"));
                    Assert.Equal(0, Ui.Field<TabControl>(Parent, "tabCtrl").TabCount);
                    Assert.True(Ui.Field<ToolStripMenuItem>(Parent, "itmFindSpectrometers").Enabled);
                    Parent.Close();
                });
            }
        }

        [Theory]
        [InlineData(true, "2", "SN1234_run_00001.csv", 2050, "Average of 2 scan(s); integration time 50 ms")]
        [InlineData(false, "1", "SN1234_run.csv", 2, ",50,1,")]
        public void StreamToDiskLogsEachCompletedAverage(bool Separate, string Averages, string LogName, int Lines, string Logged)
        {
            string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Folder);
            // These are shared, saved settings, so every logging option the file name depends on
            // is set here: only the serial-number prefix and the description "run".
            Settings.Default.DataLogFolder = Folder;
            Settings.Default.DataLogDescription = "run";
            Settings.Default.DataLogSeparate = Separate;
            Settings.Default.DataLogPrefixDate = false;
            Settings.Default.DataLogPrefixTime = false;
            Settings.Default.DataLogPrefixSN = true;
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                Enter(Child, "tbNumberOfAverages", Averages);
                Ui.Field<ToolStripButton>(Child, "btnStreamToDisk").PerformClick();
                ScanOnce(Child);
                Parent.Close();
            });
            string[] Log = File.ReadAllLines(Path.Combine(Folder, LogName));
            // A single file in the folder shows that one scan writes exactly one log file.
            Assert.Single(Directory.GetFiles(Folder));
            Assert.Equal(Lines, Log.Length);
            Assert.Contains(Logged, Log[Separate ? 0 : 1]);
        }

        [Fact]
        public void LoggingOptionsSavedAfterTheWindowOpenedAreUsedByItsNextScan()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Folder);
            Settings.Default.DataLogFolder = Folder;
            Settings.Default.DataLogDescription = "first";
            Settings.Default.DataLogSeparate = true;
            Settings.Default.DataLogPrefixDate = false;
            Settings.Default.DataLogPrefixTime = false;
            Settings.Default.DataLogPrefixSN = false;
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                Ui.Field<ToolStripButton>(Child, "btnStreamToDisk").PerformClick();
                ScanOnce(Child);
                Settings.Default.DataLogSeparate = false;
                Settings.Default.DataLogDescription = "second";
                // The changed options must be used without any dialog, so Answering returns no
                // forms, and the second scan writes second.csv beside the first file.
                Assert.Empty(Ui.Answering(() => ScanOnce(Child), Dialog => Dialog.Close()));
                Parent.Close();
            });
            Assert.Equal(2, Directory.GetFiles(Folder).Length);
            Assert.Equal(2, File.ReadAllLines(Path.Combine(Folder, "second.csv")).Length);
        }
    

        [Fact]
        public void InvalidLogFolderOpensTheLoggingOptionsThenSaysSoAndTurnsLoggingOff()
        {
            // A folder name that was never created makes the log folder invalid.
            Settings.Default.DataLogFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                Ui.Field<ToolStripButton>(Child, "btnStreamToDisk").PerformClick();
                // Starting a scan with logging on and a bad folder first opens the options dialog
                // on its first tab, then one more dialog; both are closed unanswered.
                Form[] Dialogs = Ui.Answering(() => Click(Child, "btnScanOnce"), Dialog => Dialog.Close()).ToArray();
                Assert.Equal(0, Ui.Field<TabControl>(Dialogs.OfType<frmOptions>().Single(), "tabOptions").SelectedIndex);
                Assert.Equal(2, Dialogs.Length);
                // Logging is turned off afterwards, yet the scan still runs, so the test waits for
                // the port to go idle before closing.
                Assert.False(Child.Spectrum.LogToHDD);
                Ui.WaitFor(() => !Child.PortBusy);
                Parent.Close();
            });
        }

        [Fact]
        public void CalibrationIsAppliedKeptForTheUnitAndTakenUpByItsNextWindow()
        {
            // The stored calibration overrides are cleared so that the unit starts on its factory
            // coefficients.
            Settings.Default.Override = "";
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                frmChild Child = Open(Parent, Simulator.MainPort);
                Ui.Answering(() => Ui.Field<ToolStripButton>(Child, "btnSettings").PerformClick(), Dialog =>
                {
                    Func<string, TextBox> Box = Name => Ui.Field<TextBox>(Dialog, Name);
                    Box("tbC0").Text = "400";
                    Ui.Field<Button>(Dialog, "btnFactory").PerformClick();
                    // Factory restores the unit's own c0 in the box.
                    Assert.Equal("339.5", Box("tbC0").Text);
                    Box("tbC1").Text = "abc";
                    Ui.Field<Button>(Dialog, "btnOK").PerformClick();
                    Assert.Equal("c1 is not a number.", Ui.Field<Label>(Dialog, "lblError").Text);
                    // A non-numeric coefficient leaves the dialog open with a message naming the
                    // field.
                    Assert.Equal(DialogResult.None, Dialog.DialogResult);
                    Box("tbC0").Text = "400";
                    Box("tbC1").Text = "0.25";
                    Box("tbC2").Text = "0";
                    Ui.Field<Button>(Dialog, "btnOK").PerformClick();
                });
                // The new calibration gives pixel 100 as 400 + 0.25·100 = 425 nm.
                Assert.Equal(425, Child.Spectrum.Wavelength[100], 9);
                // Appending "|" to the setting lets this check pass whether the unit's entry is
                // the whole setting or is followed by further entries after a "|".
                Assert.StartsWith(Simulator.Unit(Simulator.MainPort).CResponseID + ";400;0.25;0;0|", Settings.Default.Override + "|");
                frmChild Next = Open(Parent, Simulator.MainPort);
                Assert.Equal(425, Next.Spectrum.Wavelength[100], 9);
                Ui.Answering(() => Ui.Field<ToolStripButton>(Next, "btnSettings").PerformClick(), Dialog =>
                {
                    Assert.Equal("400", Ui.Field<TextBox>(Dialog, "tbC0").Text);
                    Ui.Field<TextBox>(Dialog, "tbC0").Text = "300";
                    Ui.Field<Button>(Dialog, "btnCancel").PerformClick();
                });
                // Cancel discards the edited 300, so the window keeps its calibration.
                Assert.Equal(425, Next.Spectrum.Wavelength[100], 9);
                Parent.Close();
            });
            Settings.Default.Override = "";
            // The override is cleared and saved so that this calibration does not carry over into
            // later runs.
            Settings.Default.Save();
        }
    }
}
