/*
 * Probes every serial port the system reports and keeps those that answer like a spectrometer.
 * InitializeSpectrometers empties the collection first. For each port it sends "Q" at 115200 and
 * then at 9600 baud, discarding any reply, and then asks "?K" at 9600. A port whose reply matches
 * is sent "K0", moved to 115200 and asked "?C" for its sensitivity bytes, then stored as a
 * SpectrometerClass with its name, those bytes and the pause time. The pause time bounds each
 * wait, so a scan takes several pauses per port.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace SpectrumStudioMDI
{
    public class SpectrometersClass
    {
        /// <summary>
        /// Milliseconds slept after each command and used as the read timeout; also handed to every
        /// spectrometer found.
        /// </summary>
        private int _PauseTime;
        /// <summary>
        /// Number of spectrometers added by the last InitializeSpectrometers, kept alongside the
        /// collection rather than read from it.
        /// </summary>
        private int _Count;
        private SpectrometerCollection _Spectrometers;

        public SpectrometersClass(int PauseTimeIn)
        {
            _PauseTime = PauseTimeIn;
            _Spectrometers = new SpectrometerCollection();
            _Count = 0;
        }

        public int PauseTime
        {
            get
            {
                return _PauseTime;
            }
            set
            {
                _PauseTime = value;
            }
        }

        public int Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count = value;
            }
        }

        public SpectrometerCollection Spectrometers
        {
            get
            {
                return _Spectrometers;
            }
        }

        public void InitializeSpectrometers()
        {
            _Spectrometers.Clear();
            _Count = 0;
            string[] PortNames;
            string Response;
            int Count;
            int i;
            int DataStart;
            int[] Sensitivities;
            int[] RawBytes;
            int ReadByte;
            // One SerialPort object is reused for every port; PortName is only reassigned after
            // the previous port is closed.
            SerialPort CurrentPort = new SerialPort();
            SpectrometerClass CurrentSpectrometer;

            PortNames = SerialPort.GetPortNames();
            CurrentPort.BaudRate = 9600;
            CurrentPort.DataBits = 8;
            CurrentPort.Parity = Parity.None;
            CurrentPort.StopBits = StopBits.One;
            CurrentPort.Handshake = Handshake.None;
            // Under Mono ReadExisting waits for a byte when none has arrived; the timeout lets a
            // port that does not answer be skipped instead of blocking the probe.
            CurrentPort.ReadTimeout = _PauseTime;

            foreach (string PortName in PortNames)
            {
                try
                {
                    CurrentPort.PortName = PortName;
                    CurrentPort.Open();
                    if (CurrentPort.IsOpen)
                    {
                        // Sending "Q" at both rates makes sure a device left at either speed
                        // receives it before the "?K" query at 9600.
                        CurrentPort.BaudRate = 115200;
                        CurrentPort.WriteLine("Q");
                        Thread.Sleep(_PauseTime);
                        CurrentPort.ReadExisting();
                        CurrentPort.BaudRate = 9600;
                        CurrentPort.WriteLine("Q");
                        Thread.Sleep(_PauseTime);
                        CurrentPort.ReadExisting();
                        CurrentPort.WriteLine("?K");
                        Thread.Sleep(_PauseTime);
                        Response = "";
                        Count = CurrentPort.BytesToRead;
                        ReadByte = 0;
                        // Bytes below 10 are appended as digits, not characters. Reply bytes 0 and
                        // 3 therefore become "03", while \r (13) and \n (10) stay as characters,
                        // which is the form the match below expects.
                        for (i=0;i<Count;i++)
                        {
                            ReadByte = CurrentPort.ReadByte();
                            if (ReadByte < 10) { Response += ReadByte.ToString(); }
                            else { Response += (char)ReadByte; }
                        }
                        // Only a reply containing the echoed query, ACK and "03" counts as a
                        // spectrometer; other ports are just closed.
                        if (Response.IndexOf("?K\r\nACK\r\n03\r\n") != -1)
                        {
                            CurrentPort.WriteLine("K0");
                            Thread.Sleep(_PauseTime);
                            // The rate switch follows "K0", and leftover bytes are discarded so
                            // the "?C" reply is read cleanly at 115200.
                            CurrentPort.BaudRate = 115200;
                            CurrentPort.ReadExisting();
                            CurrentPort.WriteLine("?C");
                            Thread.Sleep(_PauseTime);
                            // Any failure while reading still registers the spectrometer, but with
                            // an empty sensitivity array.
                            try
                            {
                                Count = CurrentPort.BytesToRead;
                                RawBytes = new int[Count];
                                Response = "";
                                for (i = 0; i < Count; i++)
                                {
                                    RawBytes[i] = CurrentPort.ReadByte();
                                    Response += (char)RawBytes[i];
                                }
                                if (Response.IndexOf("ACK\r\n") == -1)
                                {
                                    Sensitivities = new int[0];
                                }
                                else
                                {
                                    // The data lies between the first "ACK\r\n" and the last
                                    // "\r\n". If ACK starts at index 4, DataStart is 9; with the
                                    // last "\r\n" at 11, raw bytes 9 and 10 are copied.
                                    DataStart = Response.IndexOf("ACK\r\n") + 5;
                                    Count = Response.LastIndexOf("\r\n");
                                    Sensitivities = new int[Count - DataStart];
                                    for (i = DataStart; i < Count; i++) { Sensitivities[i - DataStart] = RawBytes[i]; }
                                }
                            }
                            catch { Sensitivities = new int[0]; }
                            CurrentSpectrometer = new SpectrometerClass(PortName, Sensitivities, _PauseTime);
                            _Spectrometers.Add(CurrentSpectrometer);
                            _Count++;
                        }
                        
                        CurrentPort.Close();
                    }
                }
                catch
                {
                    // A port that fails to open or throws mid-probe is closed if needed and
                    // skipped, so the scan continues.
                    if (CurrentPort.IsOpen) CurrentPort.Close();
                }
            }
        }
    }
}
