/*
 * Opens the main window's dialogs and tray features through the same menu items and buttons a user
 * presses, then checks what the dialogs showed and what the window's state became. Run and Click
 * drive modal dialogs: a Forms timer, ticking inside each dialog's message loop, hands every newly
 * visible window to a visitor once. The visitor reads the dialog's controls and posts button
 * presses that close it. Under Xvfb no window manager runs, so WindowManagerSetsHidden writes the
 * X window-state property through Mono's internals and libX11 to play that part. Tests that let
 * the form dispose itself end with Finish instead of a plain close.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ProductActivation;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>The main window's dialogs, tray, DEMO expiry and close, run from its menus and buttons.</summary>
    public class WindowDialogsTests
    {
        /// <summary>Runs act while a timer hands each window it opens to visit, once; after 10 s a modal one left is cancelled.</summary>
        private static void Run(Action act, Action<Form> visit)
        {
            // Windows already visible, the main form among them, are seeded as seen, so only
            // windows opened by act reach visit.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            DateTime deadline = DateTime.Now.AddSeconds(10);
            // This is the Forms timer, so Tick runs on the UI thread, and it also runs while act
            // is blocked in a dialog's modal loop. Disposing the timer at the end of the using
            // stops it once act returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The open forms are copied with ToArray because visit and the cancel can open
                    // or close forms while the loop runs. HashSet.Add returns false for a form
                    // already visited, which keeps each visit to once.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                        if (DateTime.Now > deadline) { if (f.Modal) f.DialogResult = DialogResult.Cancel; }
                        else if (seen.Add(f)) visit(f);
                };
                // The timer must be started before act, because act usually blocks in ShowDialog
                // until the visitor closes the dialog.
                timer.Start();
                act();
            }
        }

        /// <summary>Presses the buttons in turn after this tick (a button may open a dialog of its own).</summary>
        private static void Click(Form f, params string[] buttons)
        {
            // The presses run in order inside one posted delegate. If a press shows a modal
            // dialog, the next press waits until that dialog closes, and the timer keeps ticking
            // in the meantime, so Run still visits the nested dialog.
            f.BeginInvoke((Action)delegate { foreach (string b in buttons) MainWindow.Get<Button>(f, b).PerformClick(); });
        }

        /// <summary>
        /// This reads the form's private OPC_isStoppedUpdate field; the Start/Pause test shows it
        /// is true while updates are paused.
        /// </summary>
        private static bool IsStopped(Form1 form) { return MainWindow.Get<bool>(form, "OPC_isStoppedUpdate"); }
        /// <summary>
        /// The DEMO and Close tests dispose the form themselves, so Finish closes it only when it
        /// is still alive.
        /// </summary>
        private static void Finish(Form1 form) { if (!form.IsDisposed) MainWindow.Close(form); }

        [Theory]
        [InlineData("GUI_SystemConfigurationToolStripMenuItem")] // Server > System configuration
        [InlineData("GUI_configurationSystemToolStripMenuItem")] // the tray's
        public void SystemConfigurationShowsThePathTheServerAndTheHost(string item)
        {
            // The description is changed from the configuration's "D" to a distinct value, so the
            // dialog's description box is seen to come from the loaded configuration.
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99").Replace("OPC_description=\"D\"", "OPC_description=\"DSC panels\""));
            try
            {
                string[] shown = null;
                Run(MainWindow.Item(form, item).PerformClick, f =>
                {
                    // The five boxes are read in this order; indexes 0 to 3 are compared as text
                    // and index 4 as an address.
                    shown = new[] { "PathName", "NAME", "DESCRIPTION", "HOST_NAME", "IP_ADDRESS" }.Select(n => MainWindow.Get<TextBox>(f, "OPC_GUI_textBox_" + n).Text).ToArray();
                    // Pressing Close ends the dialog, so PerformClick returns and Run finishes
                    // well before its 10 s cancel.
                    Click(f, "GUI_Button_Close");
                });

                // Only the first four values are compared for equality; the host can have several
                // IPv4 addresses, so the fifth is checked for membership instead.
                Assert.Equal(new[] { Application.StartupPath, "BRADATO.OPC-DSC", "DSC panels", Dns.GetHostName() }, shown.Take(4));
                Assert.Contains(IPAddress.Parse(shown[4]), Dns.GetHostAddresses(Dns.GetHostName()).Where(a => a.AddressFamily == AddressFamily.InterNetwork));
            }
            finally { Finish(form); }
        }

        [Theory]
        [InlineData("GUI_informationAboutOPCMilestoneToolStripMenuItem")] // ? > About
        [InlineData("GUI_OPCServerInfoToolStripMenuItem")] // the tray's Info
        public void AboutShowsTheProductAndItsViewLicenseButtonTheLicence(string item)
        {
            Form1 form = MainWindow.Start();
            try
            {
                List<string> texts = new List<string>();
                Run(MainWindow.Item(form, item).PerformClick, f =>
                {
                    // Both dialogs reach this visitor: About first, then the license window its
                    // ViewLicense button opens. The order of the texts follows that: the title,
                    // five labels, then the license text.
                    if (f is About)
                    {
                        texts.Add(f.Text);
                        texts.AddRange(new[] { "Product", "Description", "Version", "Company", "Copyright" }.Select(n => MainWindow.Get<Label>(f, "label_" + n).Text));
                        // ViewLicense is pressed before OK, so the license window is opened and
                        // read before About is dismissed.
                        Click(f, "GUI_button_ViewLicense", "button_OK");
                    }
                    else if (f is Form_ViewLicense)
                    {
                        texts.Add(MainWindow.Get<TextBox>(f, "textBox_License").Text);
                        Click(f, "button_Close");
                    }
                });

                // The seven expected texts are the About title, the five Config values in label
                // order, and the DEMO notice shown as the license text.
                Assert.Equal(new[] { "About OPC-DSC", Config._Product, Config._Description, "Version " + Config._Version, Config._Company,
                    Config._Copyright, "This product is currently in DEMO version." }, texts);
                // After both dialogs close, the main form must be the only visible window.
                Assert.Equal(new Form[] { form }, Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            }
            finally { Finish(form); }
        }

        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XChangeProperty(IntPtr d, IntPtr w, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int n);
        [DllImport("libX11")] private static extern int XFlush(IntPtr display);

        /// <summary>No window manager runs under Xvfb: the test plays its part, marking the window hidden
        /// (minimized) or not in _NET_WM_STATE, which Mono reads back as the WindowState.</summary>
        private static void WindowManagerSetsHidden(Form form, bool hidden)
        {
            Assembly swf = typeof(Form).Assembly;
            // Mono keeps the X display handle and the per-window record in internal types, so
            // reflection is the only way in from a test.
            IntPtr display = (IntPtr)swf.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            object hwnd = swf.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { form.Handle });
            // An empty array replaces the state with no atoms, which reads back as not hidden; one
            // _NET_WM_STATE_HIDDEN atom reads back as minimized.
            IntPtr[] states = hidden ? new[] { XInternAtom(display, "_NET_WM_STATE_HIDDEN", false) } : new IntPtr[0];
            // Format 32 with mode 0 (Xlib's replace mode) overwrites the whole property with the
            // given atoms. whole_window is fetched afresh from form.Handle on each call, so a
            // recreated window is the one written.
            XChangeProperty(display, MainWindow.Get<IntPtr>(hwnd, "whole_window"), XInternAtom(display, "_NET_WM_STATE", false), (IntPtr)4 /* XA_ATOM */, 32, 0, states, states.Length);
            // Xlib buffers requests, so the flush makes the property change reach the server
            // before the test starts waiting.
            XFlush(display);
        }

        [Fact]
        public void TrayMinimizingLeavesTheTaskbarAndStopsTheClockTheIconAndMenuRestoreTheMenuStopsAndStarts()
        {
            Form1 form = MainWindow.Start();
            try
            {
                Timer clock = MainWindow.Get<Timer>(form, "GUI_Timer_Hour");
                NotifyIcon icon = MainWindow.Get<NotifyIcon>(form, "GUI_notifyIcon");
                // The same minimize and restore round is run twice, once restored by a
                // double-click on the tray icon and once by the tray's OPC Server item.
                foreach (Action restore in new Action[] {
                    () => MainWindow.Invoke(icon, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)),
                    MainWindow.Item(form, "GUI_OPCServerToolStripMenuItem").PerformClick })
                {
                    WindowManagerSetsHidden(form, true); // the title bar's minimize button
                    // On the first hidden state the form leaves the taskbar and stops the clock
                    // timer, and these are checked before the second marking.
                    Assert.True(MainWindow.PumpUntil(() => !form.ShowInTaskbar));
                    Assert.False(clock.Enabled);
                    WindowManagerSetsHidden(form, true); // the window, made anew without a taskbar entry, iconified as asked
                    Assert.True(MainWindow.PumpUntil(() => form.WindowState == FormWindowState.Minimized));

                    restore();
                    // This is the state the form requested; the X property still says hidden until
                    // the next line clears it.
                    Assert.Equal(FormWindowState.Normal, MainWindow.Get<FormWindowState>(form, "window_state")); // asked for
                    WindowManagerSetsHidden(form, false);
                    // Windows raises Resize on a restore (the size changes from the icon's); Mono does not (same size,
                    // state already set), so the test raises it as Windows would.
                    typeof(Control).GetMethod("OnResize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
                    Assert.True(MainWindow.PumpUntil(() => form.ShowInTaskbar && clock.Enabled && form.WindowState == FormWindowState.Normal));
                }
                ToolStripStatusLabel shown = MainWindow.Get<ToolStripStatusLabel>(form, "GUI_toolStripStatus_Data_Hour");
                // This checks that the status bar's clock text parses as a date after the
                // restores.
                Assert.True(MainWindow.PumpUntil(() => DateTime.TryParse(shown.Text, out DateTime _)));

                // The tray's Stop / Start server, then the Server menu's Start / Stop that undo them, and the other way round.
                ToolStripMenuItem trayStart = MainWindow.Item(form, "GUI_startServerToolStripMenuItem"), trayStop = MainWindow.Item(form, "GUI_stopServerToolStripMenuItem");
                ToolStripMenuItem menuStart = MainWindow.Item(form, "GUI_startToolStripMenuItem"), menuStop = MainWindow.Item(form, "GUI_stopToolStripMenuItem");
                Assert.False(IsStopped(form));
                // Each click flips the stopped state: trayStop stops, menuStart starts, menuStop
                // stops, trayStart starts. So each item is available when it is clicked.
                foreach (ToolStripMenuItem clicked in new[] { trayStop, menuStart, menuStop, trayStart })
                {
                    Assert.True(clicked.Available);
                    clicked.PerformClick();
                    bool stopped = clicked == trayStop || clicked == menuStop;
                    // For a stop click the expected values are {true, true, false, true, false,
                    // true}: stopped, both Start items shown, both Stop items hidden, and the
                    // Start button visible. A start click expects the negation of each value.
                    Assert.Equal(new[] { stopped, stopped, !stopped, stopped, !stopped, stopped }, new[] { IsStopped(form),
                        trayStart.Available, trayStop.Available, menuStart.Available, menuStop.Available, MainWindow.Get<Button>(form, "GUI_Button_Start").Visible });
                }
            }
            finally { Finish(form); }
        }

        [Fact]
        public void DemoExpiryStopsUpdatesShowsTheExpiredNoticeAndWithNoLicenceCloses()
        {
            Form1 form = MainWindow.Start();
            try
            {
                string[] seen = null;
                // act runs the expiry and waits for the form to dispose; the visitor handles the
                // notice it raises. Run cancels a modal left open after 10 s, while act waits up
                // to 15 s.
                Run(() =>
                {
                    MainWindow.Get<Timer>(form, "GUI_Timer_DEMO_Version").Interval = 50; // the 2 hours gone by
                    MainWindow.PumpUntil(() => form.IsDisposed, 15000);
                }, f =>
                {
                    // The only window expected here is the expiry notice, so the cast fails the
                    // test if anything else opens.
                    Message m = (Message)f;
                    // The state is captured while the notice is still open. This shows updates
                    // were already stopped and the expiry already logged before the notice
                    // appeared.
                    seen = new[] { m.label_Text1.Text, m.label_Text2.Text, IsStopped(form).ToString(), MainWindow.LogEvents(form).Last() };
                    Click(m, "button_OK");
                });

                Assert.Equal(new[] { "DEMO version timeout has expired.", "OPC-Server is shutting down.", "True", "DEMO version timeout has expired." }, seen);
                Assert.True(form.IsDisposed);
                // Pressing OK with no licence has closed the form and uninitialised the OPC
                // toolkit.
                Assert.False(WtOPCsvr_DLL.IsInitialized);
            }
            finally { Finish(form); }
        }

        [Theory]
        [InlineData("GUI_closeToolStripMenuItem")] // File > Close
        [InlineData("OPC_closeToolStripMenuItem")] // the tray's Close
        public void CloseAsksThenStopsTheTimersClosesThePortsDisconnectsRemovesTheTagsAndUninitialises(string item)
        {
            using (Panel panel = new Panel())
            {
                // The subsystem is connected first, so the test can see the close take a serial
                // port from open to closed.
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    SerialPort port = MainWindow.Get<OPC_Interface>(form, "OPCInterface").listSUBSYSTEM[0].serialPort;
                    string[] question = { "Question: Are you sure you want to close the application?" };

                    Assert.Equal(question, MainWindow.Answering(MainWindow.Item(form, item).PerformClick, DialogResult.No));
                    // Answering No leaves everything running: the form is alive, the port is open,
                    // the toolkit is initialised, no disconnect is requested, and tags remain.
                    Assert.True(!form.IsDisposed && port.IsOpen && WtOPCsvr_DLL.IsInitialized && !WtOPCsvr_DLL.IsDisconnectRequested);
                    Assert.NotEmpty(WtOPCsvr_DLL.Tags);

                    // The tags as the last log row is added (their removal, before the toolkit is uninitialised);
                    // the log, timers, port and toolkit once the form is closed.
                    int tagsAtLastRow = -1;
                    // Each added row overwrites the count, so the value left is the tag count when
                    // the final row was added.
                    MainWindow.Get<DataGridView>(form, "GUI_dataGridView_LOG").RowsAdded += delegate { tagsAtLastRow = WtOPCsvr_DLL.Tags.Count; };
                    List<object> closed = null;
                    form.FormClosed += delegate
                    {
                        // These are the last three log events; Skip is given the count minus
                        // three.
                        closed = MainWindow.LogEvents(form).Skip(MainWindow.LogEvents(form).Count - 3).Cast<object>().ToList();
                        // The timers are read in the order Connection, Status, Hour,
                        // MessagesAnalyzed, matching four of the expected false values.
                        closed.AddRange(new[] { "Connection", "Status", "Hour", "MessagesAnalyzed" }.Select(t => (object)MainWindow.Get<Timer>(form, "GUI_Timer_" + t).Enabled));
                        closed.AddRange(new object[] { port.IsOpen, WtOPCsvr_DLL.IsDisconnectRequested, WtOPCsvr_DLL.IsInitialized });
                    };
                    Assert.Equal(question, MainWindow.Answering(MainWindow.Item(form, item).PerformClick, DialogResult.Yes));

                    // The expected ten values are three log texts, four timers off, the port
                    // closed, a disconnect requested (true), and the toolkit uninitialised.
                    Assert.Equal(new object[] { "Close Application", "Server Application to request that all Clients gracefully disconnect.",
                        "Delete OPC TAG(s)successfully.", false, false, false, false, false, true, false }, closed);
                    Assert.Equal(0, tagsAtLastRow);
                    Assert.True(form.IsDisposed);
                }
                finally { Finish(form); }
            }
        }
    }
}
