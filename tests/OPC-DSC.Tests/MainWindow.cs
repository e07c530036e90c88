using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WtOPCsvr_Library;
using Xunit;

// One display and one toolkit stand-in for the whole run: the tests that open windows take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPC_DSC.Tests
{
    /// <summary>
    /// Starts the main window as Program does, behind the OPC toolkit's licence check: the test
    /// puts the toolkit's stand-in in its activated state first, which no key does.
    /// </summary>
    internal static class MainWindow
    {
        public static string ConfigurePath
        {
            get { return Path.Combine(Application.StartupPath, "Configure.xml"); }
        }

        /// <summary>The DEMO notice seen during the start, with its texts.</summary>
        public static Message Notice;
        public static string NoticeText1, NoticeText2;

        /// <summary>
        /// Creates and loads Form1 with the given Configure.xml (none: the program writes the
        /// defaults). The DEMO notice is closed through its own timer unless waitNoticeSelfClose.
        /// </summary>
        public static Form1 Start(string configureXml = null, bool waitNoticeSelfClose = false)
        {
            if (configureXml == null) File.Delete(ConfigurePath);
            else File.WriteAllText(ConfigurePath, configureXml);

            WtOPCsvr_DLL.ActivateForTests();
            Notice = null;
            System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
            watcher.Tick += delegate
            {
                Message shown = Application.OpenForms.OfType<Message>().FirstOrDefault();
                if (shown == null || Notice != null) return;
                Notice = shown;
                NoticeText1 = shown.label_Text1.Text;
                NoticeText2 = shown.label_Text2.Text;
                if (!waitNoticeSelfClose) Invoke(shown, "timer_Expired_Tick", shown, EventArgs.Empty);
            };
            watcher.Start();
            Form1 form = new Form1();
            watcher.Stop();
            form.Show();
            RaiseDataReceived(form);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Mono's SerialPort never raises DataReceived: as the host would, a timer of the window
        /// raises it for each open port with bytes to read, through SerialPort's own OnDataReceived.
        /// </summary>
        private static void RaiseDataReceived(Form1 form)
        {
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            System.Windows.Forms.Timer host = new System.Windows.Forms.Timer { Interval = 20 };
            host.Tick += delegate
            {
                if (form.IsDisposed) { host.Dispose(); return; }
                foreach (OPC_SUBSYSTEM SUBSYSTEM in Get<OPC_Interface>(form, "OPCInterface").listSUBSYSTEM)
                {
                    if (SUBSYSTEM.serialPort.IsOpen && SUBSYSTEM.serialPort.BytesToRead > 0) raise.Invoke(SUBSYSTEM.serialPort, new[] { args });
                }
            };
            host.Start();
        }

        public static void Close(Form1 form)
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>Runs the window's message loop until the condition holds.</summary>
        public static bool PumpUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static object Invoke(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>A field of target's class or of one of its base classes.</summary>
        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Runs act and answers what it opens: each message box with answer (returning
        /// "caption: text" of each), Mono's file dialog by typing fileName and pressing its button.
        /// After 10 s any modal window left is cancelled, so a test fails instead of hanging.</summary>
        public static List<string> Answering(Action act, DialogResult answer = DialogResult.OK, FileDialog fileDialog = null, string fileName = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            DateTime deadline = DateTime.Now.AddSeconds(10);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                bool late = DateTime.Now > deadline;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (late || !answered.Contains(f))).ToArray())
                {
                    if (late && f.Modal)
                        f.DialogResult = DialogResult.Cancel;
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(f);
                        messages.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (fileDialog != null && f == Get<Form>(fileDialog, "form"))
                    {
                        answered.Add(f);
                        Get<ComboBox>(fileDialog, "fileNameComboBox").Text = fileName;
                        // Pressed after this tick, so the timer is free to answer what FileOk shows.
                        f.BeginInvoke((Action)Get<Button>(fileDialog, "openSaveButton").PerformClick);
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>The stand-in's tag of that name.</summary>
        public static WtOPCsvr_DLL.Tag Tag(string name)
        {
            lock (WtOPCsvr_DLL.Tags) return WtOPCsvr_DLL.Tags.Values.Single(t => t.Name == name);
        }

        /// <summary>The stand-in's tag of that name, as a number.</summary>
        public static int Value(string name) { return Convert.ToInt32(Tag(name).Value); }

        /// <summary>The texts of the window's top tree nodes.</summary>
        public static string[] Roots(Form1 form)
        {
            return Get<TreeView>(form, "GUI_treeView").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>A menu item of the window.</summary>
        public static ToolStripMenuItem Item(Form1 form, string name) { return Get<ToolStripMenuItem>(form, name); }

        /// <summary>An OPC client's write of the tag, handed over as the toolkit does.</summary>
        public static void Write(string tagName, object value)
        {
            uint handle;
            lock (WtOPCsvr_DLL.Tags) handle = WtOPCsvr_DLL.Tags.Single(t => t.Value.Name == tagName).Key;
            uint result = 0;
            WtOPCsvr_DLL.WriteNotification(handle, ref value, ref result);
        }

        /// <summary>The texts of the log grid's Event column, oldest first.</summary>
        public static List<string> LogEvents(Form1 form)
        {
            DataGridView grid = Get<DataGridView>(form, "GUI_dataGridView_LOG");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Event"].Value)).ToList();
        }
    }
}
