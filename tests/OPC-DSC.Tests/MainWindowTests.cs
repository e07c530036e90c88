/*
 * Starts Form1 through MainWindow.Start with chosen Configure.xml texts. It checks what the
 * program publishes: tag values and writability, the tree's root nodes, the log grid's events and
 * its timers. Each window is closed in a finally block, so a failing assertion does not leave it
 * open for the next test. Configuration builds its variants by string replacement on
 * Panel.Configuration's text. One test instead runs the program as a separate mono process in an
 * empty folder and waits for a log file. Other tests call private handlers of Form1 by reflection,
 * through MainWindow.Invoke.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OPC_DSC.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheDemoNoticeThenServesTheDefaultConfiguration()
        {
            // waitNoticeSelfClose makes Start only record the notice's texts and leave the notice
            // to its own timer, instead of firing the timer's tick.
            Form1 form = MainWindow.Start(waitNoticeSelfClose: true);
            try
            {
                Assert.Equal(Config._MSG_DEMO_SESSION_START_1, MainWindow.NoticeText1);
                Assert.Equal(Config._MSG_DEMO_SESSION_START_2, MainWindow.NoticeText2);
                // By the time Start returns, the recorded notice has been disposed.
                Assert.True(MainWindow.Notice.IsDisposed);
                Assert.Contains("DEMO", form.Text);
                // With no Configure.xml passed, Start deletes the file, so finding it here shows
                // the program wrote its defaults.
                Assert.True(File.Exists(MainWindow.ConfigurePath));

                // The defaults are a reconnection frequency of 3 s and one subsystem whose maximum
                // clients cannot change.
                Assert.Equal(3, MainWindow.Tag("SETTINGS.ReconnectionFrequency[s]").Value);
                Assert.True(MainWindow.Tag("SETTINGS.System_status_update[s]").IsWritable);
                Assert.Equal((short)1, MainWindow.Tag("SETTINGS.Maximum_number_SUBSYSTEM").Value);
                Assert.False(MainWindow.Tag("SETTINGS.Maximum_number_SUBSYSTEM").IsWritable);
                Assert.Equal((short)SUBSYSTEMConfigured.Configured, MainWindow.Tag("SUBSYSTEM_1.Configured").Value);
                Assert.Equal((short)SUBSYSTEMConnectionState.Disconnected, MainWindow.Tag("SUBSYSTEM_1.ConnectionState").Value);
                Assert.True(MainWindow.Tag("SUBSYSTEM_1.Command").IsWritable);
                // PARTITION_8 and ZONE_128 are the last ones of the default subsystem: 8
                // partitions and 128 zones, as the log line below states.
                Assert.Equal((short)PartitionArmState.Unknown, MainWindow.Tag("SUBSYSTEM_1.PARTITION_8.Arm").Value);
                Assert.True(MainWindow.Tag("SUBSYSTEM_1.PARTITION_8.Arm").IsWritable);
                Assert.False(MainWindow.Tag("SUBSYSTEM_1.ZONE_128.Open").IsWritable);
                Assert.True(MainWindow.Tag("SUBSYSTEM_1.ZONE_128.Bypass").IsWritable);

                Assert.Equal(new[] { "SETTINGS", "SUBSYSTEM_1" }, MainWindow.Roots(form));

                var events = MainWindow.LogEvents(form);
                Assert.Contains(Config._MSG_INFO_SERVICE_STARTED, events);
                // StartsWith, because the log text goes on after this part.
                Assert.Contains(events, e => e.StartsWith("Configured SUBSYSTEM ID 1 [EXAMPLE] with [8] Partitions and [128] Zones"));
            }
            finally
            {
                MainWindow.Close(form);
            }
        }

        /// <summary>Configure.xml with subsystem 1 as Panel.Configuration has it, the maximum
        /// given and the SUBSYSTEM elements added after it.</summary>
        private static string Configuration(string maximum, string subsystem1, string added)
        {
            // Each Replace silently does nothing if its fragment is missing. So
            // Panel.Configuration must contain Maximum_number_SUBSYSTEM="1", Parity="None" and
            // </Configurator> verbatim, or the variant is not what the test thinks.
            return Panel.Configuration("/dev/ttyS99").Replace("Maximum_number_SUBSYSTEM=\"1\"", "Maximum_number_SUBSYSTEM=\"" + maximum + "\"")
                .Replace("Parity=\"None\"", subsystem1).Replace("</Configurator>", added + "</Configurator>");
        }

        [Fact]
        public void StartSizesTheTagsOfEachSubsystemByItsOwnModuleAndOpensItsPortWithTheParityOfTheFile()
        {
            // Subsystem 1 on an IT-100, subsystem 2 on the larger PC4401.
            Form1 form = MainWindow.Start(Configuration("2", "Parity=\"even\"",
                "<SUBSYSTEM ID=\"2\" Description=\"PC4401\" DataInterfaceModule=\"0\" PortName=\"/dev/ttyS98\" />\n"));
            try
            {
                // Module 0 for subsystem 2: it still gets a ZONE_128 tag, read-only like subsystem
                // 1's.
                Assert.Equal((short)SUBSYSTEMConfigured.Configured, MainWindow.Tag("SUBSYSTEM_2.Configured").Value);
                Assert.False(MainWindow.Tag("SUBSYSTEM_2.ZONE_128.Open").IsWritable);
                Assert.Equal(new[] { "SETTINGS", "SUBSYSTEM_1", "SUBSYSTEM_2" }, MainWindow.Roots(form));
                // The lower-case "even" in the file is expected to open subsystem 1's port with
                // Parity.Even.
                Assert.Equal(System.IO.Ports.Parity.Even, MainWindow.Get<OPC_Interface>(form, "OPCInterface").listSUBSYSTEM[0].serialPort.Parity);
            }
            finally
            {
                MainWindow.Close(form);
            }
        }

        [Fact]
        public void StartDropsEachSubsystemBeyondAMaximumThatTheFileSetsLowerAfterThem()
        {
            // {0} fills the ID, the description and the last digit of the port. For example, 2
            // gives ID 2, description S2 and port /dev/ttyS92.
            string subsystem = "<SUBSYSTEM ID=\"{0}\" Description=\"S{0}\" DataInterfaceModule=\"1\" PortName=\"/dev/ttyS9{0}\" />\n";
            // The file first allows 3 subsystems, then an OPC_PROTOCOL element after them lowers
            // the maximum to 1. The expected logs show subsystems 2 and 3 dropped, leaving only
            // subsystem 1.
            Form1 form = MainWindow.Start(Configuration("3", "Parity=\"None\"", string.Format(subsystem, 2) + string.Format(subsystem, 3) +
                "<OPC_PROTOCOL Maximum_number_SUBSYSTEM=\"1\" />\n"));
            try
            {
                var events = MainWindow.LogEvents(form);
                Assert.Contains("Delete SUBSYSTEM 2, is possible to manage only 1 SUBSYSTEM(s).", events);
                Assert.Contains("Delete SUBSYSTEM 3, is possible to manage only 1 SUBSYSTEM(s).", events);
                Assert.Contains("Managed 1 SUBSYSTEM(s).", events);
                Assert.Equal(new[] { "SETTINGS", "SUBSYSTEM_1" }, MainWindow.Roots(form));
            }
            finally
            {
                MainWindow.Close(form);
            }
        }

        [Fact]
        public void AConfigurationThatFailsToLoadStartsWithAPlaceholderSlotAndItsTimersRunning()
        {
            // An empty PortName is refused by SerialPort: the load stops at subsystem 1.
            Form1 form = MainWindow.Start(Configuration("2", "Parity=\"None\"", "").Replace("PortName=\"/dev/ttyS99\"", "PortName=\"\""));
            try
            {
                Assert.Contains(MainWindow.LogEvents(form), e => e.StartsWith("Update XML data - Failed."));
                // The second slot, never loaded, is published as a placeholder: NotConfigured with
                // ID -1.
                Assert.Equal((short)SUBSYSTEMConfigured.NotConfigured, MainWindow.Tag("SUBSYSTEM_2.Configured").Value);
                Assert.Equal((short)-1, MainWindow.Tag("SUBSYSTEM_2.ID").Value);
                // The load failed, yet both the connection timer and the status timer are expected
                // to be running.
                Assert.True(MainWindow.Get<Timer>(form, "GUI_Timer_Connection").Enabled && MainWindow.Get<Timer>(form, "GUI_Timer_Status").Enabled);
            }
            finally
            {
                MainWindow.Close(form);
            }
        }

        [Fact]
        public void ProgramStopsWithServiceNoStartedWhenTheToolkitRefusesItsKey()
        {
            // An empty working folder, so the program looks for its files and writes its log
            // there.
            string folder = Path.Combine(Path.GetTempPath(), "opc-dsc-run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // CodeBase is a file URI; LocalPath turns it into a path, and the quotes keep a path
            // with spaces as one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(Form1).Assembly.CodeBase).LocalPath + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
            };
            // MONO_IOMAP=all lets Mono match file paths without regard to case and separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = Process.Start(start))
            {
                try
                {
                    // Only this test process calls ActivateForTests, so the child's toolkit
                    // refuses its key. The log may be written in a subfolder, hence
                    // AllDirectories.
                    Func<bool> refused = () => Directory.GetFiles(folder, "OPC_DSC_LOG_*.txt", SearchOption.AllDirectories)
                        .Any(f => File.ReadAllText(f).Contains(Config._MSG_ERROR_SERVICE_STARTED));
                    // Waits up to 60 s for the child to start and log the refusal.
                    Assert.True(MainWindow.PumpUntil(refused, 60000));
                }
                finally
                {
                    // The child is killed only if still running, and the folder is deleted after
                    // the kill so no open log file blocks it.
                    if (!program.HasExited) program.Kill();
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void HourTimerShowsTheClockAndTheUptimeOnceTheWindowIsShownFromTheTray()
        {
            Form1 form = MainWindow.Start();
            try
            {
                // The tray icon's double-click handler is called directly; it does not use its
                // arguments here, so nulls are passed.
                MainWindow.Invoke(form, "GUI_notifyIcon_MouseDoubleClick", null, null);

                ToolStripStatusLabel clock = MainWindow.Get<ToolStripStatusLabel>(form, "GUI_toolStripStatus_Data_Hour");
                DataGridView statistics = MainWindow.Get<DataGridView>(form, "GUI_dataGridViewStatistics");
                // Waits until the clock label parses as a date and the uptime cell, row 2 column 1
                // of the statistics grid, has its closing parenthesis.
                Assert.True(MainWindow.PumpUntil(() => DateTime.TryParse(clock.Text, out DateTime shown) && Convert.ToString(statistics.Rows[2].Cells[1].Value).EndsWith(")")));
                // Under a minute after start, the uptime reads "0 Days (0:0:" followed by seconds.
                Assert.StartsWith("0 Days (0:0:", Convert.ToString(statistics.Rows[2].Cells[1].Value));

                // A client connects: the count is shown and the tags are refreshed.
                MainWindow.Tag("SETTINGS.ReconnectionFrequency[s]").Value = 0;
                WtOPCsvr_Library.WtOPCsvr_DLL.ClientConnections = 1;
                ToolStripStatusLabel clients = MainWindow.Get<ToolStripStatusLabel>(form, "GUI_toolStripStatus_NumberClientsConnected");
                Assert.True(MainWindow.PumpUntil(() => clients.Text == "1"));
                // The tag was set to 0 above, so reading 3 again shows the new client made the
                // program republish its settings.
                Assert.Equal(3, MainWindow.Tag("SETTINGS.ReconnectionFrequency[s]").Value);
            }
            finally
            {
                // ClientConnections is static and shared by later tests, so it is reset even if an
                // assertion fails.
                WtOPCsvr_Library.WtOPCsvr_DLL.ClientConnections = 0;
                MainWindow.Close(form);
            }
        }

        [Fact]
        public void OPC_TAG_UpdatePublishesAChangedStateOnItsTagAlsoAfterAReload()
        {
            Form1 form = MainWindow.Start();
            try
            {
                // The reload of the Status update button, which keeps the tags.
                MainWindow.Invoke(form, "OPC_Update_XMLdata_to_OPCdata", false);
                // Index 4 of the zone list is the fifth zone, whose tag is named ZONE_5.
                OPC_Zone zone = MainWindow.Get<OPC_Interface>(form, "OPCInterface").listSUBSYSTEM[0].listZone[4];
                zone.Open = ZoneOpenState.Active;

                MainWindow.Invoke(form, "OPC_TAG_Update", zone.indexTAG_Open, zone.Open);

                Assert.Equal((short)ZoneOpenState.Active, MainWindow.Tag("SUBSYSTEM_1.ZONE_5.Open").Value);
                // Only the zone at indexTAG_Open changes; its neighbour keeps Unknown.
                Assert.Equal((short)ZoneOpenState.Unknown, MainWindow.Tag("SUBSYSTEM_1.ZONE_4.Open").Value);
            }
            finally
            {
                MainWindow.Close(form);
            }
        }
    }
}
