/*
 * Runs one MDI child window that either shows a spectrum loaded from a file or drives a
 * serial-port spectrometer, plotting the result on the graph. For a spectrometer, the scan buttons
 * start ScanWorker. It opens its own copy of the port, sends scan commands, decodes each reply of
 * one-byte deltas and escaped full values, and checks its checksum. Valid spectra go back to the
 * UI thread through Invoke to be added to the spectrum and plotted. Scan flags and timing values
 * are shared between the UI thread and the worker through properties guarded by one lock, and an
 * integration time entered during a scan is sent only between completed reads. The rest handles
 * zoom undo, axis scales, background and bright references, spectral-line lookup around the
 * cursor, logging to disk and saved per-unit calibration overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using SpectrumStudioMDI.Properties;

namespace SpectrumStudioMDI
{
    public partial class frmChild : Form
    {
        /// <summary>
        /// Holds the data for this window; every plot, save, background and log call goes through
        /// it, and the scan worker feeds it via AddSpectrumAndPlot on the UI thread.
        /// </summary>
        public SpectrumClass Spectrum = new SpectrumClass();
        /// <summary>
        /// Key that matches this unit's record in the Override setting; read by GetSpectrometerC
        /// and written by UpdateSavedOverrides.
        /// </summary>
        public string CResponseID = "";
        /// <summary>
        /// The four calibration coefficients in use, passed to Spectrum.SetWavelength; exactly 0,
        /// 1, 0, 0 makes SetWavelengthLabel show a pixel-index axis.
        /// </summary>
        public double[] Coefficients = new double[4];
        /// <summary>
        /// Stays null for file windows and unidentified units; for an identified unit it refers to
        /// the spectrometer's own array, which btnSettings_Click hands to the calibration dialog.
        /// </summary>
        private double[] FactoryCoefficients = null;
        /// <summary>
        /// Lines the user has ticked, keyed by wavelength text followed by molecule name, with the
        /// parsed wavelength as value; the same key tags the matching graph annotation.
        /// </summary>
        public Dictionary<string, double> SelectedLines = new Dictionary<string, double>();
        /// <summary>
        /// True while Graph_AfterMoveCursor refills lstDisplay, so lstDisplay_ItemChecked ignores
        /// the check events that the refill causes.
        /// </summary>
        public bool UpdatingLines = false;
        /// <summary>
        /// Static, so this one lock is shared by every frmChild; each guarded property holds it
        /// only for a single read or write.
        /// </summary>
        readonly static object paramLock = new object();
        /// <summary>
        /// Snapshot of both axis ranges, stored by Graph_Zoom and restored by UndoZoom.
        /// </summary>
        private struct AxisRange
        {
            public double XMin;
            public double XMax;
            public double YMin;
            public double YMax;
        }
        /// <summary>
        /// Grows as needed; 32 is only the starting capacity, not a limit on undo depth.
        /// </summary>
        private Stack<AxisRange> UndoZoomBuffer = new Stack<AxisRange>(32);
        
        //The port name being used by this spectrometer
        //The spectrometer class does not need to know this
        private string PortName = "";

        /// <summary>
        /// Supplied by the parent through TabCtrl and TabPag; Activated selects this window's page
        /// and FormClosing disposes it.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPag;

        /// <summary>
        /// Opens a saved spectrum for viewing only: the spectrometer toolbar, status row and hot
        /// keys are turned off, and PortName stays empty.
        /// </summary>
        public frmChild(string FileName)
        {
            InitializeComponent();
            _IsSpectrometer = false;
            Text = System.IO.Path.GetFileName(FileName);
            // An empty string means success; any other text is shown to the user, but the window
            // still opens and plots whatever Spectrum holds.
            string strError = Spectrum.OpenSpectrum(FileName);
            if (strError != "")
                MessageBox.Show("An error occured while opening the file.  The spectrum may not be a valid spectrum file.  Error Message:\r\n" + strError);
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = Spectrum.Caption();
            Graph.XAxes[0].Caption = Spectrum.XLabel();

            tsSpectrometerControls.Enabled = false;
            tsSpectrometerControls.Visible = false;
            // Row 2 holds the connection LED, port label and progress LEDs, so zero height hides
            // that status row.
            tableLayoutPanel1.RowStyles[2].Height = 0;
            mnuHotKeys.Enabled = false;
        }
        /// <summary>
        /// Sets up a live spectrometer window: copies identity and calibration, applies any saved
        /// override, sends the starting integration time and leaves the scan buttons ready.
        /// </summary>
        public frmChild(SpectrometerClass SpectrometerIn)
        {
            InitializeComponent();
 			_IsSpectrometer = true;
            
            //Keep the port name so we can access the port
            //if we are not in a scan
            PortName = SpectrometerIn.PortName;

            lblConnection.Text = PortName;
            ledConnection.Value = true;

            // A serial number of -1 means an unidentified unit; it takes the unit's pixel-index
            // coefficients 0, 1, 0, 0 unless an override for its CResponseID exists.
            if (SpectrometerIn.SerialNumber == -1)
            {
                // Only the CResponseID and a copy of the coefficients are kept;
                // FactoryCoefficients stays null, so the calibration dialog gets no factory values
                // for this unit.
                Text = "Unidentified Spectrometer";
                CResponseID = SpectrometerIn.CResponseID;
                SpectrometerIn.Coefficients.CopyTo(Coefficients, 0);
            }
            else
            {
                Text = "Spectrometer #" + SpectrometerIn.SerialNumber;
                CResponseID = SpectrometerIn.CResponseID;
                // Keeps a reference to the spectrometer's array, while Coefficients receives
                // copies of the four values, so the two arrays are separate.
                FactoryCoefficients = SpectrometerIn.Coefficients;
                Coefficients[0] = SpectrometerIn.Coefficients[0];
                Coefficients[1] = SpectrometerIn.Coefficients[1];
                Coefficients[2] = SpectrometerIn.Coefficients[2];
                Coefficients[3] = SpectrometerIn.Coefficients[3];
            }

            //Update any coefficients   
            Coefficients = GetSpectrometerC();
            // Must follow GetSpectrometerC so the wavelength axis is built from the override
            // values when one is saved.
            Spectrum.SetWavelength(Coefficients);


            //Set up logging parameters so that the spectrum can handle
            //copies
            Spectrum.SetLogFileParams(Properties.Settings.Default.DataLogSeparate,
                Properties.Settings.Default.DataLogPrefixDate,
                Properties.Settings.Default.DataLogPrefixTime,
                Properties.Settings.Default.DataLogPrefixSN,
                Properties.Settings.Default.DataLogFolder,
                Properties.Settings.Default.DataLogDescription,
                SpectrometerIn.SerialNumber.ToString(CultureInfo.InvariantCulture));


            // Plots whatever Spectrum holds before any scan has run.
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = "No Spectrum to display";
            Graph.XAxes[0].Caption = SpectrometerIn.XLabel;                   
            
            //The integration time max is 65 seconds = 65000 ms
            TargetIntegrationTime = 50;
            // IntegrationTime_Val starts at 0, so this target of 50 always differs and the call
            // below opens the port and sends it.
            tbIntegrationTime.Text = "50";
            tbIntegrationTime.ForeColor = Color.Black;
            // Runs synchronously on the UI thread; if the unit reports a value other than 50,
            // UpdateIntegrationTimeDisplay turns the box red.
            UISetIntegrationTime();

            NumAverages = 1;
            tbNumberOfAverages.Text = NumAverages.ToString(CultureInfo.InvariantCulture);

            tsSpectrometerControls.Visible = true;

            SetWavelengthLabel();
            // Enables both scan buttons, disables Stop and clears PortBusy.
            SetScanState(false);
        }
        /// <summary>
        /// Chooses the x-axis caption from the coefficients and Spectrum.XAxisType; called after
        /// any change to either.
        /// </summary>
        private void SetWavelengthLabel()
        {
            //Only change the x axis if it hasn't been calibrated
            if ((Coefficients[0] == 0) && (Coefficients[1] == 1) &&
                (Coefficients[2] == 0) && (Coefficients[3] == 0))
                Graph.XAxes[0].Caption = "Pixel Index";
            else
                if (Spectrum.XAxisType == SpectrumClass.PlotMode.Wavelength)
                    Graph.XAxes[0].Caption = "Wavelength (nm)";
                else
                    Graph.XAxes[0].Caption = "Wavenumber (1/cm)";
        }

        /// <summary>
        /// Lights one LED per 10 percent: 45 lights led1 to led4, 100 lights all nine, 0 clears
        /// them. Skipped once AbortAll is set, so a closing window gets no more LED updates.
        /// </summary>
        private void ShowProgress(int percentProgress)
        {
            if (!AbortAll)
            {
                led1.Value = (percentProgress >= 10);
                led2.Value = (percentProgress >= 20);
                led3.Value = (percentProgress >= 30);
                led4.Value = (percentProgress >= 40);
                led5.Value = (percentProgress >= 50);
                led6.Value = (percentProgress >= 60);
                led7.Value = (percentProgress >= 70);
                led8.Value = (percentProgress >= 80);
                led9.Value = (percentProgress >= 90);
            }
        }
        /// <summary>
        /// These two delegates let the worker thread run ShowProgress and AddSpectrumAndPlot on the
        /// UI thread through Invoke.
        /// </summary>
        private delegate void UpdateProgressDelegate(int percentProgress);
        private delegate void AddSpectrumAndPlotDelegate(double[] CurrSpectrum, DateTime ScanEndTimeIn);
        /// <summary>
        /// Runs on the UI thread for every pass whose checksum matched. It records the current
        /// integration time with the data, passes NumAverages along and replots. It also clears the
        /// annotations and SelectedLines, so line markers from the previous spectrum do not carry
        /// over.
        /// </summary>
        private void AddSpectrumAndPlot(double[] CurrSpectrum, DateTime ScanEndTimeIn)
        {
            Spectrum.IntegrationTime = IntegrationTime;
            Spectrum.AddSpectrum(CurrSpectrum, NumAverages, ScanEndTimeIn);

            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Annotations.Clear();
            SelectedLines.Clear();
            Graph.Caption = Spectrum.Caption();
        }
        /// <summary>
        /// Set by the worker once its first scan command is written and cleared in
        /// RunWorkerCompleted; while true, integration-time changes are deferred and closing asks
        /// for confirmation.
        /// </summary>
        private bool InScan
        {
            get { lock (paramLock) { return InScan_Val; } }
            set { lock (paramLock) { InScan_Val = value; } }
        }
        /// <summary>
        /// Set by Stop or by closing; the worker then sends no further scan command after the
        /// current pass.
        /// </summary>
        private bool CancelAverage
        {
            get { lock (paramLock) { return CancelAverage_Val; } }
            set { lock (paramLock) { CancelAverage_Val = value; } }
        }
        /// <summary>
        /// Set only when closing during a scan: it ends the current pass early with a failed
        /// checksum, stops the loop and silences ShowProgress.
        /// </summary>
        private bool AbortAll
        {
            get { lock (paramLock) { return AbortAll_Val; } }
            set { lock (paramLock) { AbortAll_Val = value; } }
        }
        /// <summary>
        /// Raised when an integration time is entered mid-scan; the worker applies it after its
        /// next good read, and SetIntegrationTime clears it on success.
        /// </summary>
        private bool SetIntegrationTimeWhenReady
        {
            get { lock (paramLock) { return SetIntegrationTimeWhenReady_Val; } }
            set { lock (paramLock) { SetIntegrationTimeWhenReady_Val = value; } }
        }
        private bool SettingIntegrationTime
        {
            get { lock (paramLock) { return SettingIntegrationTime_Val; } }
            set { lock (paramLock) { SettingIntegrationTime_Val = value; } }
        }
        private bool DisconnectWhenReady
        {
            get { lock (paramLock) { return DisconnectWhenReady_Val; } }
            set { lock (paramLock) { DisconnectWhenReady_Val = value; } }
        }
        /// <summary>
        /// True for Scan Continuous, false for Scan Once and Stop; decides whether a good read is
        /// followed by another scan command.
        /// </summary>
        private bool RepeatScan
        {
            get { lock (paramLock) { return RepeatScan_Val; } }
            set { lock (paramLock) { RepeatScan_Val = value; } }
        }
        /// <summary>
        /// Not locked: only SetScanState writes it, and that runs on the UI thread.
        /// </summary>
        private bool _PortBusy = false;
        /// <summary>
        /// Tells the parent whether this window's scan is running; SetScanState keeps it in step
        /// with the buttons.
        /// </summary>
        public bool PortBusy
        {
            get { return _PortBusy; }
            set { _PortBusy = value; }
        }
        /// <summary>
        /// Write-only; the parent hands over its tab control so this window can select it or hide
        /// it.
        /// </summary>
        public System.Windows.Forms.TabControl TabCtrl
        {
            set { tabCtrl = value; }
        }
        public System.Windows.Forms.TabPage TabPag
        {
            get { return tabPag; }
            set { tabPag = value; }
        }
        /// <summary>
        /// Number of valid passes that make one finished result in ScanWorker_DoWork; kept between
        /// 1 and 1,000,000,000 by tbNumberOfAverages_Leave.
        /// </summary>
        private int NumAverages
        {
            get { lock (paramLock) { return NumAverages_Val; } }
            set { lock (paramLock) { NumAverages_Val = value; } }
        }
        /// <summary>
        /// Integration time the unit last reported, in milliseconds; used for progress timing and
        /// stored with each spectrum.
        /// </summary>
        private int IntegrationTime
        {
            get { lock (paramLock) { return IntegrationTime_Val; } }
            set { lock (paramLock) { IntegrationTime_Val = value; } }
        }
        /// <summary>
        /// Value the user asked for, already clamped to 50 through 65000; sent to the unit by
        /// SetIntegrationTime.
        /// </summary>
        private int TargetIntegrationTime
        {
            get { lock (paramLock) { return TargetIntegrationTime_Val; } }
            set { lock (paramLock) { TargetIntegrationTime_Val = value; } }
        }
        /// <summary>
        /// Backing fields; touch them only through the properties so that access stays under
        /// paramLock.
        /// </summary>
        private bool InScan_Val;
        private bool CancelAverage_Val;
        private bool AbortAll_Val;
        private bool SetIntegrationTimeWhenReady_Val;
        private bool SettingIntegrationTime_Val;
        private bool DisconnectWhenReady_Val;
        private bool RepeatScan_Val;
        private int NumAverages_Val;
        private int IntegrationTime_Val;
        private int TargetIntegrationTime_Val;

        /// <summary>
        /// Called before a scan starts when logging is on. If the log path is invalid, the user
        /// gets one pass through the options dialog. Logging is turned off if the path is still
        /// invalid after that.
        /// </summary>
        private void SetLogFile()
        {
            //Tell spectrum to update its copy of logging settings
            Spectrum.UpdateLogFileName();

            if (!Spectrum.LogPathValid)
            {
                //try again
                SpectrumStudioMDI.frmParent FParent = this.MdiParent as SpectrumStudioMDI.frmParent;
                if (FParent != null)
                {
                    // Page 0 of the options dialog; after it closes, the current settings are
                    // pushed back into Spectrum before LogPathValid is checked again.
                    FParent.ShowOptionsDialog(0);
                    Spectrum.SetLogFileParams(Settings.Default.DataLogSeparate,
                                            Settings.Default.DataLogPrefixDate,
                                            Settings.Default.DataLogPrefixTime,
                                            Settings.Default.DataLogPrefixSN,
                                            Settings.Default.DataLogFolder,
                                            Settings.Default.DataLogDescription,
                                            Spectrum.SerialNumber);
                }
            }

            //If logging is still bad, show an error message and disable logging
            if (!Spectrum.LogPathValid)
            {
                MessageBox.Show("Data log file is invalid.  Either the path does not exist, or there is already a log file with this name.  Data logging will be turned off.", "File Error");
                
                // Clears Spectrum.LogToHDD and sets the toolbar image back to the off state; the
                // scan itself still starts.
                SetStreamToDisk(false);
            }
        }

        /// <summary>
        /// Scan Continuous keeps sending scan commands after each finished result until Stop or
        /// closing; F4 reaches this handler through the hidden menu.
        /// </summary>
        private void btnScanContinuous_Click(object sender, EventArgs e)
        {
            if (InScan == false)
            {
                RepeatScan = true;
                Spectrum.ClearSpectrum();
                if (Spectrum.LogToHDD == true)
                {
                    SetLogFile();
                }
                // Disables the scan buttons before the worker starts; the worker receives the port
                // name and opens the port itself.
                SetScanState(true);
                ScanWorker.RunWorkerAsync(PortName);
            }
        }
        /// <summary>
        /// Same as Scan Continuous except RepeatScan is false, so the worker stops after the first
        /// result that has NumAverages valid passes.
        /// </summary>
        private void btnScanOnce_Click(object sender, EventArgs e)
        {
            if (InScan == false)
            {
                RepeatScan = false;
                Spectrum.ClearSpectrum();

                if (Spectrum.LogToHDD == true)
                {
                    SetLogFile();
                }
                SetScanState(true);
                ScanWorker.RunWorkerAsync(PortName);
            }
        }
        /// <summary>
        /// Does not interrupt the pass in progress: the worker finishes or times out that read and
        /// plots it if its checksum matches. After that it sends no further scan command.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            RepeatScan = false;
            CancelAverage = true;
        }

        /// <summary>
        /// Runs on the worker thread: sends "S", waits for an ACK line, then decodes Pixels values
        /// and a checksum byte. It repeats until no further scan is needed.
        /// </summary>
        private void ScanWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //The Spectrometer Class is running in the context of the GUI
            //object.  NEVER ACCESS THE SERIAL PORT IN THREAD OF THE GUI OBJECT
            //ALWAYS CREATE A NEW INSTANCE
            string strName = e.Argument as string;

            // 115200 baud, 8 data bits, no parity, one stop bit, no handshake;
            // UISetIntegrationTime opens the port with the same settings.
            SerialPort COMPort = new SerialPort();
            COMPort.PortName = strName;
            COMPort.BaudRate = 115200;
            COMPort.DataBits = 8;
            COMPort.Parity = Parity.None;
            COMPort.StopBits = StopBits.One;
            COMPort.Handshake = Handshake.None;
            // A failed Open throws before the try, so there is no port to close.
            COMPort.Open();
            try
            {
                COMPort.WriteLine("S");
                // InScan becomes true only once the port is open and the first command is written.
                InScan = true;
                CancelAverage = false;

                // Counts checksum-valid passes toward NumAverages; reset to 0 each time the count
                // is reached.
                int intAccumCounter = 0;

                DateTime StartTime = DateTime.Now;
                int Status;
                // One buffer reused for every pass; the worker does not refill it until the
                // synchronous Invoke of AddSpectrumAndPlot has returned.
                double[] temps = new double[SpectrumClass.Pixels];

                TimeSpan ts;
                DateTime UpdateTime = DateTime.Now;
                // Progress as a percentage of the expected scan time, capped at 100.
                int Percent = 0;

                //Tell the GUI to update the progress bar
                //We need delegates since we are updating a graphical
                //object from a thread that doesn't own that object
                //We can use .Invoke here because  we don't want to 
                //return until we're sure the GUI has the latest progress info
                UpdateProgressDelegate ProgressDelegate = new UpdateProgressDelegate(ShowProgress);

                AddSpectrumAndPlotDelegate PlotDelegate = new AddSpectrumAndPlotDelegate(AddSpectrumAndPlot);

                string strResponse = "";

                //For the checksum compare: the sum of the data bytes that
                //the spectrometer sends should equal the sent checksum byte
                int counter;
                int NewValue;
                double restemp;
                int intFirstHalf;
                double LastValue;
                int intActualSum;
                // Every way a pass ends sets CheckSum: either to the received byte, or to -1 on
                // abort or timeout. -1 can never match a byte-sized sum.
                int CheckSum = 0;
                // ReceivedAck splits each pass: before it, bytes build strResponse; after it, they
                // are pixel data.
                bool EndOfData, GoodRead, ReceivedAck, CorrSum;
                bool ContinueScan = true;
                int XtraDelay;
                do
                {
                    // Status is the decoder state: 0 reads a one-byte delta, 1 expects the high
                    // byte of a full value, 2 the low byte.
                    Status = 0;
                    counter = 0;
                    NewValue = 0;
                    intFirstHalf = 0;
                    LastValue = 0;
                    intActualSum = 0;
                    strResponse = "";
                    ReceivedAck = false;
                    EndOfData = false;

                    // Reads byte by byte until the checksum byte arrives, the pass times out, or
                    // AbortAll is set.
                    while (!EndOfData)
                    {
                        if (AbortAll)
                        {
                            EndOfData = true;
                            CheckSum = -1;
                        }

                        //Update progress bar?
                        if ((DateTime.Now - UpdateTime).TotalMilliseconds > 89)
                        {
                            // Runs at most about every 90 ms, which keeps the Invoke calls to the
                            // UI thread infrequent.
                            UpdateTime = DateTime.Now;
                            //Update the progress bar with the 
                            //time elapsed since the scan started
                            ts = DateTime.Now - StartTime;

                            //if IntegrationTime < 350 ms
                            //Update progress as some percentage
                            //of 350ms (because there is overhead)
                            XtraDelay = 0;
                            // The expected time is the larger of IntegrationTime and 350 ms. With
                            // 50 ms integration, 175 ms elapsed shows 50 percent; with 2000 ms,
                            // 500 ms elapsed shows 25 percent.
                            if (IntegrationTime < 350)
                            {
                                Percent = (int)Math.Round(100 * ts.TotalMilliseconds / (350.0));
                                // XtraDelay is how far past the expected time the pass is; with 50
                                // ms integration it reaches 500 at 850 ms elapsed.
                                XtraDelay = (int)(ts.TotalMilliseconds) - 350;
                            }
                            else
                            {
                                Percent = (int)Math.Round(100 * ts.TotalMilliseconds / (IntegrationTime));
                                XtraDelay = (int)(ts.TotalMilliseconds) - IntegrationTime;
                            }                        
                        
                            //Clip progress bar value at 100%
                            if (Percent > 100)
                                Percent = 100;

                            // Shows zero until the ACK arrives, so the LEDs only count up once the
                            // unit has answered.
                            if (ReceivedAck)
                                this.Invoke(ProgressDelegate, new object[] { Percent });
                            else
                                this.Invoke(ProgressDelegate, new object[] { 0 });

                            //if we're over 500ms late and nothing arrived, give up on this pass
                            if ((XtraDelay > 500) && (COMPort.BytesToRead == 0))
                            {
                                // Gives up when more than 500 ms late with nothing waiting; with
                                // 2000 ms integration that is after 2500 ms. The failed checksum
                                // makes the worker send a new scan command unless cancelled.
                                EndOfData = true;
                                CheckSum = -1;
                            }
                        }

                        if (COMPort.BytesToRead == 0)
                        {
                            // Waits 30 ms when no byte is waiting instead of spinning; the
                            // progress check above still runs on every loop.
                            System.Threading.Thread.Sleep(30);
                        }
                        else
                        {
                            NewValue = COMPort.ReadByte();
                            if (ReceivedAck)
                            {
                                // Every byte after the ACK is summed, including the final checksum
                                // byte, which the comparison after the pass subtracts again.
                                intActualSum += NewValue;

                                if (counter < SpectrumClass.Pixels)
                                {
                                    // In state 0 the byte 128 is an escape meaning that the next
                                    // two bytes hold a full value, so a delta of -128 never
                                    // arrives as a single byte.
                                    if ((NewValue == 128) && (Status == 0))
                                    {
                                        Status = 1;
                                    }
                                    else
                                        switch (Status)
                                        {
                                            case 0:
                                                // A single byte is a signed change from the previous
                                                // pixel: with a previous value of 1000, byte 250
                                                // becomes -6 and gives 994, and byte 5 gives 1005.
                                                restemp = NewValue;
                                                if (restemp > 127)
                                                    restemp -= 256;
                                                temps[counter] = LastValue + restemp;
                                                LastValue = temps[counter];
                                                counter++;
                                                break;
                                            case 1:
                                                // The escape pair is big-endian: bytes 3 and 232
                                                // give 3*256+232 = 1000, which also becomes the base
                                                // for the next delta.
                                                intFirstHalf = 256 * NewValue;
                                                Status = 2;
                                                break;
                                            case 2:
                                                temps[counter] = intFirstHalf + NewValue;
                                                LastValue = temps[counter];
                                                counter++;
                                                Status = 0;
                                                break;
                                        }
                                }
                                else
                                {
                                    //the byte after the data is the checksum
                                    CheckSum = NewValue;
                                    // The first byte after Pixels decoded values is the checksum,
                                    // and it ends the pass.
                                    EndOfData = true;
                                }
                            }
                            else
                            {
                                //wait for an ACK\r\n before the data
                                strResponse += (char)NewValue;

                                // Bytes up to and including the ACK line are never decoded;
                                // decoding starts with the next byte.
                                if (strResponse.IndexOf("ACK\r\n") != -1)
                                    ReceivedAck = true;
                            }
                        }
                    }

                    //clear serial buffer
                    while (COMPort.BytesToRead > 0)
                        NewValue = COMPort.ReadByte();

                    //Calculate checksum
                    CorrSum = ((byte)(intActualSum - CheckSum) == CheckSum);
                    // CorrSum compares the low 8 bits of the data-byte sum with the checksum: data
                    // bytes summing to 4660 have low byte 52, so only a checksum of 52 passes.
                    if (CorrSum)
                        intAccumCounter++;

                    // With NumAverages 3, the first two valid passes give false; the third gives
                    // true and resets the count.
                    GoodRead = CorrSum && !(intAccumCounter < NumAverages);
                    if (GoodRead)
                        intAccumCounter = 0;

                    // A deferred integration time is sent only after a good read and before the
                    // next scan command, while this worker's port is open.
                    if (SetIntegrationTimeWhenReady && GoodRead)
                    {
                        SetIntegrationTime(ref COMPort);
                    }

                    //If the read wasn't good, then request a new spectrum
                    //if we should be repeating the scan or are in the middle
                    //of an average, send a new 'Scan' command
                    ContinueScan = (CancelAverage == false) && ((GoodRead == false) || (RepeatScan == true));
                    // Scan Once with 3 averages therefore sends commands until the third valid
                    // pass, and an invalid pass is always retried; Stop sets CancelAverage and
                    // ends the loop after this pass.
                    if (ContinueScan)
                    {
                        // The next scan is requested before the UI thread plots this one.
                        COMPort.WriteLine("S");
                        // Restarts the timing so that progress and the timeout measure the new
                        // request.
                        StartTime = DateTime.Now;
                    }

                    //Signify the end of this scan pass
                    this.Invoke(ProgressDelegate, new object[] { 100 });

                    // Every valid pass is plotted, not only the one that completes an average;
                    // AddSpectrumAndPlot passes NumAverages along with it.
                    if (CorrSum)
                    {
                        this.Invoke(PlotDelegate, new object[] { temps, DateTime.Now });
                    }

                    // Overrides ContinueScan, so an abort ends the loop even when a repeat or an
                    // unfinished average would continue it.
                    if (AbortAll)
                    {
                        ContinueScan = false;
                    }
                } while (ContinueScan);
            }
            finally
            {
                // Also reached when ReadByte or an Invoke on a closed window throws; the
                // exception still surfaces in RunWorkerCompleted, which resets the scan state.
                COMPort.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, normally or with an exception, and returns the
        /// window to its idle state.
        /// </summary>
        private void ScanWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InScan = false;
            ShowProgress(0);
            SetScanState(false);
        }

        /// <summary>
        /// Lets SetIntegrationTime refresh the text box through Invoke from either thread.
        /// </summary>
        private delegate void UpdateDisplayDelegate();
        /// <summary>
        /// Shows the requested value and colours it black when the unit reported the same time, red
        /// otherwise; a target of 100 with 98 reported shows red.
        /// </summary>
        private void UpdateIntegrationTimeDisplay()
        {
            tbIntegrationTime.Text = TargetIntegrationTime.ToString(CultureInfo.InvariantCulture);

            int temp;
            if (int.TryParse(tbIntegrationTime.Text, out temp))
            {
                if (temp == IntegrationTime)
                {
                    tbIntegrationTime.ForeColor = System.Drawing.Color.Black; 
                }
                else
                {
                    tbIntegrationTime.ForeColor = System.Drawing.Color.Red;
                }
            }

        }
        /// <summary>
        /// Outside a scan it opens its own port on the UI thread and sets the time at once. During
        /// a scan the worker owns the port, so the request waits on SetIntegrationTimeWhenReady.
        /// Nothing is sent when the reported time already equals the target.
        /// </summary>
        private void UISetIntegrationTime()
        {
            //Don't set the integration time if we're in a scan
            if (InScan == false)
            {
                if (IntegrationTime != TargetIntegrationTime)
                {
                    SettingIntegrationTime = true;
                    //Update the integration time
                    SerialPort COMPort = new SerialPort();
                    COMPort.PortName = PortName;
                    COMPort.BaudRate = 115200;
                    COMPort.DataBits = 8;
                    COMPort.Parity = Parity.None;
                    COMPort.StopBits = StopBits.One;
                    COMPort.Handshake = Handshake.None;
                    COMPort.Open();
                    // Runs synchronously here; its Invoke call runs directly because this is
                    // already the UI thread.
                    SetIntegrationTime(ref COMPort);
                    COMPort.Close();
                    SettingIntegrationTime = false;
                }
            }
            else
            {
                SetIntegrationTimeWhenReady = true;
            }
        }
        //Called by UISetIntegrationTime() or ScanWorker_DoWork()
        //Only used by ScanWorker_DoWork() if we're in a scan and the COM Port is
        //already open
        private void SetIntegrationTime(ref SerialPort COMPort)
        {
            try
            {
                // Sends "I" plus the target in milliseconds, waits 50 ms and discards the reply.
                // It then asks with "?I" and waits another 50 ms for the answer.
                int DELAY_TIME = 50;//milliseconds
                
                string str = "";
                COMPort.WriteLine("I" + TargetIntegrationTime.ToString("0"));
                System.Threading.Thread.Sleep(DELAY_TIME);
                // Empties the input buffer so that the "?I" reply is read on its own.
                COMPort.ReadExisting();
                COMPort.WriteLine("?I");
                System.Threading.Thread.Sleep(DELAY_TIME);
                int i, iMax = COMPort.BytesToRead;
                str = "";
                for (i = 0; i < iMax; i++)
                    str += (char)COMPort.ReadByte();

                //clear out the garbage
                str = str.Substring(str.IndexOf("ACK") + 3);
                // After the ACK and line breaks are removed, the first two characters are the
                // reported time as big-endian bytes: 1 and 244 give 1*256+244 = 500 ms.
                str = str.Replace("\r\n", "");
                IntegrationTime = str[0] * 256 + str[1];
                UpdateDisplayDelegate MyDelegate = new UpdateDisplayDelegate(UpdateIntegrationTimeDisplay);
                this.Invoke(MyDelegate);
                // Cleared only on success. Any exception skips these steps, leaving
                // IntegrationTime and the pending flag as they were, and is not rethrown.
                SetIntegrationTimeWhenReady = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enter applies the value and moves focus to the graph. Only digits, Backspace (8) and 127
        /// get through, so Enter itself is also marked handled.
        /// </summary>
        private void tbIntegrationTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            int  KeyValueInt = e.KeyChar;
            if (KeyValueInt == 13)
            {
                // Runs the Leave handler directly, so Enter takes effect without waiting for focus
                // to move.
                this.Invoke(new EventHandler(tbIntegrationTime_Leave));
                Graph.Focus();
            }

            if ((KeyValueInt < 48 || KeyValueInt > 57) && KeyValueInt != 8 && KeyValueInt != 127)
                e.Handled = true;
            else e.Handled = false;
        }
        /// <summary>
        /// Colours the text as it is typed: black when it equals the unit's reported time, red
        /// otherwise; unparsable text keeps the last colour.
        /// </summary>
        private void tbIntegrationTime_TextChanged(object sender, EventArgs e)
        {
            int temp;
            if (int.TryParse(tbIntegrationTime.Text, out temp))
            {
                if (temp == IntegrationTime)
                {
                    tbIntegrationTime.ForeColor = System.Drawing.Color.Black; 
                }
                else
                {
                    tbIntegrationTime.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Commits the typed value: it is parsed, clamped, written back, and then sent or queued
        /// through UISetIntegrationTime.
        /// </summary>
        private void tbIntegrationTime_Leave(object sender, EventArgs e)
        {

            try
            {
                int temp;
                temp = int.Parse(tbIntegrationTime.Text);

                //Integration can be between 50 and 65000
                if (temp < 50)
                    temp = 50;
                // Clamped to 50 through 65000: "20" becomes 50, and "99999", the largest
                // five-digit entry, becomes 65000.
                if (temp > 65000)
                    temp = 65000;

                tbIntegrationTime.Text = temp.ToString();
                TargetIntegrationTime = temp;
                UISetIntegrationTime();
            }
            catch
            {
                // Empty or unparsable text, or a port that fails to open, puts the reported time
                // back in the box.
                tbIntegrationTime.Text = IntegrationTime.ToString();
            }
        }
        /// <summary>
        /// Same filter as the integration-time box, but Enter only moves focus; the count is
        /// committed by the Leave handler.
        /// </summary>
        private void tbNumberOfAverages_KeyPress(object sender, KeyPressEventArgs e)
        {
            int KeyValueInt = e.KeyChar;
            if (KeyValueInt == 13)
            {
                Graph.Focus();
            }

            if ((KeyValueInt < 48 || KeyValueInt > 57) && KeyValueInt != 8 && KeyValueInt != 127)
                e.Handled = true;
            else e.Handled = false;
        }
        private void tbNumberOfAverages_Leave(object sender, EventArgs e)
        {
            try
            {
                long temp;
                // Parsed as long because the box allows ten digits, which can exceed int; the
                // clamp below brings it into int range before the cast.
                temp = long.Parse(tbNumberOfAverages.Text);

                if (temp < 1)
                    temp = 1;
                // 1,000,000,000 is below int.MaxValue, so the cast cannot overflow; "0" becomes 1.
                if (temp > 1000000000)
                    temp = 1000000000;

                tbNumberOfAverages.Text = temp.ToString();
                // In a running scan this takes effect at the next GoodRead test.
                NumAverages = (int)temp;
            }
            catch
            {
                tbNumberOfAverages.Text = NumAverages.ToString();
            }
        }

        /// <summary>
        /// The one method that keeps the buttons, PortBusy and the parent's view of scan state in
        /// step.
        /// </summary>
        private void SetScanState(bool Scanning)
        {
            btnStop.Enabled = Scanning;
            btnScanContinuous.Enabled = !Scanning;
            btnScanOnce.Enabled = !Scanning;

            PortBusy = Scanning;

            //Notify form that the state of one of the scanners
            //has changed
            SpectrumStudioMDI.frmParent Form = this.MdiParent as SpectrumStudioMDI.frmParent;
            if (Form != null)
            {
                Form.CheckScanState();
            }
        }

        /// <summary>
        /// Each tool button checks itself, unchecks the other four and sets the graph's default
        /// mouse mode; Graph_Zoom and Graph_MouseDoubleClick branch on that mode.
        /// </summary>
        private void btnZoomXY_Click(object sender, EventArgs e)
        {
            btnZoomXY.Checked = true;
            btnZoomX.Checked = false;
            btnZoomY.Checked = false;
            btnPanXY.Checked = false;
            btnDefaultCursor.Checked = false;
            Graph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
        }

        private void btnZoomX_Click(object sender, EventArgs e)
        {
            btnZoomX.Checked = true;
            btnZoomY.Checked = false;
            btnZoomXY.Checked = false;
            btnPanXY.Checked = false;
            btnDefaultCursor.Checked = false;
            Graph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
        }

        private void btnZoomY_Click(object sender, EventArgs e)
        {
            btnZoomY.Checked = true;
            btnZoomX.Checked = false;
            btnZoomXY.Checked = false;
            btnPanXY.Checked = false;
            btnDefaultCursor.Checked = false;
            Graph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomY;
        }

        private void btnPanXY_Click(object sender, EventArgs e)
        {
            btnPanXY.Checked = true;
            btnZoomX.Checked = false;
            btnZoomY.Checked = false;
            btnZoomXY.Checked = false;
            btnDefaultCursor.Checked = false;
            Graph.InteractionModeDefault = GraphDefaultInteractionMode.PanXY;
        }

        private void btnDefaultCursor_Click(object sender, EventArgs e)
        {
            btnDefaultCursor.Checked = true;
            btnZoomX.Checked = false;
            btnZoomY.Checked = false;
            btnZoomXY.Checked = false;
            btnPanXY.Checked = false;
            Graph.InteractionModeDefault = GraphDefaultInteractionMode.DragCursor;
        }

        /// <summary>
        /// Releasing the right button in the plot area steps back one zoom level, like the Zoom Out
        /// button.
        /// </summary>
        private void Graph_PlotAreaMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UndoZoom();
            }
        }

        /// <summary>
        /// Always writes CSV, whatever extension the chosen name has.
        /// </summary>
        public void SaveSpectrum()
        {
            SaveFileDialog Dialog = new SaveFileDialog();
            Dialog.Filter = "CSV Spectrum (*.csv)|*.csv|All files (*.*)|*.*";
            Dialog.Title = "Save Spectrum";

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                Spectrum.SaveSpectrum(Dialog.FileName);
            }
        }
        /// <summary>
        /// Chooses the writer from the extension: ".spc" gets SaveSPC, and everything else is
        /// written as CSV.
        /// </summary>
        public void SaveSpectrumAs()
        {
            SaveFileDialog Dialog = new SaveFileDialog();
            Dialog.Filter = "CSV Spectrum (*.csv)|*.csv|SPC Spectrum (*.spc)|*.spc|All files (*.*)|*.*";
            Dialog.Title = "Save Spectrum";

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                string ext = System.IO.Path.GetExtension(Dialog.FileName);
                // The string switch is case-sensitive, so "DATA.SPC" falls to the default and is
                // saved as CSV.
                switch (ext)
                {
                    case ".csv":
                        {
                            Spectrum.SaveSpectrum(Dialog.FileName);
                            break;
                        }
                    case ".spc":
                        {
                            Spectrum.SaveSPC(Dialog.FileName);
                            break;
                        }
                    default:
                        {
                            Spectrum.SaveSpectrum(Dialog.FileName);
                            break;
                        }
                }
            }
        }
        private void btnUnzoom_Click(object sender, EventArgs e)
        {
            UndoZoom();
        }
        /// <summary>
        /// The two y-axis scale items act as a pair of radio choices, kept exclusive by hand.
        /// </summary>
        private void itmLogScale_Click(object sender, EventArgs e)
        {
            itmLogScale.Checked = true;
            itmLinScale.Checked = false;

            Graph.YAxes[0].Scale.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
        }

        private void itmLinScale_Click(object sender, EventArgs e)
        {
            itmLinScale.Checked = true;
            itmLogScale.Checked = false;
            
            Graph.YAxes[0].Scale.ScaleType = NationalInstruments.UI.ScaleType.Linear;
        }
        /// <summary>
        /// The x-axis scale items work the same way on XAxes[0].
        /// </summary>
        private void itmXLinearScale_Click(object sender, EventArgs e)
        {
            itmXLinearScale.Checked = true;
            itmXLogScale.Checked = false;

            Graph.XAxes[0].Scale.ScaleType = NationalInstruments.UI.ScaleType.Linear;
        }

        private void itmXLogScale_Click(object sender, EventArgs e)
        {
            itmXLogScale.Checked = true;
            itmXLinearScale.Checked = false;

            Graph.XAxes[0].Scale.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
        }

        /// <summary>
        /// Each reference handler changes Spectrum, then replots Average and refreshes the caption.
        /// </summary>
        private void itmSetCurrentBG_Click(object sender, EventArgs e)
        {
            Spectrum.SetCurrentAsBG();
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = Spectrum.Caption();
        }

        private void itmClearBG_Click(object sender, EventArgs e)
        {
            Spectrum.ClearBG();
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = Spectrum.Caption();
        }
        private void itmSetCurrentBright_Click(object sender, EventArgs e)
        {
            Spectrum.SetCurrentAsBright();
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = Spectrum.Caption();
        }

        private void itmClearBright_Click(object sender, EventArgs e)
        {
            Spectrum.ClearBright();
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            Graph.Caption = Spectrum.Caption();
        }

        /// <summary>
        /// Toggles the line-identification cursor together with the collapsed list panel; the list
        /// only refills while cursor 0 is visible.
        /// </summary>
        private void itmShowVertical_Click(object sender, EventArgs e)
        {
            if (itmShowVertical.Checked == true)
            {
                itmShowVertical.Checked = false;
                Graph.Cursors[0].Visible = false;
                lstDisplay.Visible = false;
                spltGraph.Panel2Collapsed = true;
            }
            else
            {
                itmShowVertical.Checked = true;
                Graph.Cursors[0].Visible = true;
                lstDisplay.Visible = true;
                spltGraph.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Toggles cursor 1 only; no lookup or list is tied to it.
        /// </summary>
        private void itmShowHorizontal_Click(object sender, EventArgs e)
        {
            if (itmShowHorizontal.Checked == true)
            {
                itmShowHorizontal.Checked = false;
                Graph.Cursors[1].Visible = false;
            }
            else
            {
                itmShowHorizontal.Checked = true;
                Graph.Cursors[1].Visible = true;
            }
        }
        /// <summary>
        /// Pushes the axis ranges read when the event fires, then fixes or autoscales each axis for
        /// the active mode; pan modes leave the axis modes unchanged.
        /// </summary>
        private void Graph_Zoom(object sender, ActionEventArgs e)
        {
            AxisRange ar = new AxisRange();
            ar.XMin = Graph.XAxes[0].Range.Minimum;
            ar.XMax = Graph.XAxes[0].Range.Maximum;
            ar.YMin = Graph.YAxes[0].Range.Minimum;
            ar.YMax = Graph.YAxes[0].Range.Maximum;
            UndoZoomBuffer.Push(ar);

            switch (Graph.InteractionModeDefault)
            {
                case GraphDefaultInteractionMode.ZoomX:
                    Graph.XAxes[0].Mode = AxisMode.Fixed;
                    // A zoom in X alone keeps that X range and lets Y rescale loosely to the
                    // visible data.
                    Graph.YAxes[0].Mode = AxisMode.AutoScaleVisibleLoose;
                    break;
                case GraphDefaultInteractionMode.ZoomY:
                    Graph.XAxes[0].Mode = AxisMode.AutoScaleVisibleExact;
                    Graph.YAxes[0].Mode = AxisMode.Fixed;
                    break;
                case GraphDefaultInteractionMode.ZoomXY:
                    Graph.XAxes[0].Mode = AxisMode.Fixed;
                    Graph.YAxes[0].Mode = AxisMode.Fixed;
                    break;

                case GraphDefaultInteractionMode.DragCursor:
                    Graph.XAxes[0].Mode = AxisMode.Fixed;
                    Graph.YAxes[0].Mode = AxisMode.Fixed;
                    break;

            }
        }
        /// <summary>
        /// Drops the top entry and applies the one below it. With R1 and R2 stacked, the first undo
        /// applies R1; the next empties the stack and returns both axes to autoscale.
        /// </summary>
        private void UndoZoom()
        {
            if (UndoZoomBuffer.Count > 0)
            {
                UndoZoomBuffer.Pop();
            }


            if (UndoZoomBuffer.Count > 0)
            {
                AxisRange current = UndoZoomBuffer.Peek();

                Graph.XAxes[0].Range = new NationalInstruments.UI.Range(current.XMin,
                    current.XMax);
                Graph.YAxes[0].Range = new NationalInstruments.UI.Range(current.YMin,
                    current.YMax);
            }
            else
            {
                // With nothing left to restore, X autoscales exactly and Y loosely, the same as a
                // double-click.
                Graph.XAxes[0].Mode = AxisMode.AutoScaleExact;
                Graph.YAxes[0].Mode = AxisMode.AutoScaleLoose;
            }
        }

        /// <summary>
        /// Refills the line list with every line within 1 percent of the spectral span around the
        /// cursor. Runs only when the parent is a frmParent and cursor 0 is shown.
        /// </summary>
        private void Graph_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {

            SpectrumStudioMDI.frmParent Parent = this.MdiParent as SpectrumStudioMDI.frmParent;

            if ((Parent != null) && (Graph.Cursors[0].Visible))
            {
                lstDisplay.Items.Clear();
                double CursorPos;
                if (Spectrum.XAxisType == SpectrumClass.PlotMode.Wavelength)
                {
                    CursorPos = e.XPosition;
                }
                else
                {
                    // In wavenumber mode the cursor position (k = 2*pi/lambda in 1/cm) is
                    // converted back to wavelength in nm so the line lookup always works in nm.
                    CursorPos = (2 * Math.PI / e.XPosition) * 1e7;
                }
                // 1 percent of the span from the first to the last pixel: for 200 to 1100 nm that
                // is 9 nm, so a cursor at 500 nm looks up 491 to 509 nm.
                double Tolerance = (Spectrum.Wavelength[SpectrumClass.Pixels - 1] - Spectrum.Wavelength[0]) / 100;

                string[] Info = new string[3];

                // The loop reads keys 0 through Count-1, so GetLines must number its results that
                // way.
                Dictionary<int, SpecLines.LineRecord> MyLine =
                    Parent.Lines.GetLines(CursorPos - Tolerance, CursorPos + Tolerance);

                UpdatingLines = true;
                for (int i = 0; i < MyLine.Count; i++)
                {
                    Info[0] = MyLine[i].Wavelength;
                    Info[1] = MyLine[i].MoleculeName;
                    Info[2] = MyLine[i].Strength.ToString(CultureInfo.InvariantCulture);
                    ListViewItem MyItem = new ListViewItem(Info);
                    // Items already in SelectedLines come back checked; UpdatingLines stops these
                    // assignments from adding or removing annotations.
                    MyItem.Checked = SelectedLines.Keys.Contains(Info[0] + Info[1]);
                    lstDisplay.Items.Add(MyItem);
                }
                UpdatingLines = false;
            }
        }

        /// <summary>
        /// Adds or removes a line marker when the user ticks or unticks a row; events caused by
        /// Graph_AfterMoveCursor are ignored.
        /// </summary>
        private void lstDisplay_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //Don't care if it's being updated by the graph
            //only when the user checks/unchecks a line
            if (UpdatingLines == false)
            {
                string Name = e.Item.Text + e.Item.SubItems[1].Text;
                double Wavelength = 0;
                // If the text does not parse, Wavelength is left at 0, but the line is still
                // stored.
                double.TryParse(e.Item.Text, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out Wavelength);

                //checked, add before checking for dups
                if (e.Item.Checked == true)
                {

                    //Make sure we're not adding a duplicate item
                    //Skip this step if it's a duplicate
                    if (SelectedLines.Keys.Contains(Name) == false)
                    {

                        // Duplicates are skipped, so ticking a line again adds no second marker.
                        SelectedLines.Add(Name, Wavelength);

                        /*Add to graph*/
                        XYPointAnnotation AnnotationPoint = new XYPointAnnotation();

                        AnnotationPoint.Tag = Name;
                        AnnotationPoint.ArrowColor = Color.Cyan;
                        AnnotationPoint.Caption = e.Item.SubItems[1].Text + " " +
                            "(" + e.Item.Text + ")";
                        AnnotationPoint.CaptionAlignment = new AnnotationCaptionAlignment(NationalInstruments.UI.BoundsAlignment.None, -25, -25);

                        AnnotationPoint.CaptionForeColor = Color.Cyan;
                        AnnotationPoint.ShapeFillColor = Color.Cyan;
                        AnnotationPoint.ShapeLineColor = Color.Cyan;
                        AnnotationPoint.ShapeSize = new Size(5, 5);
                        AnnotationPoint.ShapeStyle = ShapeStyle.Oval;
                        AnnotationPoint.XAxis = xAxis1;
                        // The marker sits at cursor 0's current point, not at the line's listed
                        // wavelength.
                        AnnotationPoint.XPosition = Graph.Cursors[0].XPosition;
                        AnnotationPoint.YAxis = yAxis1;
                        AnnotationPoint.YPosition = Graph.Cursors[0].YPosition;
                        Graph.Annotations.Add(AnnotationPoint);
                    }
                }
                else
                {
                    if (SelectedLines.Keys.Contains(Name) == true)
                    {
                        //if we've already plotted this and then unchecked,
                        //remove from the graph
                        SelectedLines.Remove(Name);

                        // Removes the first annotation tagged with this key and leaves the loop at
                        // once, so enumeration does not continue over the changed collection.
                        foreach (NationalInstruments.UI.XYPointAnnotation MyAnnotation in Graph.Annotations)
                        {
                            if ((string)MyAnnotation.Tag == Name)
                            {
                                Graph.Annotations.Remove(MyAnnotation);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles logging; the log file is only checked when the next scan starts.
        /// </summary>
        private void btnStreamToDisk_Click(object sender, EventArgs e)
        {
            SetStreamToDisk(!Spectrum.LogToHDD);
        }

        /// <summary>
        /// Image 1 shows logging on and image 0 shows it off, matching the two images in
        /// lstToolbarImages.
        /// </summary>
        private void SetStreamToDisk(bool state)
        {
            Spectrum.LogToHDD = state;
            if (state == true)
            {
                btnStreamToDisk.Image = lstToolbarImages.Images[1];
            }
            else
            {
                btnStreamToDisk.Image = lstToolbarImages.Images[0];
            }
        }


        /// <summary>
        /// Returns a fresh array: the current Coefficients, unless the Override setting holds a
        /// five-field record for this CResponseID, whose values are used instead.
        /// </summary>
        private double[] GetSpectrometerC()
        {
            double[] C = new double[4];
            //Get any override wavelength coefficients
            for (int i = 0; i < 4; i++)
                C[i] = Coefficients[i];

            // Records are separated by '|' and fields by ';'. An empty setting yields one empty
            // record, which matches nothing, so the coefficients pass through unchanged.
            string AllParams = Settings.Default.Override;
            string[] Records = AllParams.Split('|');
            string[] Items;
            foreach (string record in Records)
            {
                //Break into items
                //each record has the format:
                // CResponseID;c0;c1;c2;c3
                //where the cresponseids are the keys
                Items = record.Split(';');

                if (Items.Length == 5)
                {
                    if (Items[0] == CResponseID)
                    {
                        // A field that fails to parse becomes 0, because TryParse writes 0 on
                        // failure; the first matching record wins.
                        double.TryParse(Items[1], out C[0]);
                        double.TryParse(Items[2], out C[1]);
                        double.TryParse(Items[3], out C[2]);
                        double.TryParse(Items[4], out C[3]);

                        break;
                    }
                }
            }

            return C;
        }
        /// <summary>
        /// Rebuilds Override with this unit's record first, followed by every other well-formed
        /// record; an older record for the same CResponseID is dropped.
        /// </summary>
        private void UpdateSavedOverrides(double[] C)
        {
            string AllParams = Properties.Settings.Default.Override;

            string Str = "{0};{1};{2};{3};{4}";
            // G7 keeps seven significant digits, so 0.123456789 is saved as 0.1234568.
            string newRecord = string.Format(Str, CResponseID, C[0].ToString("G7"),
                C[1].ToString("G7"), C[2].ToString("G7"), C[3].ToString("G7"));

            string[] Records = AllParams.Split('|');
            string[] Items;

            foreach (string record in Records)
            {
                //Break into items
                //each record has the format:
                // CResponseID;c0;c1;c2;c3
                //keep the records of other spectrometers
                Items = record.Split(';');

                if (Items.Length == 5)
                {
                    if (Items[0] != CResponseID)
                    {
                        // For example, Override "A;1;2;3;4|B;5;6;7;8" saved for B becomes the new
                        // B record followed by "|A;1;2;3;4". Records without five fields are not
                        // carried over.
                        newRecord = newRecord + "|" + record; 
                    }
                }
            }

            Properties.Settings.Default.Override = newRecord;
            // Persists the user settings so that GetSpectrometerC finds this override the next
            // time a window is built for this unit.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the calibration dialog with the current and factory coefficients; only OK applies,
        /// saves and replots.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            //Bring up a form with calibration settings
            frmCalibrate Dialog = new frmCalibrate();
            // FactoryCoefficients is null for unidentified units.
            Dialog.Initialize(Coefficients, FactoryCoefficients);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                //Update and save the values
                Coefficients = Dialog.Coefficients;
                UpdateSavedOverrides(Coefficients);
                Spectrum.SetWavelength(Coefficients);
                Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
                SetWavelengthLabel();
            }
        }

        private void itmWavelengthX_Click(object sender, EventArgs e)
        {
            itmWavelengthX.Checked = true;
            itmWavenumberX.Checked = false;
            // Switching the x-axis type replots Spectrum.XAxis and relabels the axis;
            // Graph_AfterMoveCursor converts wavenumber positions back to wavelength for the line
            // lookup.
            Spectrum.XAxisType = SpectrumClass.PlotMode.Wavelength;
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            SetWavelengthLabel();
        }

        private void itmWavenumberX_Click(object sender, EventArgs e)
        {
            itmWavelengthX.Checked = false;
            itmWavenumberX.Checked = true;
            Spectrum.XAxisType = SpectrumClass.PlotMode.Wavenumber;
            Graph.PlotXY(Spectrum.XAxis, Spectrum.Average);
            SetWavelengthLabel();

        }

        /// <summary>
        /// A double-click in a zoom or pan mode returns both axes to autoscale, and UndoZoomBuffer
        /// keeps its entries; in DragCursor mode it does nothing.
        /// </summary>
        private void Graph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (Graph.InteractionModeDefault)
                {
                    case GraphDefaultInteractionMode.ZoomX:
                    case GraphDefaultInteractionMode.ZoomY:
                    case GraphDefaultInteractionMode.ZoomXY:
                    case GraphDefaultInteractionMode.PanX:
                    case GraphDefaultInteractionMode.PanY:
                        Graph.XAxes[0].Mode = AxisMode.AutoScaleExact;
                        Graph.YAxes[0].Mode = AxisMode.AutoScaleLoose;
                        break;
                }
        }

        /// <summary>
        /// Keeps the parent's tab strip in step with the active window and shows the strip if it
        /// was hidden.
        /// </summary>
        private void frmChild_Activated(object sender, EventArgs e)
        {
            tabCtrl.SelectedTab = tabPag;
            if (tabCtrl.Visible != true) tabCtrl.Visible = true;
        }

        /// <summary>
        /// During a scan the user may cancel the close. Otherwise the tab page is disposed, and the
        /// tab control is hidden once it has no pages left.
        /// </summary>
        private void frmChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool allow = true;

            if (InScan)
            {

                switch (MessageBox.Show("Do you want to cancel scanning and close the spectrometer window?", "Scan in Progress", MessageBoxButtons.YesNo))
                {
                    case DialogResult.Yes:
  			            // CancelAverage stops further scan commands. After 200 ms, AbortAll cuts
  			            // the current pass short and stops LED updates, and the worker's finally
  			            // block closes the port.
  			            CancelAverage = true;
			            System.Threading.Thread.Sleep(200);
			            AbortAll = true;
                        break;
                    case DialogResult.No:
                        allow = false;
                        // e.Cancel keeps the window open and the scan running.
                        e.Cancel = true;
                        break;
                }
            }
            if (allow)
            {
                tabPag.Dispose();
                if (tabCtrl.HasChildren == false) tabCtrl.Visible = false;    
            }
        }
        /// <summary>
        /// Set once by the constructor: false for a file window, true for a spectrometer window.
        /// </summary>
        private bool _IsSpectrometer;
        public bool IsSpectrometer
        {
            get
            {
                return _IsSpectrometer;
            }
        }
    }
}
