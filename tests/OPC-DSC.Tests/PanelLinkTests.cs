using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OPC_DSC.Tests
{
    /// <summary>Subsystem 1 linked to the panel's stand-in through a pseudo-terminal pair.</summary>
    public class PanelLinkTests
    {
        internal static Form1 StartConnected(Panel panel, string detailLog = "2")
        {
            Form1 form = MainWindow.Start(Panel.Configuration(panel.PortName, detailLog));
            // The Assert makes a link that never reaches Connected within the 10000 passed here
            // fail inside the helper, before any later check runs.
            Assert.True(MainWindow.PumpUntil(() => IsTag("SUBSYSTEM_1.ConnectionState", SUBSYSTEMConnectionState.Connected), 10000));
            return form;
        }

        private static bool IsTag(string name, Enum state)
        {
            // Tag values are compared as boxed objects, so they match only when the tag holds an
            // Int16 equal to the enum's number; the same number held as an Int32 would compare
            // false.
            return Equals(MainWindow.Tag(name).Value, Convert.ToInt16(state));
        }

        [Fact]
        public void ConnectionTimerOpensThePortPollsAndThePollAcknowledgeConnects()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = StartConnected(panel);
                try
                {
                    Assert.True(IsTag("SUBSYSTEM_1.SerialPortState", SUBSYSTEMSerialPortState.Open));
                    Assert.True(MainWindow.PumpUntil(() => panel.Received("001")));
                    Assert.True(panel.Log.IndexOf("RX 000") < panel.Log.IndexOf("RX 001"));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void ZoneAndPartitionMessagesChangeStatesTagsAndTree()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = StartConnected(panel);
                try
                {
                    // Root node 1 is SUBSYSTEM_1, and root 0 is SETTINGS, as the roots asserted in
                    // WindowJobsTests show.
                    TreeNode SUBSYSTEM = MainWindow.Get<TreeView>(form, "GUI_treeView").Nodes[1];
                    TreeNode zone = SUBSYSTEM.Nodes.Cast<TreeNode>().Single(n => n.Text == "ZONE_5");
                    SUBSYSTEM.Expand();
                    zone.Expand();

                    panel.Say("open 5");
                    Assert.True(MainWindow.PumpUntil(() => IsTag("SUBSYSTEM_1.ZONE_5.Open", ZoneOpenState.Active)));
                    // listZone is zero-based, so index 4 holds zone 5.
                    Assert.Equal(ZoneOpenState.Active, MainWindow.Get<OPC_Interface>(form, "OPCInterface").listSUBSYSTEM[0].listZone[4].Open);
                    Assert.True(MainWindow.PumpUntil(() => zone.Nodes[0].Text == "Open: <1   Active>"));

                    panel.Say("alarm 1");
                    Assert.True(MainWindow.PumpUntil(() => IsTag("SUBSYSTEM_1.PARTITION_1.Alarm", PartitionAlarmState.Alarm)));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void PollsLeftUnansweredSetTheSubsystemDisconnected()
        {
            using (Panel panel = new Panel())
            {
                Form1 form = StartConnected(panel);
                try
                {
                    // Stop ends only the Python process. socat keeps both links, so the program's
                    // port stays open and its frames simply go unanswered.
                    panel.Stop();
                    Assert.True(MainWindow.PumpUntil(() => IsTag("SUBSYSTEM_1.ConnectionState", SUBSYSTEMConnectionState.Disconnected), 10000));
                }
                finally { MainWindow.Close(form); }
            }
        }

        [Fact]
        public void APortNameTheSystemLacksStaysClosedAndIsLogged()
        {
            // Panel numbers its ports from /dev/ttyS21 upward, one per instance, so no pair made
            // by these tests is /dev/ttyS99.
            Form1 form = MainWindow.Start(Panel.Configuration("/dev/ttyS99"));
            try
            {
                Assert.True(IsTag("SUBSYSTEM_1.SerialPortState", SUBSYSTEMSerialPortState.Close));
                Assert.Contains("Warning: SUBSYSTEM(1) Serial port /dev/ttyS99 not found in the system", MainWindow.LogEvents(form));
            }
            finally { MainWindow.Close(form); }
        }

        [Fact]
        public void AFrameWithAnUnknownCodeIsLoggedAsNotRecognised()
        {
            using (Panel panel = new Panel())
            {
                // Detail level "3" is the one the log level test in WindowJobsTests names HIGH.
                Form1 form = StartConnected(panel, "3");
                try
                {
                    panel.Say("send 999");
                    Assert.True(MainWindow.PumpUntil(() => MainWindow.LogEvents(form).Any(e => e.Contains("is not recognized"))));
                }
                finally { MainWindow.Close(form); }
            }
        }
    }
}
