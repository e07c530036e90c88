using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace OPC_DSC.Tests
{
    /// <summary>
    /// The panel's stand-in (stubs/panel/dsc_panel.py) on the far end of a socat pseudo-terminal
    /// pair whose other end is named like a serial port, PortName, for the program to open.
    /// </summary>
    internal sealed class Panel : IDisposable
    {
        private static int lastPort = 20;
        public readonly string PortName;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "opc-dsc-panel-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat, panel;

        public Panel(string options = "")
        {
            Directory.CreateDirectory(folder);
            PortName = "/dev/ttyS" + (++lastPort);
            string panelEnd = Path.Combine(folder, "panel");
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", PortName, panelEnd)) { UseShellExecute = false });
            MainWindow.PumpUntil(() => File.Exists(PortName) && File.Exists(panelEnd));
            string script = Path.Combine(RepositoryFolder(), "stubs", "panel", "dsc_panel.py");
            panel = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} --log \"{2}\" {3}", script, panelEnd, LogPath, options))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
            });
            MainWindow.PumpUntil(() => Log.Contains("listening"));
        }

        private string LogPath { get { return Path.Combine(folder, "frames.log"); } }

        /// <summary>The stand-in's frame log: "RX ..." for each frame received.</summary>
        public string Log
        {
            get
            {
                if (!File.Exists(LogPath)) return "";
                using (var reader = new StreamReader(new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return reader.ReadToEnd();
            }
        }

        public bool Received(string frame)
        {
            return Count(frame) > 0;
        }

        /// <summary>How many times the stand-in has received the frame.</summary>
        public int Count(string frame)
        {
            return Log.Split('\n').Count(l => l.Trim() == "RX " + frame);
        }

        /// <summary>A line on the stand-in's standard input, such as "open 5".</summary>
        public void Say(string line)
        {
            panel.StandardInput.WriteLine(line);
            panel.StandardInput.Flush();
        }

        /// <summary>Configure.xml with subsystem 1 on this panel (an IT100).</summary>
        public static string Configuration(string portName, string detailLog = "2")
        {
            return "<?xml version=\"1.0\"?>\n<Configurator>\n" +
                "<SETTINGS RECONNECTION_FREQUENCY=\"1\" SYSTEM_STATUS_UPDATE=\"60\" NUM_RETRY_POLLING=\"2\" DETAIL_LOG=\"" + detailLog + "\" />\n" +
                "<OPC_PROTOCOL Delimiter=\".\" OPC_name=\"BRADATO.OPC-DSC\" OPC_description=\"D\" Maximum_number_SUBSYSTEM=\"1\" />\n" +
                "<SUBSYSTEM ID=\"1\" Description=\"PANEL\" DataInterfaceModule=\"1\" UserCode=\"1234\" BaudRate=\"9600\" Parity=\"None\" StopBits=\"One\" DataBits=\"8\" PortName=\"" + portName + "\" />\n" +
                "</Configurator>\n";
        }

        /// <summary>Ends the stand-in alone; the pair stays, so the program's port stays open.</summary>
        public void Stop()
        {
            if (!panel.HasExited) panel.Kill();
            panel.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
            // A termination signal, not Kill(): socat then removes its links, PortName among them.
            if (!socat.HasExited) Process.Start("kill", "-TERM " + socat.Id).WaitForExit();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }

        public static string RepositoryFolder()
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(Panel).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(folder, "stubs"))) folder = Path.GetDirectoryName(folder);
            return folder;
        }
    }
}
