using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>The main window's jobs, run from its buttons and menus as a user runs them.</summary>
    public class WindowJobsTests
    {
        private static bool HasTag(string tag)
        {
            // The enumeration runs under a lock on the Tags object itself, so it is serialised
            // with any other code that locks the same object while changing it.
            lock (WtOPCsvr_DLL.Tags) return WtOPCsvr_DLL.Tags.Values.Any(t => t.Name == tag);
        }

        /// <summary>
        /// The path is walked from the root, one exact node text per level. Single fails the test
        /// if a level has no match or several matches, and an empty path returns null.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, params string[] path)
        {
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        private static TreeView Tree(Form1 form) { return MainWindow.Get<TreeView>(form, "GUI_treeView"); }

        [Fact]
        public void SimulationQueuesTheCannedMessagesThatTheParserTurnsIntoStatesTagsAndTree()
        {
            // The canned messages carry the zone as an IT-100 sends it (DataInterfaceModule 1).
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99"));
            try
            {
                Button button = MainWindow.Get<Button>(form, "button1");
                Timer simulation = MainWindow.Get<Timer>(form, "GUI_timer_Simulation");
                // Node walks the path from the tree's root, so SUBSYSTEM_1 must be a root node and
                // ZONE_1 one of its children.
                TreeNode zone = Node(Tree(form).Nodes, "SUBSYSTEM_1", "ZONE_1");
                zone.Parent.Expand();
                zone.Expand();

                button.PerformClick();
                Assert.Equal("Real Data", button.Text);
                Assert.True(simulation.Enabled);
                // The simulation timer would fire only every 3000 ms, so the loop below calls its
                // Tick handler directly instead of waiting.
                Assert.Equal(3000, simulation.Interval);
                Assert.Contains("SIMULATION DSC Protocol Started", MainWindow.LogEvents(form));

                // 601 zone 1 alarm, 602 its restore, 603 zone 1 tamper: one a tick, parsed by the 200 ms timer.
                var expected = new[] { Tuple.Create(1, -1, "Alarm: <1   Active>"), Tuple.Create(0, -1, "Alarm: <0   Quiet>"), Tuple.Create(0, 1, "Tamper: <1   Active>") };
                // Each tuple holds the expected Alarm value, the expected Tamper value, and a node
                // text that must appear. For example, after the second tick Alarm reads 0 and
                // Tamper is still -1, and the third tick sets Tamper to 1 while Alarm stays 0.
                foreach (var step in expected)
                {
                    MainWindow.Invoke(form, "GUI_timer_Simulation_Tick", simulation, EventArgs.Empty);
                    // Each tick queues one message; the wait covers the 200 ms parser timer
                    // turning it into tags and tree text, and the step's text labels a failure.
                    Assert.True(MainWindow.PumpUntil(() => MainWindow.Value("SUBSYSTEM_1.ZONE_1.Alarm") == step.Item1 && MainWindow.Value("SUBSYSTEM_1.ZONE_1.Tamper") == step.Item2
                        && zone.Nodes.Cast<TreeNode>().Any(n => n.Text == step.Item3)), step.Item3);
                }
                Assert.Contains("Msg Received: SUBSYSTEM(1) Zone(1) Zone Alarm (change value from Unknown to Active)", MainWindow.LogEvents(form));

                button.PerformClick();
                Assert.Equal("Simulation", button.Text);
                Assert.False(simulation.Enabled);
                // Leaving simulation logs the normal protocol start as the newest event.
                Assert.Equal("DSC Protocol Started", MainWindow.LogEvents(form).Last());
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void PauseAndStartFromTheButtonsAndTheServerMenuSwapTheControlsAndSayItInTheLog()
        {
            Form1 form = MainWindow.Start();
            try
            {
                Button start = MainWindow.Get<Button>(form, "GUI_Button_Start"), pause = MainWindow.Get<Button>(form, "GUI_Button_Pause");
                // For a stopped state s, the buttons and menu items must alternate: Start visible
                // and Stop hidden in each of the three pairs when s is true, and the reverse when
                // it is false.
                Action<bool> stopped = s =>
                {
                    Assert.Equal(s, MainWindow.Get<bool>(form, "OPC_isStoppedUpdate"));
                    Assert.Equal(new[] { s, !s, s, !s, s, !s }, new[] { start.Visible, pause.Visible,
                        MainWindow.Item(form, "GUI_startToolStripMenuItem").Available, MainWindow.Item(form, "GUI_stopToolStripMenuItem").Available,
                        MainWindow.Item(form, "GUI_startServerToolStripMenuItem").Available, MainWindow.Item(form, "GUI_stopServerToolStripMenuItem").Available });
                    Assert.Equal(s ? "Stopped... OPC server stops to update the status of DSC SUBSYSTEM  and OPC TAGs"
                        : "Started... OPC server starts to update the status of DSC SUBSYSTEM  and OPC TAGs", MainWindow.LogEvents(form).Last());
                };
                // The four controls are each used once, in an order that alternates stop and
                // start, so every control is checked from the state it changes.
                pause.PerformClick();
                stopped(true);
                MainWindow.Item(form, "GUI_startToolStripMenuItem").PerformClick();
                stopped(false);
                MainWindow.Item(form, "GUI_stopToolStripMenuItem").PerformClick();
                stopped(true);
                start.PerformClick();
                stopped(false);
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void LogKeepsItsRowsWritesTheFileAtMediumAndHighSavesItsLevelAndClearsOnYes()
        {
            Form1 form = MainWindow.Start();
            try
            {
                ComboBox detail = MainWindow.Get<ComboBox>(form, "GUI_comboBox_Detail_LOG");
                string file = MainWindow.Get<string>(form, "LOGfileNAME");
                Assert.Equal("LOW", detail.Text);
                // Each tuple holds a combo text, the DETAIL_LOG code saved for it, and whether the
                // change line reaches the log file. HIGH is 3 and written, LOW is 1 and not
                // written, MEDIUM is 2 and written.
                foreach (var level in new[] { Tuple.Create("HIGH", "3", true), Tuple.Create("LOW", "1", false), Tuple.Create("MEDIUM", "2", true) })
                {
                    detail.SelectedItem = level.Item1;
                    string line = "Changed the level of detail of the Log: " + level.Item1 + " detail.";
                    Assert.Equal(line, MainWindow.LogEvents(form).Last());
                    // Trying LOW after HIGH checks that the LOW change line itself is kept out of
                    // the file, even though logging to the file was on just before it.
                    Assert.Equal(level.Item3, File.ReadAllText(file).Contains(line));
                    Assert.Contains("DETAIL_LOG=\"" + level.Item2 + "\"", File.ReadAllText(MainWindow.ConfigurePath));
                }

                // Clicks with an even i press Pause and clicks with an odd i press Start. The last
                // click (i = 119) is Start, and the 120 added rows fill the grid to its cap.
                for (int i = 0; i < 120; i++) MainWindow.Get<Button>(form, i % 2 == 0 ? "GUI_Button_Pause" : "GUI_Button_Start").PerformClick();
                DataGridView grid = MainWindow.Get<DataGridView>(form, "GUI_dataGridView_LOG");
                Assert.Equal(Config._NUM_MAX_ROWs_LOG, grid.RowCount);
                Assert.StartsWith("Started...", MainWindow.LogEvents(form).Last());

                Button clear = MainWindow.Get<Button>(form, "GUI_button_empty_LOG");
                List<string> asked = MainWindow.Answering(clear.PerformClick, DialogResult.No);
                Assert.Equal(new[] { "Question: Are you sure you want to clear all application's Log?" }, asked);
                // Answering No keeps every row.
                Assert.Equal(Config._NUM_MAX_ROWs_LOG, grid.RowCount);
                MainWindow.Answering(clear.PerformClick, DialogResult.Yes);
                Assert.Equal(0, grid.RowCount);
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void StatusUpdateAsksThenReloadsConfigureXmlIntoTagsAndTree()
        {
            Form1 form = MainWindow.Start();
            try
            {
                TreeNode settings = Node(Tree(form).Nodes, "SETTINGS");
                settings.Expand();
                string xml = File.ReadAllText(MainWindow.ConfigurePath);
                Assert.Contains("RECONNECTION_FREQUENCY=\"3\"", xml);
                // The file is rewritten in UTF-16 (Encoding.Unicode), and the change is made on
                // disk only, so nothing reaches the form until the reload.
                File.WriteAllText(MainWindow.ConfigurePath, xml.Replace("RECONNECTION_FREQUENCY=\"3\"", "RECONNECTION_FREQUENCY=\"7\""), Encoding.Unicode);
                Button update = MainWindow.Get<Button>(form, "GUI_Button_StatusUpdate");

                List<string> asked = MainWindow.Answering(update.PerformClick, DialogResult.No);
                Assert.Equal(new[] { "Question: Are you sure you want reload xml file?" }, asked);
                // Answering No leaves the value loaded at start, 3.
                Assert.Equal(3, MainWindow.Value("SETTINGS.ReconnectionFrequency[s]"));

                MainWindow.Answering(update.PerformClick, DialogResult.Yes);
                Assert.Equal(7, MainWindow.Value("SETTINGS.ReconnectionFrequency[s]"));
                Assert.Equal("ReconnectionFrequency[s]: <7>", settings.Nodes[0].Text);
                // The connection timer follows the reloaded setting in milliseconds: 7 s times
                // 1000 is 7000.
                Assert.Equal(7000, MainWindow.Get<Timer>(form, "GUI_Timer_Connection").Interval);
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void StatusUpdateOfAFileThatFailsToLoadKeepsTheRunningSubsystemPolled()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = MainWindow.Start(Panel.Configuration(panel.PortName));
                try
                {
                    // The first RX 000 line shows that polling has begun before the file is
                    // replaced.
                    Assert.True(MainWindow.PumpUntil(() => panel.Count("000") > 0, 10000), panel.Log);
                    // An empty PortName is refused by SerialPort.
                    File.WriteAllText(MainWindow.ConfigurePath, Panel.Configuration(""), Encoding.Unicode);

                    MainWindow.Answering(MainWindow.Get<Button>(form, "GUI_Button_StatusUpdate").PerformClick, DialogResult.Yes);

                    Assert.Contains(MainWindow.LogEvents(form), e => e.StartsWith("Update XML data - Failed."));
                    int before = panel.Count("000");
                    // More than before + 1 means at least two new lines after the failed load, so
                    // polling went on past any frame that was already in flight.
                    Assert.True(MainWindow.PumpUntil(() => panel.Count("000") > before + 1, 10000), panel.Log);
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void ExportSavesTheRunningSettingsAndUpdateLoadsAFileWhoseNewSubsystemCountRebuildsTagsAndTreeOnYesAndKeepsPollingOnNo()
        {
            string file = Path.Combine(Path.GetTempPath(), "opc-dsc-" + Guid.NewGuid().ToString("N") + ".xml");
            const string missingPort = "<SUBSYSTEM ID=\"2\" Description=\"MISSING\" DataInterfaceModule=\"1\" UserCode=\"1234\" BaudRate=\"9600\" Parity=\"None\" StopBits=\"One\" DataBits=\"8\" PortName=\"/dev/ttyS99\" />\n";
            using (Panel panel = new Panel())
            {
                // A second subsystem on /dev/ttyS99 is added, and the maximum is raised to 2 to
                // admit it.
                Form1 form = MainWindow.Start(Panel.Configuration(panel.PortName).Replace("Maximum_number_SUBSYSTEM=\"1\"", "Maximum_number_SUBSYSTEM=\"2\"").Replace("</Configurator>", missingPort + "</Configurator>"));
                try
                {
                    // The setting is changed while the program runs, so the export is seen to save
                    // the running value (2) rather than the file's value.
                    MainWindow.Write("SETTINGS.ReconnectionFrequency[s]", 2);
                    MainWindow.Answering(MainWindow.Item(form, "GUI_exportConfigurationToolStripMenuItem").PerformClick, DialogResult.OK, MainWindow.Get<SaveFileDialog>(form, "GUI_saveFileDialog1"), file);
                    string xml = File.ReadAllText(file);
                    Assert.Contains("RECONNECTION_FREQUENCY=\"2\"", xml);
                    Assert.Contains("Maximum_number_SUBSYSTEM=\"2\"", xml);

                    // The pattern stops at the first '>', which ends the self-closing SUBSYSTEM 2
                    // element, so the edited file keeps only subsystem 1 and a maximum of 1.
                    File.WriteAllText(file, Regex.Replace(xml.Replace("Maximum_number_SUBSYSTEM=\"2\"", "Maximum_number_SUBSYSTEM=\"1\""), "<SUBSYSTEM ID=\"2\"[^>]*>", ""), Encoding.Unicode);
                    foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
                    {
                        // The dialog is given the edited file, and the restart question is
                        // answered first No and then Yes.
                        List<string> asked = MainWindow.Answering(MainWindow.Item(form, "GUI_updateConfigurationToolStripMenuItem").PerformClick, answer, MainWindow.Get<OpenFileDialog>(form, "GUI_openFileDialog1"), file);
                        Assert.Equal(new[] { "Question: " + Config._RESTART_SERVER }, asked);
                        Assert.Contains("Update XML Configuration File - File Path Selected :" + file, MainWindow.LogEvents(form));
                        if (answer == DialogResult.Yes) break;
                        // After No, SUBSYSTEM_2's tag remains, and three roots remain: SETTINGS,
                        // SUBSYSTEM_1 and SUBSYSTEM_2.
                        Assert.True(HasTag("SUBSYSTEM_2.Configured") && MainWindow.Roots(form).Length == 3);
                        // The running subsystems stay in force: their ports go on being polled.
                        int before = panel.Count("000");
                        Assert.True(MainWindow.PumpUntil(() => panel.Count("000") > before + 1, 10000), panel.Log);
                    }
                    // After Yes, the loaded file is in force: a maximum of 1, no SUBSYSTEM_2 tag,
                    // and two roots.
                    Assert.Equal(1, MainWindow.Value("SETTINGS.Maximum_number_SUBSYSTEM"));
                    Assert.False(HasTag("SUBSYSTEM_2.Configured"));
                    Assert.Equal(new[] { "SETTINGS", "SUBSYSTEM_1" }, MainWindow.Roots(form));
                }
                finally
                {
                    MainWindow.Close(form);
                    // The temporary export is deleted after the form closes.
                    File.Delete(file);
                }
            }
        }
    }
}
