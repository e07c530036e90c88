/*
 * Manages the serial link to each configured panel and builds every command sent to it.
 * DSC_Connection runs over OPCInterface.listSUBSYSTEM, opens closed ports that the OS lists, and
 * on each call either polls the subsystem or marks it disconnected once too many polls go
 * unanswered. Every command in this file that reaches the panel goes through DSC_sendCommand,
 * which turns the three-digit code and its data into hex ASCII, frames it with DSC_CommandMaker
 * and writes it with serialPort_Send. The reset methods send nothing; they only clear a latched
 * alarm and publish its tag. The state shared with the receive side is counterLessPoll, which this
 * file increments and serialPort_DataReceived clears, and tempCommandSended, which holds the last
 * frame built.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        #region DSC connection

        /// <summary>
        /// Connection management of every configured SUBSYSTEM (GUI_Timer_Connection, every
        /// RECONNECTION_FREQUENCY seconds, and after a configuration load). A closed port that the
        /// OS has is opened: it was configured and its handlers wired when the configuration was
        /// loaded. An open port is polled. After NUM_RETRY_POLLING polls without any data received
        /// (counterLessPoll, reset by serialPort_DataReceived) a SUBSYSTEM not yet disconnected is
        /// set disconnected and its port closed, to be opened again on the next call. The 500
        /// acknowledge of the poll (DSC_getCommand) marks it connected.
        /// </summary>
        private void DSC_Connection()
        {
            // Port names are read once per call, so a port that appears during the loop is only
            // seen on the next call.
            string[] ports = SerialPort.GetPortNames();

            // indexSUBSYSTEM is zero-based, so the log messages show indexSUBSYSTEM + 1.
            for (int indexSUBSYSTEM = 0; indexSUBSYSTEM < OPCInterface.listSUBSYSTEM.Count; indexSUBSYSTEM++)
            {
                OPC_SUBSYSTEM SUBSYSTEM = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM];
                // A subsystem that is not configured is neither opened nor polled, and its
                // counterLessPoll is left untouched.
                if (SUBSYSTEM.ConfiguredFromXML != SUBSYSTEMConfigured.Configured)
                    continue;

                if (!SUBSYSTEM.serialPort.IsOpen)
                {
                    // A port missing from the OS logs this warning on every call, and its
                    // subsystem is not polled until the port shows up.
                    if (serialPort_getPortSearchInOS(ports, indexSUBSYSTEM) == Config._ERROR_SERIALPORT_NAME_PORT_NOT_SUPPORTED)
                    {
                        OPC_LOG(enumImageLOG.Attention, "DSC", string.Format("Warning: SUBSYSTEM({0}) Serial port {1} not found in the system", (indexSUBSYSTEM + 1), SUBSYSTEM.strSerialPort_portName));
                        continue;
                    }
                    try
                    {
                        // If Open throws, the error is logged and the subsystem is skipped; the
                        // open is tried again on the next call.
                        SUBSYSTEM.serialPort.Open();
                    }
                    catch (Exception e)
                    {
                        OPC_LOG(enumImageLOG.Error, "DSC", string.Format("SUBSYSTEM({0}) Serial port {1} not open: {2}", (indexSUBSYSTEM + 1), SUBSYSTEM.strSerialPort_portName, e.Message));
                        continue;
                    }
                    // The open state is stored first, so that the tag update on the next line
                    // publishes the new value.
                    DSC_SetSerialPortOpen(SUBSYSTEMSerialPortState.Open, indexSUBSYSTEM);
                    OPC_TAG_Update(SUBSYSTEM.indexTAG_SerialPortState, SUBSYSTEM.SerialPortState);
                    OPC_LOG(enumImageLOG.Info, "DSC", string.Format("SUBSYSTEM({0}) Serial port {1} open", (indexSUBSYSTEM + 1), SUBSYSTEM.strSerialPort_portName));
                }

                // Polls left unanswered: past NUM_RETRY_POLLING a panel not yet disconnected counts
                // as lost. A disconnected one stays open and polled until it answers.
                if ((SUBSYSTEM.counterLessPoll >= OPCInterface.objSettings.intNumPOLLmsgNoAck) && (SUBSYSTEM.ConnectionState != SUBSYSTEMConnectionState.Disconnected))
                {
                    OPC_LOG(enumImageLOG.Attention, "OPC Server", string.Format("SUBSYSTEM [{0}]: Connection State change from {1} to {2} ({3} Poll without answer)", SUBSYSTEM.strDescription, SUBSYSTEM.ConnectionState, SUBSYSTEMConnectionState.Disconnected, SUBSYSTEM.counterLessPoll));
                    try
                    {
                        // A failing Close is ignored so that the state change below still takes
                        // place.
                        SUBSYSTEM.serialPort.Close();
                    }
                    catch (Exception)
                    {
                    }
                    SUBSYSTEM.setStateSUBSYSTEMToDisconnect();
                    // Worked example with intNumPOLLmsgNoAck = 3: three calls poll and raise the
                    // counter to 1, 2 and 3, and the fourth call sees 3 and disconnects without
                    // polling. Resetting the counter lets the reopened port start counting from
                    // zero.
                    SUBSYSTEM.counterLessPoll = 0;
                    // Tags and tree view are refreshed so that clients see the disconnected state
                    // at once.
                    OPC_Tags_Update(false);
                    OPC_TreeView_Update();
                }
                else
                {
                    // The counter rises even when the write fails, so a failed send counts as an
                    // unanswered poll.
                    DSC_setCommand(DSCCommandSetCommand.Poll, indexSUBSYSTEM);
                    SUBSYSTEM.counterLessPoll++;
                }
            }
        }

        #endregion

        #region DSC commands

        /// <summary>
        /// Frames the 3-digit command and its data (ASCII digits) with DSC_CommandMaker, records
        /// the frame in tempCommandSended and writes it with serialPort_Send. Logged as the receive
        /// side logs: strText at Medium, with the frame at High; a failed write at every level.
        /// </summary>
        private void DSC_sendCommand(int indexSUBSYSTEM, string strCommand, string strData, string strText)
        {
            // Example for Poll, "000" with no data: getHexAsciiFromCharASCII gives "30 30 30 ",
            // and Trim drops the trailing space so the frame stays single-spaced. The bytes sum to
            // 144 = 0x90, so the checksum digits '9' and '0' are added as 39 30, giving "30 30 30
            // 39 30 0D 0A".
            string strFrame = DSC_CommandMaker(getHexAsciiFromCharASCII(strCommand + strData).Trim());
            // The frame is stored before the write, so tempCommandSended holds it even when
            // sending fails.
            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].tempCommandSended = strFrame;

            if (serialPort_Send(strFrame, indexSUBSYSTEM) != Config._OK) { OPC_LOG(enumImageLOG.Error, "DSC", string.Format("Error: SUBSYSTEM({0}) {1} not sent", (indexSUBSYSTEM + 1), strText)); }
            else if (LOGdetail == enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Command, "DSC", string.Format("Msg Sent: SUBSYSTEM({0}) {1}", (indexSUBSYSTEM + 1), strText)); }
            else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Command, "DSC", string.Format("Msg Sent: SUBSYSTEM({0}) {1} [{2}]", (indexSUBSYSTEM + 1), strText, strFrame)); }
        }

        /// <summary>
        /// The user code goes as 6 digits: a 4-digit code is padded with "00".
        /// </summary>
        private string DSC_getUserCode(int indexSUBSYSTEM)
        {
            // "1234" becomes "123400", and a code of six or more characters is left as it is.
            return OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].strUserCode.PadRight(6, '0');
        }

        private void DSC_setCommand(DSCCommandSetCommand command, int indexSUBSYSTEM)
        {
            // A command value not listed here sends nothing and logs nothing.
            switch (command)
            {
                case DSCCommandSetCommand.Poll:
                    DSC_sendCommand(indexSUBSYSTEM, "000", "", "Command (Poll)");
                    break;
                case DSCCommandSetCommand.StatusRequest:
                    DSC_sendCommand(indexSUBSYSTEM, "001", "", "Command (Status Request)");
                    break;
                case DSCCommandSetCommand.LabelRequest:
                    DSC_sendCommand(indexSUBSYSTEM, "002", "", "Command (Label Request)");
                    break;
                case DSCCommandSetCommand.SetTimeAndDate:
                    // hhmmMMDDYY
                    DSC_sendCommand(indexSUBSYSTEM, "010", DateTime.Now.ToString("HHmmMMddyy"), "Command (Set Time and Date)");
                    break;
                case DSCCommandSetCommand.CodeSend:
                    // Answer to the 900 Code Required.
                    DSC_sendCommand(indexSUBSYSTEM, "200", DSC_getUserCode(indexSUBSYSTEM), "Command (Code Send)");
                    break;
            }
        }

        private void DSC_setCommand_PartitionArmControl(DSCCommandPartitionArmControl armControl, int indexSUBSYSTEM, int partition)
        {
            switch (armControl)
            {
                case DSCCommandPartitionArmControl.PartitionArmControl_Away:
                    // The partition number is sent without padding, so partitions 1 to 9 take a
                    // single digit.
                    DSC_sendCommand(indexSUBSYSTEM, "030", partition.ToString(), string.Format("Partition({0}) Command (Partition Arm Control)", partition));
                    break;
                case DSCCommandPartitionArmControl.PartitionArmControl_Stay:
                    DSC_sendCommand(indexSUBSYSTEM, "031", partition.ToString(), string.Format("Partition({0}) Command (Partition Arm Control - Stay)", partition));
                    break;
                case DSCCommandPartitionArmControl.PartitionArmControl_Armed:
                    DSC_sendCommand(indexSUBSYSTEM, "032", partition.ToString(), string.Format("Partition({0}) Command (Partition Arm Control - Armed, No entry delay)", partition));
                    break;
                case DSCCommandPartitionArmControl.PartitionArmControl_WithCode:
                    // The data is the partition followed by the six-digit code: partition 2 with
                    // code "1234" gives "2123400".
                    DSC_sendCommand(indexSUBSYSTEM, "033", partition.ToString() + DSC_getUserCode(indexSUBSYSTEM), string.Format("Partition({0}) Command (Partition Arm Control - With Code)", partition));
                    break;
            }
        }

        private void DSC_setCommand_PartitionDisarmControl(int indexSUBSYSTEM, int partition)
        {
            // Same data layout as Arm With Code: the partition, then the padded user code.
            DSC_sendCommand(indexSUBSYSTEM, "040", partition.ToString() + DSC_getUserCode(indexSUBSYSTEM), string.Format("Partition({0}) Command (Partition Disarm Control)", partition));
        }

        /// <summary>
        /// No panel command restores a partition alarm (654): the latched alarm is cleared here and
        /// published. Nothing is sent to the panel.
        /// </summary>
        private void DSC_setCommand_PartitionReset(int indexSUBSYSTEM, int partition)
        {
            // partition is one-based here, as WriteCallback_PartitionCommand passes indexEntity +
            // 1, so the list index is partition - 1.
            OPC_Partition objPartition = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[partition - 1];
            OPC_LOG(enumImageLOG.Command, "DSC", string.Format("Command: SUBSYSTEM({0}) Partition({1}) Reset Partition Alarm (change value from {2} to {3})", (indexSUBSYSTEM + 1), partition, objPartition.alarm, PartitionAlarmState.Normal));
            objPartition.alarm = PartitionAlarmState.Normal;
            // Publishing the tag lets OPC clients see the Normal value, even though the panel
            // itself was never told.
            OPC_TAG_Update(objPartition.indexTAG_alarm, objPartition.alarm);
        }

        /// <summary>
        /// No panel command restores a duress alarm (620): the latched alarm is cleared here and
        /// published. Nothing is sent to the panel.
        /// </summary>
        private void DSC_setCommand_SUBSYSTEMResetDuressAlarm(int indexSUBSYSTEM)
        {
            OPC_SUBSYSTEM SUBSYSTEM = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM];
            OPC_LOG(enumImageLOG.Command, "DSC", string.Format("Command: SUBSYSTEM({0}) Reset Duress Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), SUBSYSTEM.DuressAlarm, SUBSYSTEMDuressAlarm.Normal));
            SUBSYSTEM.DuressAlarm = SUBSYSTEMDuressAlarm.Normal;
            OPC_TAG_Update(SUBSYSTEM.indexTAG_DuressAlarm, SUBSYSTEM.DuressAlarm);
        }

        private void DSC_setCommand_TriggerPanicalarm(int indexSUBSYSTEM, DSCCommandTriggerPanicAlarm panicAlarm)
        {
            // Fire "1", Ambulance "2", Panic "3".
            DSC_sendCommand(indexSUBSYSTEM, "060", ((int)panicAlarm + 1).ToString(), string.Format("Command (Trigger Panic Alarm - {0})", panicAlarm));
        }

        private void DSC_setCommand_TimeStampControl(int indexSUBSYSTEM, bool isOn)
        {
            // Each of these broadcast and control commands takes a single data digit, "1" for on
            // and "0" for off.
            DSC_sendCommand(indexSUBSYSTEM, "055", isOn ? "1" : "0", string.Format("Command (Time Stamp Control - {0})", isOn ? "On" : "Off"));
        }

        private void DSC_setCommand_TimeDateBroadcastControl(int indexSUBSYSTEM, bool isOn)
        {
            DSC_sendCommand(indexSUBSYSTEM, "056", isOn ? "1" : "0", string.Format("Command (Time/Date Broadcast Control - {0})", isOn ? "On" : "Off"));
        }

        private void DSC_setCommand_TemperatureBroadcastControl(int indexSUBSYSTEM, bool isOn)
        {
            DSC_sendCommand(indexSUBSYSTEM, "057", isOn ? "1" : "0", string.Format("Command (Temperature Broadcast Control - {0})", isOn ? "On" : "Off"));
        }

        private void DSC_setCommand_VirtualKeypadControl(int indexSUBSYSTEM, bool isOn)
        {
            DSC_sendCommand(indexSUBSYSTEM, "058", isOn ? "1" : "0", string.Format("Command (Virtual Keypad Control - {0})", isOn ? "On" : "Off"));
        }

        private void DSC_setCommand_GetTemperatureSetPoint(int indexSUBSYSTEM, int thermostat)
        {
            // The thermostat number is sent without padding.
            DSC_sendCommand(indexSUBSYSTEM, "095", thermostat.ToString(), string.Format("Command (Get Temperature Set Point - Thermostat {0})", thermostat));
        }

        private void DSC_setCommand_BaudRateChange(int indexSUBSYSTEM, int baudRate)
        {
            // "0".."4": 9600, 19200, 38400, 57600, 115200.
            DSC_sendCommand(indexSUBSYSTEM, "080", baudRate.ToString(), string.Format("Command (Baud Rate Change - {0})", baudRate));
        }

        private void DSC_setCommand_ByPassZone(int indexSUBSYSTEM, int zone)
        {
            // The zone is padded to three digits: zone 7 gives the data "007", so the command and
            // data are "100007".
            DSC_sendCommand(indexSUBSYSTEM, "100", zone.ToString("000"), string.Format("Zone({0}) Command (Bypass Zone)", zone));
        }

        private void DSC_setCommand_UnByPassZone(int indexSUBSYSTEM, int zone)
        {
            // Same three-digit zone padding as Bypass, with command 101.
            DSC_sendCommand(indexSUBSYSTEM, "101", zone.ToString("000"), string.Format("Zone({0}) Command (Unbypass Zone)", zone));
        }

        #endregion
    }
}
