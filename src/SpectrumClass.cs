/*
 * Holds one 2048-pixel spectrum and everything derived from it. Reads arrive through AddSpectrum,
 * which sums them into a running mean per group of NumAverages. UpdateAverage turns that mean into
 * Average by subtracting the background and dividing by the bright reference, and it must run
 * again whenever the mean or either reference changes. Wavelength comes from a cubic in the pixel
 * index or from a loaded CSV, and XAxis derives the plotted axis from it. Average is written out
 * as CSV or SPC, or, when LogToHDD is on, to log files whose names SetLogFileParams builds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SpectrumStudioMDI
{
    public class SpectrumClass
    {
        public enum PlotMode
        {
            Wavelength,
            Wavenumber
        }

        /// <summary>
        /// Every per-pixel array and loop assumes this length, and OpenSpectrum rejects files with
        /// any other count.
        /// </summary>
        public const int Pixels = 2048;
        public double[] Wavelength = new double[Pixels];
        public double[] Average = new double[Pixels];
        /// <summary>
        /// _Sum accumulates the reads of the current group. _Mean is _Sum over _ScansAveraged, and
        /// the background and bright references are copied from it.
        /// </summary>
        private double[] _Sum = new double[Pixels];
        private double[] _Mean = new double[Pixels];
        /// <summary>
        /// null means the reference is not applied; each is set only by copying _Mean.
        /// </summary>
        private double[] _Background = null;
        private double[] _Bright = null;
        private int _ScansAveraged = 0;
        /// <summary>
        /// True when the next AddSpectrum must start a fresh group; it starts true so the first
        /// read resets the sums.
        /// </summary>
        private bool _GroupComplete = true;
        private DateTime _ScanEndTime;
        /// <summary>
        /// Holds a loaded CSV's first line so Caption shows it; the next AddSpectrum clears it.
        /// </summary>
        private string _FileCaption = null;

        private bool _LogSeparate;
        private bool _LogPrefixDate;
        private bool _LogPrefixTime;
        private bool _LogPrefixSN;
        private string _LogFolder = "";
        private string _LogDescription = "";
        private string _SerialNumber = "";
        private string _LogFileBase = "";
        /// <summary>
        /// Number of the next separate log file; reset to 1 whenever the base name is rebuilt.
        /// </summary>
        private int _LogFileNumber = 1;

        public SpectrumClass()
        {
            // Identity coefficients give Wavelength[p] = p until a calibration is applied.
            SetWavelength(new double[] { 0, 1, 0, 0 });
        }

        public PlotMode XAxisType { get; set; }
        public int IntegrationTime { get; set; }
        public bool LogToHDD { get; set; }

        public string SerialNumber
        {
            get { return _SerialNumber; }
        }

        // The wavelength in nm, or in wavenumber mode k = 2*pi/lambda in 1/cm.
        public double[] XAxis
        {
            get
            {
                if (XAxisType == PlotMode.Wavelength)
                    return (double[])Wavelength.Clone();
                // Example: 500 nm gives 2*pi*1e7/500, about 125664 per cm, since 1e7 converts nm
                // to cm. A wavelength of 0, as at pixel 0 with identity coefficients, gives
                // infinity.
                return Wavelength.Select(Lambda => 2 * Math.PI * 1e7 / Lambda).ToArray();
            }
        }

        /// <summary>
        /// Writes into the existing Wavelength array in place; C needs at least four entries.
        /// Example: C = {400, 0.2, 0, 0} puts pixel 100 at 400 + 0.2*100 = 420 nm.
        /// </summary>
        public void SetWavelength(double[] C)
        {
            for (int p = 0; p < Pixels; p++)
                Wavelength[p] = C[0] + C[1] * p + C[2] * p * p + C[3] * p * p * p;
        }

        public string XLabel()
        {
            // Reports pixel index only when every entry equals its index exactly, which the
            // identity coefficients produce; any other calibration counts as wavelengths.
            bool PixelIndex = true;
            for (int p = 0; p < Pixels; p++)
                PixelIndex &= (Wavelength[p] == p);
            if (PixelIndex)
                return "Pixel Index";
            return XAxisType == PlotMode.Wavelength ? "Wavelength (nm)" : "Wavenumber (1/cm)";
        }

        public string Caption()
        {
            // A caption from a loaded file takes precedence over the scan summary; the reference
            // notes are appended in either case.
            string Text = _FileCaption;
            if (Text == null)
            {
                // Returns before the reference notes are appended, so an empty spectrum never
                // mentions them.
                if (_ScansAveraged == 0)
                    return "No Spectrum to display";
                Text = "Average of " + _ScansAveraged + " scan(s); integration time " + IntegrationTime +
                    " ms; last scan " + _ScanEndTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (_Background != null)
                Text += "; background subtracted";
            if (_Bright != null)
                Text += "; divided by bright reference";
            return Text;
        }

        // Average is the mean of the reads, less the background, over the bright level less the
        // background where one is set.
        private void UpdateAverage()
        {
            for (int p = 0; p < Pixels; p++)
            {
                double Dark = (_Background == null) ? 0 : _Background[p];
                Average[p] = _Mean[p] - Dark;
                // A zero denominator gives 0 rather than infinity or NaN. Example: mean 300, dark
                // 100 and bright 500 give (300-100)/(500-100) = 0.5.
                if (_Bright != null)
                    Average[p] = (_Bright[p] - Dark == 0) ? 0 : Average[p] / (_Bright[p] - Dark);
            }
        }

        // A group of NumAverages reads makes one average; the read after a complete group starts
        // the next one.
        public void AddSpectrum(double[] Data, int NumAverages, DateTime ScanEndTime)
        {
            // Example with NumAverages = 3: reads 1 and 2 show partial means, read 3 completes and
            // logs the group, and read 4 clears the sums and starts again at one scan.
            if (_GroupComplete)
            {
                Array.Clear(_Sum, 0, Pixels);
                _ScansAveraged = 0;
                _GroupComplete = false;
            }
            _ScansAveraged++;
            for (int p = 0; p < Pixels; p++)
            {
                _Sum[p] += Data[p];
                // The mean is refreshed after every read, so Average always shows the group's
                // partial average so far.
                _Mean[p] = _Sum[p] / _ScansAveraged;
            }
            _ScanEndTime = ScanEndTime;
            // Drops a loaded file's caption so Caption reports the scan summary again.
            _FileCaption = null;
            UpdateAverage();
            // Because the test is >=, a NumAverages of 0 or 1 makes every read its own complete
            // group.
            if (_ScansAveraged >= NumAverages)
            {
                _GroupComplete = true;
                // Logging happens once per completed group, not once per read.
                if (LogToHDD)
                    LogSpectrum();
            }
        }

        public void ClearSpectrum()
        {
            // Only marks the group as done. The sums, mean and Average stay until the next read
            // resets them, and Caption, unless a file caption is set, reports no spectrum because
            // the count is zero.
            _GroupComplete = true;
            _ScansAveraged = 0;
        }

        public void SetCurrentAsBG()
        {
            // Copies the uncorrected mean so later reads do not change the reference, and reruns
            // UpdateAverage so Average reflects it at once.
            _Background = (double[])_Mean.Clone();
            UpdateAverage();
        }

        public void ClearBG()
        {
            _Background = null;
            UpdateAverage();
        }

        public void SetCurrentAsBright()
        {
            // Also copied from the uncorrected mean, so the bright reference includes the dark
            // level that UpdateAverage subtracts from it.
            _Bright = (double[])_Mean.Clone();
            UpdateAverage();
        }

        public void ClearBright()
        {
            _Bright = null;
            UpdateAverage();
        }

        private static string Number(double Value)
        {
            // G17 gives enough digits for a double to read back unchanged, and the invariant
            // culture always uses '.', so the comma stays a field separator.
            return Value.ToString("G17", CultureInfo.InvariantCulture);
        }

        // CSV: the caption, the column names, then one row per pixel: wavelength (nm), intensity.
        public void SaveSpectrum(string FileName)
        {
            // Overwrites any existing file. The first column is always in nm whatever XAxisType
            // is, so OpenSpectrum reads it back as wavelengths.
            using (StreamWriter Writer = new StreamWriter(FileName))
            {
                Writer.WriteLine(Caption());
                Writer.WriteLine("Wavelength (nm),Intensity");
                for (int p = 0; p < Pixels; p++)
                    Writer.WriteLine(Number(Wavelength[p]) + "," + Number(Average[p]));
            }
        }

        public string OpenSpectrum(string FileName)
        {
            try
            {
                string[] Lines = File.ReadAllLines(FileName);
                List<double> Lambdas = new List<double>();
                List<double> Values = new List<double>();
                // Skips the caption and column-name lines; every later line must be exactly two
                // invariant-culture numbers, so a blank line fails the parse.
                foreach (string Line in Lines.Skip(2))
                {
                    string[] Fields = Line.Split(',');
                    double Lambda, Value;
                    if (Fields.Length != 2 ||
                        !double.TryParse(Fields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out Lambda) ||
                        !double.TryParse(Fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Value))
                        return "Line " + (Lambdas.Count + 3) + " is not a wavelength and an intensity.";
                    Lambdas.Add(Lambda);
                    Values.Add(Value);
                }
                if (Lambdas.Count != Pixels)
                    return "The file holds " + Lambdas.Count + " pixels; a spectrum has " + Pixels + ".";
                // State changes only after the whole file parses, so a rejected file leaves the
                // spectrum as it was. The loaded values replace the mean, so any background and
                // bright references are applied to them.
                Wavelength = Lambdas.ToArray();
                _Mean = Values.ToArray();
                _FileCaption = Lines[0];
                UpdateAverage();
                // An empty string means success; any other return value is the reason the load
                // failed.
                return "";
            }
            catch (Exception ex)
            {
                // File and other exceptions come back as their message instead of propagating.
                return ex.Message;
            }
        }

        // Galactic SPC, new format (0x4B), little-endian: one 512-byte header, the X values
        // (TXVALS, since the axis is not evenly spaced), one 32-byte subfile header, then the Y
        // values, all as 32-bit floats.
        public void SaveSPC(string FileName)
        {
            // XAxis follows XAxisType, so the file holds either wavelengths or wavenumbers.
            double[] X = XAxis;
            DateTime Now = DateTime.Now;
            using (BinaryWriter Writer = new BinaryWriter(File.Create(FileName)))
            {
                byte[] Header = new byte[512];
                Header[0] = 0x80;
                Header[1] = 0x4B;
                Header[3] = 0x80;
                // The header carries the point count at offset 4, the first and last X values as
                // doubles at 8 and 16, and a subfile count of 1 at 24.
                BitConverter.GetBytes(Pixels).CopyTo(Header, 4);
                BitConverter.GetBytes(X[0]).CopyTo(Header, 8);
                BitConverter.GetBytes(X[Pixels - 1]).CopyTo(Header, 16);
                BitConverter.GetBytes(1).CopyTo(Header, 24);
                Header[28] = (byte)(XAxisType == PlotMode.Wavelength ? 3 : 1);
                // Packs the local time into one int: year from bit 20, month from bit 16, day from
                // bit 11, hour from bit 6 and minute in the low six bits. For example, 14:05 puts
                // 14<<6 | 5 = 901 in the low eleven bits.
                int Date = (Now.Year << 20) | (Now.Month << 16) | (Now.Day << 11) | (Now.Hour << 6) | Now.Minute;
                BitConverter.GetBytes(Date).CopyTo(Header, 32);
                byte[] Comment = Encoding.ASCII.GetBytes(Caption());
                // The caption is cut to at most 129 bytes so it ends before offset 217, and the
                // rest of the header stays zero; non-ASCII characters become '?'.
                Array.Copy(Comment, 0, Header, 88, Math.Min(Comment.Length, 129));
                Writer.Write(Header);
                // Doubles are narrowed to 32-bit floats, which keeps about seven significant
                // digits.
                foreach (double Value in X)
                    Writer.Write((float)Value);
                byte[] SubHeader = new byte[32];
                SubHeader[1] = 0x80;
                // The subfile header repeats the point count at offset 16; apart from that and
                // byte 1 it stays zero.
                BitConverter.GetBytes(Pixels).CopyTo(SubHeader, 16);
                Writer.Write(SubHeader);
                // Y is the corrected Average, in the same pixel order as the X values.
                foreach (double Value in Average)
                    Writer.Write((float)Value);
            }
        }

        public void SetLogFileParams(bool Separate, bool PrefixDate, bool PrefixTime, bool PrefixSN,
            string Folder, string Description, string SerialNumberIn)
        {
            _LogSeparate = Separate;
            _LogPrefixDate = PrefixDate;
            _LogPrefixTime = PrefixTime;
            _LogPrefixSN = PrefixSN;
            _LogFolder = Folder;
            _LogDescription = Description;
            _SerialNumber = SerialNumberIn;
            // Rebuilding the name resets the separate-file counter to 1 and fixes the date and
            // time parts at this moment.
            BuildLogFileName();
        }

        // Takes up the logging values saved in Options, for the serial number this spectrum has.
        public void UpdateLogFileName()
        {
            // Passes the current serial number back unchanged, so only the saved options change,
            // while the date and time parts are taken afresh.
            SetLogFileParams(Properties.Settings.Default.DataLogSeparate,
                Properties.Settings.Default.DataLogPrefixDate,
                Properties.Settings.Default.DataLogPrefixTime,
                Properties.Settings.Default.DataLogPrefixSN,
                Properties.Settings.Default.DataLogFolder,
                Properties.Settings.Default.DataLogDescription,
                _SerialNumber);
        }

        private void BuildLogFileName()
        {
            // Example: with the date and SN prefixes on, serial 1234 and description "run", the
            // base is <folder>\yyyy-MM-dd_SN1234_run; with every part off it is "Spectrum".
            DateTime Now = DateTime.Now;
            List<string> Parts = new List<string>();
            if (_LogPrefixDate)
                Parts.Add(Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (_LogPrefixTime)
                Parts.Add(Now.ToString("HH-mm-ss", CultureInfo.InvariantCulture));
            if (_LogPrefixSN)
                Parts.Add("SN" + _SerialNumber);
            if (!string.IsNullOrEmpty(_LogDescription))
                Parts.Add(_LogDescription);
            if (Parts.Count == 0)
                Parts.Add("Spectrum");
            // A null folder counts as empty, which leaves the name relative to the working
            // directory.
            _LogFileBase = Path.Combine(_LogFolder ?? "", string.Join("_", Parts));
            _LogFileNumber = 1;
        }

        private string LogFileName(int Number)
        {
            // Separate mode appends a five-digit counter, so number 7 gives <base>_00007.csv;
            // single-file mode ignores Number.
            return _LogSeparate ? _LogFileBase + "_" + Number.ToString("00000") + ".csv" : _LogFileBase + ".csv";
        }

        public bool LogPathValid
        {
            // False when the folder is missing or when the file the next log write would use
            // already exists.
            get { return Directory.Exists(_LogFolder) && !File.Exists(LogFileName(_LogFileNumber)); }
        }

        // One complete average: its own numbered file, or one more row of the single log file.
        private void LogSpectrum()
        {
            if (_LogSeparate)
            {
                // Each completed average gets a full CSV with its own header. The counter advances
                // only after the save succeeds, so a save that throws leaves the number to be
                // reused.
                SaveSpectrum(LogFileName(_LogFileNumber));
                _LogFileNumber++;
                return;
            }
            // Checked before opening, because opening in append mode creates the file.
            bool NewFile = !File.Exists(LogFileName(1));
            using (StreamWriter Writer = new StreamWriter(LogFileName(1), true))
            {
                // A new file first gets a header row listing the current wavelengths.
                if (NewFile)
                    Writer.WriteLine("Scan End Time,Integration Time (ms),Scans Averaged," + string.Join(",", Wavelength.Select(Number)));
                // One row per completed average: end time with milliseconds, integration time,
                // scan count, then one corrected value per pixel under the wavelength header.
                Writer.WriteLine(_ScanEndTime.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "," +
                    IntegrationTime + "," + _ScansAveraged + "," + string.Join(",", Average.Select(Number)));
            }
        }
    }
}
