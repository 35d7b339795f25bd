using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace SpectrumStudioMDI.Tests
{
    // The spectrometer stand-in of stubs/ on a port of the test's own; records the commands it got.
    // The one that the test run starts beside the tests answers on /dev/ttyUSB0 as serial 1234.
    sealed class Simulator : IDisposable
    {
        public const string MainPort = "/dev/ttyUSB0";
        private readonly Process Process;
        private readonly List<string> Received = new List<string>();

        public Simulator(string Port, string Arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo("python3",
                Path.Combine(Ui.RepoRoot, "stubs", "spectrometer", "simulator.py") + " --port " + Port + " " + Arguments);
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            Info.EnvironmentVariables.Remove("LD_PRELOAD");
            Process = Process.Start(Info);
            Process.OutputDataReceived += (s, e) => { lock (Received) if (e.Data != null) Received.Add(e.Data); };
            Process.BeginOutputReadLine();
            while (!File.Exists(Port))
                Thread.Sleep(50);
        }

        public int Count(string Command)
        {
            lock (Received)
                return Received.Count(c => c == Command);
        }

        public void Dispose()
        {
            // SIGTERM, so that the stand-in removes its port link.
            System.Diagnostics.Process.Start("kill", Process.Id.ToString()).WaitForExit();
            Process.WaitForExit();
        }

        // The calibration record that the stand-in sends for ?C by default, as the probe hands it on.
        public static SpectrometerClass Unit(string Port, string SerialNumber = "1234")
        {
            string Record = SerialNumber + "\r\n339.5\r\n0.2745\r\n-1.2e-5\r\n0";
            return new SpectrometerClass(Port, Encoding.ASCII.GetBytes(Record).Select(b => (int)b).ToArray(), 200);
        }
    }
}
