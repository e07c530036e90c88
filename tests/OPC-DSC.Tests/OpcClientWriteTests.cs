/*
 * Sends OPC client writes through MainWindow.Write, which hands a tag's handle and value to the
 * toolkit's write notification. The tests then check what follows: timer intervals, values echoed
 * on command tags, log events and frames at the panel. Tests that need a panel connect to it with
 * PanelLinkTests.StartConnected. Sends counts the panel's received frames by their leading
 * characters and waits until one more arrives, so every such write must produce a new frame within
 * PumpUntil's 5 s. A command value keeps the command in its tens and a parameter in its units: 352
 * is command 35 with parameter 2, as the rejected cases' log lines show.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>An OPC client's writes on the command tags, through the toolkit's write callback.</summary>
    public class OpcClientWriteTests
    {
        /// <summary>
        /// A prefix match on the trimmed line, so a frame need only give its first characters.
        /// "001" would also count a line starting "RX 0011".
        /// </summary>
        private static int Count(Panel panel, string frame)
        {
            return panel.Log.Split('\n').Count(l => l.Trim().StartsWith("RX " + frame));
        }

        /// <summary>Writes the value and waits for one more frame starting so at the panel.</summary>
        private static void Sends(Panel panel, string tag, int value, string frame)
        {
            // The count is taken before writing, so identical frames already in the log do not
            // satisfy the wait.
            int before = Count(panel, frame);
            MainWindow.Write(tag, value);
            // On a timeout the message carries the whole panel log for diagnosis.
            Assert.True(MainWindow.PumpUntil(() => Count(panel, frame) > before), tag + "=" + value + " sent no " + frame + "\n" + panel.Log);
        }

        private static void Logged(Form1 form, string text)
        {
            // Waits for the exact text to appear in the log grid's Event column.
            Assert.True(MainWindow.PumpUntil(() => MainWindow.LogEvents(form).Contains(text)), text);
        }

        [Fact]
        public void SettingsTagsChangeTheirTimersInRangeAndKeepTheValueInUseOtherwise()
        {
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99"));
            try
            {
                // Seconds become milliseconds: 2 gives an interval of 2000.
                MainWindow.Write("SETTINGS.ReconnectionFrequency[s]", 2);
                Assert.Equal(2000, MainWindow.Get<Timer>(form, "GUI_Timer_Connection").Interval);
                Assert.Equal(2, MainWindow.Value("SETTINGS.ReconnectionFrequency[s]"));
                // 0 is below the range 1 to 36000: the command is logged as failed, the tag
                // reverts to 2 and the timer keeps 2000.
                MainWindow.Write("SETTINGS.ReconnectionFrequency[s]", 0);
                Logged(form, "COMMAND failed: Reconnection frequency is without range. Value [0] range [1 to 36000].");
                Assert.Equal(2, MainWindow.Value("SETTINGS.ReconnectionFrequency[s]"));
                Assert.Equal(2000, MainWindow.Get<Timer>(form, "GUI_Timer_Connection").Interval);

                MainWindow.Write("SETTINGS.System_status_update[s]", 30);
                Assert.Equal(30000, MainWindow.Get<Timer>(form, "GUI_Timer_Status").Interval);
                Assert.Equal(30, MainWindow.Value("SETTINGS.System_status_update[s]"));
                // The status range starts at 5, so 4 is refused and the tag stays at 30.
                MainWindow.Write("SETTINGS.System_status_update[s]", 4);
                Logged(form, "COMMAND failed: Status Update is without range. Value [4] range [5 to 36000].");
                Assert.Equal(30, MainWindow.Value("SETTINGS.System_status_update[s]"));
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void AHandleOfNoCommandTagIsLoggedAsNoValid()
        {
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99"));
            try
            {
                // SerialPortState is not a command tag, so a write to it is only logged as not
                // valid.
                MainWindow.Write("SUBSYSTEM_1.SerialPortState", 1);
                Logged(form, "COMMAND: no valid.");
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void SubsystemCommandSendsItsFrameAndEchoesTheCommand()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    // Each tuple is the value written, the frame prefix the panel must receive,
                    // and the value then shown on the Command tag. For example, 311 sends 0551 and
                    // shows 31, while 11 and 12 are shown as written.
                    var sent = new[]
                    {
                        Tuple.Create(11, "001", 11), Tuple.Create(12, "010", 12), Tuple.Create(30, "002", 30),
                        Tuple.Create(311, "0551", 31), Tuple.Create(310, "0550", 31), Tuple.Create(320, "0560", 32),
                        Tuple.Create(331, "0571", 33), Tuple.Create(341, "0581", 34), Tuple.Create(351, "0601", 35),
                        Tuple.Create(352, "0602", 35), Tuple.Create(353, "0603", 35), Tuple.Create(362, "0952", 36),
                        Tuple.Create(370, "0800", 37),
                    };
                    foreach (var w in sent)
                    {
                        Sends(panel, "SUBSYSTEM_1.Command", w.Item1, w.Item2);
                        Assert.Equal(w.Item3, MainWindow.Value("SUBSYSTEM_1.Command"));
                    }
                    // Commands with a parameter they do not accept: the log names the command and
                    // splits the value, so 312 gives command 31 with parameters 2.
                    var rejected = new[]
                    {
                        Tuple.Create(312, "Time Stamp Control"), Tuple.Create(322, "Time Date Broadcast Control"),
                        Tuple.Create(332, "Temperature Broadcast Control"), Tuple.Create(342, "Virtual Keypad Control"),
                        Tuple.Create(354, "Trigger Panic Alarm"), Tuple.Create(365, "Get Temperature Set Point"),
                        Tuple.Create(375, "Baud Rate Change"),
                    };
                    foreach (var w in rejected)
                    {
                        MainWindow.Write("SUBSYSTEM_1.Command", w.Item1);
                        Logged(form, string.Format("COMMAND: (SUBSYSTEM [1]) '{0}' command [{1}] parameters {2} no valid.", w.Item2, w.Item1 / 10, w.Item1 % 10));
                        // Even when refused, the tag shows value / 10: 312 leaves 31.
                        Assert.Equal(w.Item1 / 10, MainWindow.Value("SUBSYSTEM_1.Command"));
                    }
                    MainWindow.Write("SUBSYSTEM_1.Command", 99);
                    // 99 is no command at all, and the tag shows -1.
                    Assert.Equal(-1, MainWindow.Value("SUBSYSTEM_1.Command"));

                    // The ConnectionState tag takes the status request and the time alignment.
                    Sends(panel, "SUBSYSTEM_1.ConnectionState", 11, "001");
                    Sends(panel, "SUBSYSTEM_1.ConnectionState", 12, "010");
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void DuressResetClearsTheLatchedAlarmFromEitherTag()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    // Each pass raises the duress alarm again, so each tag's reset is tested on a
                    // latched alarm.
                    foreach (string tag in new[] { "SUBSYSTEM_1.DuressAlarm", "SUBSYSTEM_1.Command" })
                    {
                        panel.Say("duress");
                        Assert.True(MainWindow.PumpUntil(() => MainWindow.Value("SUBSYSTEM_1.DuressAlarm") == 1, 10000));
                        MainWindow.Write(tag, 13);
                        // Checked without pumping: the reset is done within the write call.
                        Assert.Equal(0, MainWindow.Value("SUBSYSTEM_1.DuressAlarm"));
                    }
                    // The second pass wrote 13 on Command, and that value stays echoed.
                    Assert.Equal(13, MainWindow.Value("SUBSYSTEM_1.Command"));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void FireAuxiliaryAndPanicKeysSendTheirAlarmOnlyWithTheirParameter()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    Sends(panel, "SUBSYSTEM_1.FireKey", 351, "0601");
                    Sends(panel, "SUBSYSTEM_1.AuxiliaryKey", 352, "0602");
                    Sends(panel, "SUBSYSTEM_1.PanicKey", 353, "0603");
                    // Each key is given another key's parameter, for example FireKey with 352, and
                    // must refuse it.
                    foreach (var w in new[] { Tuple.Create("FireKey", 352), Tuple.Create("AuxiliaryKey", 353), Tuple.Create("PanicKey", 351) })
                    {
                        MainWindow.Write("SUBSYSTEM_1." + w.Item1, w.Item2);
                        Logged(form, string.Format("COMMAND: (SUBSYSTEM [1]) 'Trigger Panic Alarm' command [35] parameters {0} no valid.", w.Item2 % 10));
                    }
                    // Still one frame of each, so none of the refused writes reached the panel.
                    Assert.Equal(1, Count(panel, "0601"));
                    Assert.Equal(1, Count(panel, "0602"));
                    Assert.Equal(1, Count(panel, "0603"));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void PartitionArmAlarmAndCommandSendTheirFramesAndEchoTheCommand()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    // First: the receive side frames one message per event, so a burst of replies delays later ones.
                    foreach (string tag in new[] { "Alarm", "Command" })
                    {
                        // Each pass latches partition 1's alarm first, so that both Alarm and
                        // Command are tested clearing it.
                        panel.Say("alarm 1");
                        Assert.True(MainWindow.PumpUntil(() => MainWindow.Value("SUBSYSTEM_1.PARTITION_1.Alarm") == 1, 10000));
                        MainWindow.Write("SUBSYSTEM_1.PARTITION_1." + tag, 12);
                        // 12 on either tag clears the alarm at once and is echoed on Command.
                        Assert.Equal(0, MainWindow.Value("SUBSYSTEM_1.PARTITION_1.Alarm"));
                        Assert.Equal(12, MainWindow.Value("SUBSYSTEM_1.PARTITION_1.Command"));
                    }
                    // Each entry is the tag written, the value, and the expected frame prefix.
                    // Writes on Arm are echoed on the partition's Command tag too.
                    var sent = new[]
                    {
                        Tuple.Create("Arm", 10, "0301"), Tuple.Create("Command", 11, "0401123400"), Tuple.Create("Command", 30, "0311"),
                        Tuple.Create("Command", 11, "0401123400"), Tuple.Create("Command", 31, "0321"), Tuple.Create("Command", 11, "0401123400"),
                        Tuple.Create("Command", 32, "0331123400"), Tuple.Create("Arm", 11, "0401123400"),
                    };
                    foreach (var w in sent)
                    {
                        Sends(panel, "SUBSYSTEM_1.PARTITION_1." + w.Item1, w.Item2, w.Item3);
                        Assert.Equal(w.Item2, MainWindow.Value("SUBSYSTEM_1.PARTITION_1.Command"));
                    }
                    MainWindow.Write("SUBSYSTEM_1.PARTITION_1.Command", 99);
                    // An unknown partition command shows -1, as on the subsystem's Command tag.
                    Assert.Equal(-1, MainWindow.Value("SUBSYSTEM_1.PARTITION_1.Command"));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void ArmingAPanelThatAsksForTheCodeAnswersItsCodeRequiredWithTheUserCode()
        {
            // --no-quickarm makes the panel ask for a code when arming.
            using (Panel panel = new Panel("--no-quickarm"))
            {
                Form1 form = PanelLinkTests.StartConnected(panel);
                try
                {
                    Sends(panel, "SUBSYSTEM_1.PARTITION_1.Arm", 10, "0301");
                    // The program must answer the code request with this frame, beyond the arm
                    // frame itself.
                    Assert.True(MainWindow.PumpUntil(() => panel.Received("200123400")), panel.Log);
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void ZoneBypassAndCommandSendTheirFramesAndEchoTheCommand()
        {
            using (Panel panel = new Panel("--module PC4401"))
            {
                // Module 0 is set by replacing DataInterfaceModule="1", so the base configuration
                // must contain that text.
                Form1 form = MainWindow.Start(Panel.Configuration(panel.PortName).Replace("DataInterfaceModule=\"1\"", "DataInterfaceModule=\"0\""));
                try
                {
                    // StartConnected is not used here, so this test waits up to 10 s for the
                    // connection itself.
                    Assert.True(MainWindow.PumpUntil(() => MainWindow.Value("SUBSYSTEM_1.ConnectionState") == Convert.ToInt16(SUBSYSTEMConnectionState.Connected), 10000));
                    // A bypass write of 20 sends 100005 and is echoed as 20 on the zone's Command
                    // tag. The frames for zone 5 end in 005.
                    Sends(panel, "SUBSYSTEM_1.ZONE_5.Bypass", 20, "100005");
                    Assert.Equal(20, MainWindow.Value("SUBSYSTEM_1.ZONE_5.Command"));
                    Sends(panel, "SUBSYSTEM_1.ZONE_5.Command", 21, "101005");
                    Assert.Equal(21, MainWindow.Value("SUBSYSTEM_1.ZONE_5.Command"));
                    Sends(panel, "SUBSYSTEM_1.ZONE_5.Command", 20, "100005");
                    MainWindow.Write("SUBSYSTEM_1.ZONE_5.Command", 22);
                    // 22 is no zone command, and the tag shows -1.
                    Assert.Equal(-1, MainWindow.Value("SUBSYSTEM_1.ZONE_5.Command"));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void RegisterThenUnregisterWritesAndRemovesTheServerKey()
        {
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99"));
            try
            {
                // The menu handlers are called directly by reflection, so no tray or menu
                // interaction is needed.
                MainWindow.Invoke(form, "GUI_registerToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Contains("Registration: BRADATO.OPC-DSC", MainWindow.LogEvents(form));
                // Registering creates the key under HKEY_CLASSES_ROOT named in the log line.
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("BRADATO.OPC-DSC")) Assert.NotNull(key);

                MainWindow.Invoke(form, "GUI_unRegisterToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Contains("Delete registration: BRADATO.OPC-DSC", MainWindow.LogEvents(form));
                // Unregistering removes the whole key, so OpenSubKey returns null.
                Assert.Null(Registry.ClassesRoot.OpenSubKey("BRADATO.OPC-DSC"));
            }
            finally { MainWindow.Close(form); }
        }
    }
}
