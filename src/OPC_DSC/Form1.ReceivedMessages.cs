/*
 * Decodes one message received from a subsystem panel and applies it to that subsystem's entry in
 * OPCInterface.listSUBSYSTEM. The first three bytes are ASCII digit codes, matched by three nested
 * switches on message[0], message[1] and message[2]. Later bytes carry a zone, partition or error
 * number in the same ASCII form. Most cases that change a status log the old and new value, write
 * the field on the shared zone, partition or subsystem entry, and hand the field's tag index and
 * new value to OPC_TAG_Update. Unless an exception is thrown, DSC_SetDataUpdate then runs and a
 * separator row may go into the log grid before the decoded DSCMessage is returned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using S4SGenCodeInfoLibrary;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        //-------------------------------------------------------------------------------
        private DSCMessage DSC_getCommand(byte[] message, int indexSUBSYSTEM)
        {
            // The result starts as DSCMessage.Error and changes only in a case that assigns it.
            // Several matched cases update state but never assign ret: zone bypass and unbypass,
            // the fire, auxiliary and panic keys, door forced and door open too long, panel aux,
            // combus, ground, general system trouble, device communication, waterflow, 2-wire
            // smoke and the LCD messages. The caller therefore receives Error for those messages
            // even though they were handled. Because ret is assigned before any payload is
            // decoded, an exception thrown later in a case makes the catch return that case's
            // value rather than Error.
            DSCMessage ret = DSCMessage.Error;
            // Every matched case sets this flag. Its only use is after the switch, where it
            // decides whether the "not recognized" entry is written to the log. It has no effect
            // on ret, on state updates or on DSC_SetDataUpdate, which runs whether or not the
            // message was matched.
            bool bMsg_DSC_Recognized = false;

            // Scratch text shared by all cases. Most often it holds the two-character hexadecimal
            // rendering of a single byte just before that text is passed to HexStringToAscii. In
            // the acknowledge and system-error cases it holds the text that is written to the log
            // instead. Its value is overwritten before each use, so nothing carries over from one
            // step to the next.
            string strSubString;
            // Zone numbers decoded from the frame are 1-based. Every zone case reads and writes
            // listZone[intZone - 1], so zone 1 maps to the first entry. A decoded 0 gives index
            // -1, and a number past the end of the list is also out of range. Either one throws,
            // and the catch ends the message before any zone field is written.
            int intZone;
            // Partition numbers come from the single byte at message[3] and are 1-based, read back
            // as listPartition[intPartition - 1]. Because only one digit is decoded, the reachable
            // values are 0 to 9. Partition 0 produces index -1 and throws into the catch.
            int intPartition;

            // Table of Cases (ASCII Hex values)
            // 
            //  "500" = 35 30 30 = ACK Command Accepted
            //  "501" = 35 30 31 = Error: Command Error
            //  "502" = 35 30 32 = Error: System Error
            //  "550" = 35 35 30 = Time and Date Broadcast
            //  "560" = 35 36 30 = Ring Detected

            try
            {
                // This guard ensures only the three bytes of the code. Every case that reads
                // message[3] or later depends on the panel sending a long enough frame. Indexing
                // past the end raises IndexOutOfRangeException, which the catch turns into a
                // return of whatever ret holds at that moment. That value is usually the case's
                // own DSCMessage, since ret is assigned first.
                if (message.Length < 3)
                {
                    // The warning is written only at Medium detail or above. At lower detail a
                    // message shorter than three bytes is dropped without any trace, and the
                    // caller receives DSCMessage.Error. The subsystem number is shown as
                    // indexSUBSYSTEM + 1, so the first subsystem appears as 1 in the log.
                    if (LOGdetail >= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Attention, "DSC", "Warning: SUBSYSTEM(" + (indexSUBSYSTEM + 1) + ") Msg Received has a format not recognized: " + ByteArrayToHexString(message)); }
                    // This early return skips both DSC_SetDataUpdate and the blank separator row
                    // in the log grid. Every other non-throwing path reaches those two steps,
                    // including the path for unrecognized messages.
                    return ret;
                }

                // The first code digit selects the family. 0x35 ('5') covers replies and
                // broadcasts, 0x36 ('6') zone and partition events, 0x37 ('7') closings and
                // openings, 0x38 ('8') system troubles, and 0x39 ('9') code, LCD, beep and version
                // messages. Any other first byte matches nothing, so the flag stays false and ret
                // stays Error.
                switch (message[0])
                {
                    #region Error Messages

                    // "5" Error Messages
                    case 0x35:
                        // This is the second digit of a '5' code. Values 0x30, 0x35, 0x36, 0x37
                        // and 0x38 have inner switches. Any other value ends the outer case
                        // without a match, so the message counts as unrecognized.
                        switch (message[1])
                        {
                            // "50" Command
                            case 0x30:
                                // The third digit separates command acknowledge (0x30), command
                                // error (0x31) and system error (0x32). For example, the bytes 35
                                // 30 30 from the table above reach the acknowledge branch.
                                switch (message[2])
                                {
                                    // "500" ACK Command Accepted
                                    case 0x30:
                                        // *********************************************
                                        // Command Ack
                                        bMsg_DSC_Recognized = true;
                                        // The acknowledge is the only message in this method that
                                        // changes the subsystem's ConnectionState. Because of
                                        // that, any code path that stops delivering 500 replies
                                        // will leave the connection state as it is.
                                        ret = DSCMessage.CommandAck;
                                        // The text returned by getMessageCode is used only in the
                                        // two log lines that follow. Neither the decision below
                                        // nor the return value depends on it.
                                        strSubString = getMessageCode(message);

                                        // The acknowledge is logged only when the detail level is
                                        // exactly Medium or exactly High. Most other cases compare
                                        // with <= Medium, which also logs at lower levels. At High
                                        // the raw frame is appended in hex after the code text.
                                        if (LOGdetail == enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Command ({1}) Acknowledge", (indexSUBSYSTEM + 1), strSubString)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Command ({1}) Acknowledge [{2}]", (indexSUBSYSTEM + 1), strSubString, ByteArrayToHexString(message))); }

                                        // An acknowledge marks the subsystem as reachable. The
                                        // state is compared before it is overwritten at the end of
                                        // this case. As a result, the block runs on the first
                                        // acknowledge after any non-Connected state and is skipped
                                        // on later acknowledges while the subsystem stays
                                        // Connected.
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConnectionState != SUBSYSTEMConnectionState.Connected)
                                        {
                                            // This transition is logged at every detail level,
                                            // unlike the per-message logging around it. It records
                                            // the description, the old state and Connected, so a
                                            // reconnection is visible in the log even at the
                                            // lowest detail setting.
                                            OPC_LOG(enumImageLOG.Info, "OPC Server", string.Format("SUBSYSTEM [{0}]: Connection State change from {1} to {2}", OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].strDescription, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConnectionState, SUBSYSTEMConnectionState.Connected));
                                            // Called only on this transition path. It runs before
                                            // the tag refresh, the tree refresh and the status
                                            // request, and before the plain Connected assignment
                                            // at the end of the case.
                                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].setStateSUBSYSTEMToConnectedFirstTime();
                                            // The OPC tags and the tree view are refreshed once
                                            // per transition, not once per acknowledge. Routine
                                            // acknowledges while connected therefore cause no
                                            // refresh work.
                                            OPC_Tags_Update(false);
                                            OPC_TreeView_Update();
                                            // The outgoing status request is logged at every
                                            // detail level, so a reconnection sequence can be
                                            // followed in the log from the state change to the
                                            // request.
                                            OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Command: SUBSYSTEM({0}) Status Request", (indexSUBSYSTEM + 1)));
                                            // A status request is sent from inside this receive
                                            // path, right after the transition. ConnectionState is
                                            // set to Connected only on the following line, so
                                            // during this call the stored state still shows the
                                            // earlier value.
                                            DSC_setCommand(DSCCommandSetCommand.StatusRequest, indexSUBSYSTEM);
                                        }
                                        // Set on every acknowledge, including when the subsystem
                                        // is already Connected. After the first acknowledge, the
                                        // comparison above is false for later ones until something
                                        // else changes the state.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].ConnectionState = SUBSYSTEMConnectionState.Connected;
                                        break;
                                    // "501"
                                    case 0x31:
                                        // *********************************************
                                        // Command Error
                                        bMsg_DSC_Recognized = true;
                                        // A command error reads no bytes after the code, and no
                                        // subsystem state changes. Only the code is logged, plus
                                        // the raw hex at High detail. The caller can tell it apart
                                        // from other replies through the CommandError result.
                                        ret = DSCMessage.CommandError;
                                        // As with the acknowledge, logging here uses exact Medium
                                        // and exact High comparisons. A command error is therefore
                                        // not logged at detail levels below Medium.
                                        if (LOGdetail == enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Attention, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Command Error", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Attention, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Command Error [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "502"
                                    case 0x32:
                                        // *********************************************
                                        // System Error
                                        bMsg_DSC_Recognized = true;
                                        // ret becomes SystemError before the error digits are
                                        // read. If the frame is too short for message[4] or
                                        // message[5], the catch still returns SystemError, and no
                                        // log line or data update happens.
                                        ret = DSCMessage.SystemError;
                                        // The text stays empty when the two error digits match
                                        // none of the pairs below. In that case the log shows
                                        // empty brackets instead of an explanation.
                                        strSubString = string.Empty;
                                        // The error number is read from message[4] and message[5],
                                        // and message[3] is not examined. The digit at message[4]
                                        // picks a group ('1', '2' or '3' as bytes 0x31 to 0x33),
                                        // and message[5] picks the entry inside it. A frame
                                        // shorter than six bytes throws here.
                                        if (message[4] == 0x31)
                                        {
                                            // In group '1', only the pair 0x31 0x37 has a text.
                                            // Any other second digit in this group leaves the text
                                            // empty.
                                            if (message[5] == 0x37)
                                                strSubString = "Keybus Busy - Installer Mode";
                                        }
                                        else if (message[4] == 0x32)
                                        {
                                           // The second digit of group '2' chooses one of six
                                           // texts: 0x31, 0x33, 0x34, 0x36, 0x38 or 0x39. A digit
                                           // without a branch, such as 0x32 or 0x35, leaves the
                                           // text empty.
                                           if (message[5] == 0x31)
                                                strSubString =  "Requested Partition is out of Range";
                                           else if (message[5] == 0x33)
                                                strSubString = "Partition in Not Armed";
                                           else if (message[5] == 0x34)
                                                strSubString = "Partition is Not Ready to Arm";
                                            else if (message[5] == 0x36)
                                                strSubString = "User Code Not Required";
                                            else if (message[5] == 0x38)
                                                strSubString = "Virtual Keypad is Disabled";
                                            else if (message[5] == 0x39)
                                                strSubString = "Not Valid Parameter";
                                        }
                                        else if (message[4] == 0x33)
                                        {
                                            // Group '3' maps only second digits 0x30 to 0x33,
                                            // covering keypad blank mode and the thermostat menu.
                                            // Higher digits in this group leave the text empty.
                                            if (message[5] == 0x30)
                                                strSubString = "Keypad Does Not Come Out of Blank Mode";
                                            else if (message[5] == 0x31)
                                                strSubString = "Is Already in Thermostat menu";
                                            else if (message[5] == 0x32)
                                                strSubString = "Is Not in Thermostat menu";
                                            else if (message[5] == 0x33)
                                                strSubString = "No Response from Thermostate";
                                        }

                                        // Unlike the acknowledge, this uses <= Medium, so the
                                        // short form is written at Medium and every lower level.
                                        // High gets the long form, which puts the raw hex before
                                        // the error text.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Attention, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Error [{1}]", (indexSUBSYSTEM + 1),strSubString)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Attention, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Error [{1}] - {2}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message),strSubString)); }
                                        // No state field or tag is written for a system error.
                                        // Only the result and the log entry reflect it.
                                        break;
                                }
                                // Each inner switch is followed by its own break for the outer
                                // case. An unmatched third digit therefore ends the dispatch
                                // without touching state and leaves the message unrecognized.
                                break;
                            // "55" Time and Date
                            case 0x35:
                                // Only 0x30 ('550') is matched in the '55' group. Any other third
                                // digit is treated as unrecognized.
                                switch (message[2])
                                {
                                    // "550"
                                    case 0x30:
                                        // *********************************************
                                        // Current Time and Date Broadcast: HHMMMDDYY
                                        bMsg_DSC_Recognized = true;
                                        // The time and date payload is not parsed or stored. The
                                        // message is only classified as TimeDateBroadcast and
                                        // logged.
                                        ret = DSCMessage.TimeDateBroadcast;
                                        // Logged at exactly Medium or High, like the acknowledge.
                                        // A panel that broadcasts the time often therefore adds
                                        // nothing to the log below Medium.
                                        if (LOGdetail == enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Time Date Broadcast", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Time Date Broadcast [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                }
                                // The outer break after the inner switch keeps execution from
                                // reaching the '56' case. C# requires it for every case section.
                                break;
                            // "56"
                            case 0x36:
                                // The '56' group covers ring detected, indoor temperature, outdoor
                                // temperature and thermostat set points. All four are classified
                                // and logged without reading any payload and without changing
                                // subsystem state.
                                switch (message[2])
                                {
                                    // "560"
                                    case 0x30:
                                        // *********************************************
                                        // Ring Detected
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.RingDetected;
                                        // A ring is logged at Medium and below as well as at High.
                                        // The only effect is the RingDetected result.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ring Detected", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ring Detected [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "561"
                                    case 0x31:
                                        // *********************************************
                                        // Indoor Temperature Broadcast
                                        bMsg_DSC_Recognized = true;
                                        // Only the message kind is returned. No temperature value
                                        // is decoded from the frame or stored on the subsystem
                                        // entry.
                                        ret = DSCMessage.IndoorTemperatureBroadcast;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Indoor Temperature Broadcast", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Indoor Temperature Broadcast [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "562"
                                    case 0x32:
                                        // *********************************************
                                        // Outdoor Temperature Broadcast
                                        bMsg_DSC_Recognized = true;
                                        // Handled the same way as the indoor broadcast: the result
                                        // and log line differ, but no payload byte is read.
                                        ret = DSCMessage.OutdoorTemperatureBroadcast;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Outdoor Temperature Broadcast", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Outdoor Temperature Broadcast [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "563"
                                    case 0x33:
                                        // *********************************************
                                        // Thermostat Set Points
                                        bMsg_DSC_Recognized = true;
                                        // Set points are not decoded either. The log text calls
                                        // this message Temperature Set Point.
                                        ret = DSCMessage.ThermostatSetPoints;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Temperature Set Point", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Temperature Set Point [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                }
                                break;
                            // "57"
                            case 0x37:
                                // The '57' group has only 0x30, broadcast labels. The label text
                                // in the frame is not read, so nothing but the result reflects it.
                                switch (message[2])
                                {
                                    // "570"
                                    case 0x30:
                                        // *********************************************
                                        // Broadcast Labels
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.BroadcastLabel;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Broadcast Labels", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Broadcast Labels [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                }
                                break;
                            // "58"
                            case 0x38:
                                // The '58' group has only 0x30, the baud rate reply. Other third
                                // digits are unrecognized.
                                switch (message[2])
                                {
                                    // "580"
                                    case 0x30:
                                        // *********************************************
                                        // Baud Rate Set
                                        bMsg_DSC_Recognized = true;
                                        // This reply is classified only. No serial port setting or
                                        // stored rate is changed here.
                                        ret = DSCMessage.BaudRateSet;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Baud Rate Set", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Baud Rate Set [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                }
                                break;
                        }
                        // Ends the '5' family. All of its matched cases either leave state
                        // untouched or, for the acknowledge, change only ConnectionState.
                        break;

                    #endregion

                    // "6" Zone and Partition Status
                    case 0x36:
                        // This is the second digit of a '6' code. 0x30 covers zone events, 0x31
                        // zone restored, 0x32 and 0x33 miscellaneous alarms and troubles, and 0x35
                        // partition status. Second digits 0x34 and 0x36 to 0x39 are not handled.
                        switch (message[1])
                        {
                            #region Zone Status

                            // "60" Zone Status
                            case 0x30:
                                // The '60' group handles third digits 1 to 9: alarm, alarm
                                // restore, tamper, tamper restore, fault, fault restore, bypass,
                                // unbypass and open. A third digit of 0x30 is not handled.
                                switch (message[2])
                                {
                                    // "601" Zone Alarm
                                    case 0x31:
                                        // *********************************************
                                        // Zone Alarm
                                        bMsg_DSC_Recognized = true;
                                        // ret is set before the zone is decoded. If decoding or
                                        // the list lookup throws, the catch returns ZoneAlarm with
                                        // no field written and without DSC_SetDataUpdate.
                                        ret = DSCMessage.ZoneAlarm;

                                        // Both branches below overwrite this value. The reset only
                                        // gives the variable a defined value on entry to the case.
                                        intZone = 0;
                                        // The frame layout depends on the interface module. With
                                        // IT100 the three zone digits sit at message[3], [4] and
                                        // [5]. For any other module one extra digit comes first at
                                        // message[3], and the zone digits move to message[4] to
                                        // message[6].
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            // Each byte goes through the same round trip before
                                            // decoding. Byte 0x30 has decimal text "48",
                                            // Convert.ToInt32 turns that back into 48, and the
                                            // {0:X} format renders it as "30". That two-character
                                            // hex text is what HexStringToAscii receives.
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            // The three converted pieces are joined and parsed as
                                            // a decimal integer. For zone 5 they must read "0",
                                            // "0" and "5", giving "005" and then 5. Any piece that
                                            // is not a digit makes Convert.ToInt32 throw
                                            // FormatException, and the catch absorbs it.
                                            intZone = Convert.ToInt32(strbytes1 + strbytes2 + strbytes3);
                                        }
                                        else
                                        {
                                            // In the non-IT100 layout, the digit right after the
                                            // code is decoded separately from the zone digits.
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes = HexStringToAscii(strSubString);
                                            // This value must parse as a decimal integer. If it
                                            // does not, FormatException ends the message through
                                            // the catch before the zone digits are read.
                                            int HIindex = Convert.ToInt32(strbytes);

                                            // The zone digits start one byte later than in the
                                            // IT100 layout, at message[4] rather than message[3].
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[6].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            // This is the same three-digit join as in the IT100
                                            // branch, written with string.Format instead of
                                            // concatenation. The resulting text is identical.
                                            strSubString = string.Format("{0}{1}{2}", strbytes1, strbytes2, strbytes3);
                                            // This layout needs a frame of at least seven bytes. A
                                            // shorter one throws IndexOutOfRangeException on
                                            // message[6] before this parse runs.
                                            intZone = Convert.ToInt32(strSubString);
                                        }

                                        // The log reads listZone[intZone - 1].Alarm before the
                                        // assignment below, so "change value from" shows the
                                        // previous state. Both log branches index the list. An
                                        // out-of-range zone therefore throws here, before any
                                        // state is written.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Alarm (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm, ZoneAlarmState.Active)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Alarm (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm, ZoneAlarmState.Active, ByteArrayToHexString(message))); }
                                        // The shared zone entry is written first and then read
                                        // back for OPC_TAG_Update, so the value handed over equals
                                        // the stored field. Swapping these two lines would pass
                                        // the old state.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm = ZoneAlarmState.Active;
                                        // indexTAG_Alarm identifies the tag tied to this zone's
                                        // alarm field. The second argument is read back from the
                                        // field that was just set.
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Alarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm);
                                        // Only the Alarm field changes. Tamper, Fault, Open and
                                        // BypassState on the same zone keep their values.
                                        break;
                                    // "602" Zone Alarm Restore
                                    case 0x32:
                                        // *********************************************
                                        // Zone Alarm Restore
                                        bMsg_DSC_Recognized = true;
                                        // Restore mirrors the alarm case, using the same two frame
                                        // layouts and the same decode. Only the written value
                                        // differs: Quiet instead of Active.
                                        ret = DSCMessage.ZoneAlarmRestore;

                                        intZone = 0;
                                        // As in the alarm case, a restore from a non-IT100 module
                                        // needs at least seven bytes, because its zone digits end
                                        // at message[6].
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            intZone = Convert.ToInt32(strbytes1 + strbytes2 + strbytes3);
                                        }
                                        else
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes = HexStringToAscii(strSubString);
                                            // Same separate leading-digit parse as in the alarm
                                            // case. A non-numeric byte here abandons the restore.
                                            int HIindex = Convert.ToInt32(strbytes);

                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[6].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0}{1}{2}", strbytes1, strbytes2, strbytes3);
                                            intZone = Convert.ToInt32(strSubString);
                                        }

                                        // The old Alarm value is read for the log before the
                                        // write. Repeated restores are logged as Quiet to Quiet;
                                        // nothing here skips duplicates.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Alarm Restore (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm, ZoneAlarmState.Quiet)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Alarm Restore(change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm, ZoneAlarmState.Quiet, ByteArrayToHexString(message))); }
                                        // Quiet is written, and the tag is updated on the next
                                        // line, even when the zone was already Quiet. A duplicate
                                        // restore still produces a tag update.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm = ZoneAlarmState.Quiet;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Alarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Alarm);
                                        break;
                                    // "603" Zone Tamper
                                    case 0x33:
                                        // *********************************************
                                        // Zone Tamper
                                        bMsg_DSC_Recognized = true;
                                        // Tamper uses the same two-layout decode as alarm but
                                        // targets the Tamper field and its own tag index.
                                        ret = DSCMessage.ZoneTamper;

                                        intZone = 0;
                                        // The module check is repeated for each of the four zone
                                        // cases that support two layouts: alarm, alarm restore,
                                        // tamper and tamper restore.
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            intZone = Convert.ToInt32(strbytes1 + strbytes2 + strbytes3);
                                        }
                                        else
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes = HexStringToAscii(strSubString);
                                            int HIindex = Convert.ToInt32(strbytes);

                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[6].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0}{1}{2}", strbytes1, strbytes2, strbytes3);
                                            intZone = Convert.ToInt32(strSubString);
                                        }

                                        // The old Tamper value is read for the log before it is
                                        // overwritten, so the log shows the real transition.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Tamper (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper, ZoneTamperState.Active)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Tamper (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper, ZoneTamperState.Active, ByteArrayToHexString(message))); }
                                        // Tamper is tracked separately from Alarm, Fault and Open
                                        // on the same zone entry. Setting it does not clear or
                                        // change any of them.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper = ZoneTamperState.Active;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Tamper, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper);
                                        break;
                                    // "604" Zone Tamper Restore
                                    case 0x34:
                                        // *********************************************
                                        // Zone Tamper Restore
                                        bMsg_DSC_Recognized = true;
                                        // Tamper restore sets Tamper to Quiet through the same
                                        // decode and frame-length rules as the tamper case.
                                        ret = DSCMessage.ZoneTamperRestore;

                                        intZone = 0;
                                        // A non-IT100 tamper restore needs at least seven bytes,
                                        // like the other three two-layout zone cases.
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            intZone = Convert.ToInt32(strbytes1 + strbytes2 + strbytes3);
                                        }
                                        else
                                        {
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                            string strbytes = HexStringToAscii(strSubString);
                                            int HIindex = Convert.ToInt32(strbytes);

                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                            string strbytes1 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                            string strbytes2 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0:X}", Convert.ToInt32(message[6].ToString()));
                                            string strbytes3 = HexStringToAscii(strSubString);
                                            strSubString = string.Format("{0}{1}{2}", strbytes1, strbytes2, strbytes3);
                                            intZone = Convert.ToInt32(strSubString);
                                        }

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Tamper Restore (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper, ZoneTamperState.Quiet)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Tamper Restore(change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper, ZoneTamperState.Quiet, ByteArrayToHexString(message))); }
                                        // Only Tamper goes back to Quiet. An active Alarm or Fault
                                        // on the zone is left as it is.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper = ZoneTamperState.Quiet;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Tamper, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Tamper);
                                        break;
                                    // "605" Zone Fault
                                    case 0x35:
                                        // *********************************************
                                        // Zone Fault
                                        bMsg_DSC_Recognized = true;
                                        // From here on, the zone cases decode message[3], [4] and
                                        // [5] without consulting DataInterfaceModule. Every module
                                        // type is read with the IT100 layout.
                                        ret = DSCMessage.ZoneFault;

                                        // The local names (strbytes11, strbytes22 and so on) must
                                        // differ from other cases. All case sections of one C#
                                        // switch share a single declaration space, so reusing a
                                        // name declared directly in another section of the same
                                        // switch would not compile.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes11 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes22 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes33 = HexStringToAscii(strSubString);
                                        // Three digits allow zone numbers up to 999 in principle.
                                        // The usable range is bounded by the length of listZone,
                                        // because the lookup below throws for anything beyond it.
                                        intZone = Convert.ToInt32(strbytes11 + strbytes22 + strbytes33);

                                        // The previous Fault value is read for the log before the
                                        // write. An out-of-range zone throws here and leaves state
                                        // untouched.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Fault (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault, ZoneFaultState.Active)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Fault (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault, ZoneFaultState.Active, ByteArrayToHexString(message))); }
                                        // Fault is its own field and tag, independent of Open. A
                                        // zone can show Fault active while Open is Quiet, and the
                                        // other way round.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault = ZoneFaultState.Active;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Fault, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault);
                                        break;
                                    // "606" Zone Fault Restore
                                    case 0x36:
                                        // *********************************************
                                        // Zone Fault Restore
                                        bMsg_DSC_Recognized = true;
                                        // Fault restore uses the same single IT100-style layout
                                        // and sets Fault back to Quiet.
                                        ret = DSCMessage.ZoneFaultRestore;

                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes333 = HexStringToAscii(strSubString);
                                        // Same join-and-parse as the fault case. The resulting
                                        // zone number must be at least 1.
                                        intZone = Convert.ToInt32(strbytes111 + strbytes222 + strbytes333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Fault Restore (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault, ZoneFaultState.Quiet)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Fault Restore (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault, ZoneFaultState.Quiet, ByteArrayToHexString(message))); }
                                        // Quiet is written, and the tag is updated next, whatever
                                        // the previous Fault value was.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault = ZoneFaultState.Quiet;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Fault, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Fault);
                                        break;
                                    // "607" Zone Bypass
                                    case 0x37:
                                        // *********************************************
                                        // Zone Bypass
                                        bMsg_DSC_Recognized = true;
                                        // Bypass does not assign ret, so the caller receives Error
                                        // even though the zone's BypassState is updated below.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes1111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes2222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes3333 = HexStringToAscii(strSubString);
                                        // The zone number comes from message[3] to message[5] as
                                        // in the other single-layout cases, so a frame of at least
                                        // six bytes is needed.
                                        intZone = Convert.ToInt32(strbytes1111 + strbytes2222 + strbytes3333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Bypass (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState, ZoneBypassState.Bypassed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Bypass (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState, ZoneBypassState.Bypassed, ByteArrayToHexString(message))); }
                                        // BypassState is a separate field from Alarm, Fault and
                                        // Open, and bypassing does not change them.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState = ZoneBypassState.Bypassed;
                                        // The bypass tag is updated with the value just stored,
                                        // through its own index indexTAG_BypassState.
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_BypassState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState);
                                        break;
                                    // "608" Zone UnBypass
                                    case 0x38:
                                        // *********************************************
                                        // Zone UnBypass
                                        bMsg_DSC_Recognized = true;
                                        // Unbypass mirrors bypass. It also leaves ret at Error and
                                        // writes Unbypassed to the same BypassState field.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes11111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes22222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes33333 = HexStringToAscii(strSubString);
                                        intZone = Convert.ToInt32(strbytes11111 + strbytes22222 + strbytes33333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone UnBypass (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState, ZoneBypassState.Unbypassed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone UnBypass (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState, ZoneBypassState.Unbypassed, ByteArrayToHexString(message))); }
                                        // Unbypassed is written even when the zone was not
                                        // bypassed before. The log still shows the previous value.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState = ZoneBypassState.Unbypassed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_BypassState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BypassState);
                                        break;
                                    // "609" Zone Open
                                    case 0x39:
                                        // *********************************************
                                        // Zone Open
                                        bMsg_DSC_Recognized = true;
                                        // Zone open sets the Open field to Active. The matching
                                        // close arrives as code 610 in the '61' group, which
                                        // writes Quiet to the same Open field.
                                        ret = DSCMessage.ZoneOpen;

                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytesXX = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytesYY = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytesZZ = HexStringToAscii(strSubString);
                                        // Same three-digit decode. For example, ASCII bytes 0x30
                                        // 0x31 0x32 would need to convert to "0", "1" and "2" to
                                        // give zone 12.
                                        intZone = Convert.ToInt32(strbytesXX + strbytesYY + strbytesZZ);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Open (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open, ZoneOpenState.Active)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Open (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open, ZoneOpenState.Active, ByteArrayToHexString(message))); }
                                        // Open is written before its tag update so the two stay
                                        // equal. Alarm, Fault and Tamper on the zone are
                                        // untouched.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open = ZoneOpenState.Active;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Open, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open);
                                        break;
                                }
                                // An unhandled third digit in the '60' group, such as 0x30, ends
                                // here with no state change.
                                break;
                            // "61" Zone Restored
                            case 0x31:
                                // The '61' group has only 610, zone restored, which is the
                                // counterpart of 609.
                                switch (message[2])
                                {
                                    // "610" Zone Restored
                                    case 0x30:
                                        // *********************************************
                                        // Zone Restored
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.ZoneRestored;

                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytesAA = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytesBB = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytesCC = HexStringToAscii(strSubString);
                                        // The zone is decoded with the IT100 layout, whatever
                                        // DataInterfaceModule says.
                                        intZone = Convert.ToInt32(strbytesAA + strbytesBB + strbytesCC);

                                        // The log shows the Open field's previous value, since
                                        // "restored" here means Open going back to Quiet.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Restored (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open, ZoneOpenState.Quiet)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Zone Restored (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open, ZoneOpenState.Quiet, ByteArrayToHexString(message))); }
                                        // This clears the Open field that 609 sets. Alarm, Tamper
                                        // and Fault keep their own values.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open = ZoneOpenState.Quiet;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_Open, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].Open);
                                        break;
                                }
                                break;
                            // "62" Miscellaneous Alarms
                            case 0x32:
                                // The '62' group starts with duress and the fire, auxiliary and
                                // panic keys. These are subsystem-wide and read no bytes after the
                                // code. Door forced and door open too long follow, and each
                                // carries a zone number.
                                switch (message[2])
                                {
                                    // "620" Duress Alarm
                                    case 0x30:
                                        // *********************************************
                                        // Duress Alarm
                                        bMsg_DSC_Recognized = true;
                                        // Duress is the only key alarm in this group that assigns
                                        // ret. No case here sets DuressAlarm back to another
                                        // value.
                                        ret = DSCMessage.DuressAlarm;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Duress Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm, SUBSYSTEMDuressAlarm.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Duress Alarm  (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm, SUBSYSTEMDuressAlarm.Alarm, ByteArrayToHexString(message))); }
                                        // The subsystem-wide field is written before its tag
                                        // update, so the tag receives Alarm.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm = SUBSYSTEMDuressAlarm.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_DuressAlarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DuressAlarm);
                                        break;
                                    // "621" Fire Key Alarm
                                    case 0x31:
                                        // *********************************************
                                        // Fire Key Alarm
                                        bMsg_DSC_Recognized = true;
                                        // Fire key state is a single field per subsystem, not per
                                        // zone or partition. This case leaves ret at Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey, SUBSYSTEMFireKey.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm  (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey, SUBSYSTEMFireKey.Alarm, ByteArrayToHexString(message))); }
                                        // Alarm replaces whatever FireKey held. The restoral case
                                        // 622 sets it back to Normal.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey = SUBSYSTEMFireKey.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey);
                                        break;
                                    // "622" Fire Key Alarm Restoral
                                    case 0x32:
                                        // *********************************************
                                        // Fire Key Alarm Restoral
                                        bMsg_DSC_Recognized = true;
                                        // Fire key restoral writes Normal to the same field and
                                        // also leaves ret at Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey, SUBSYSTEMFireKey.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey, SUBSYSTEMFireKey.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey = SUBSYSTEMFireKey.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireKey);
                                        break;
                                    // "623" Auxiliary Alarm
                                    case 0x33:
                                        // *********************************************
                                        // Auxiliary Alarm
                                        bMsg_DSC_Recognized = true;
                                        // The auxiliary key alarm sets the subsystem-wide
                                        // AuxiliaryKey field without reading any payload, and
                                        // leaves ret at Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Auxiliary Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey, SUBSYSTEMAuxiliaryKey.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Auxiliary Alarm  (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey, SUBSYSTEMAuxiliaryKey.Alarm, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey);
                                        break;
                                    // "624" Auxiliary Alarm Restoral
                                    case 0x34:
                                        // *********************************************
                                        // Auxiliary Alarm Restoral
                                        bMsg_DSC_Recognized = true;
                                        // Auxiliary restoral returns AuxiliaryKey to Normal. Like
                                        // the alarm, it does not set ret.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey, SUBSYSTEMAuxiliaryKey.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Key Alarm Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey, SUBSYSTEMAuxiliaryKey.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryKey);
                                        break;
                                    // "625" Panic Alarm
                                    case 0x35:
                                        // *********************************************
                                        // Panic Alarm
                                        bMsg_DSC_Recognized = true;
                                        // The panic alarm sets the subsystem-wide PanicKey field
                                        // to Alarm. The case reads no bytes beyond the code and
                                        // leaves ret at Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Panic Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey, SUBSYSTEMPanicKey.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Panic Alarm  (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey, SUBSYSTEMPanicKey.Alarm, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey = SUBSYSTEMPanicKey.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanicKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey);
                                        break;
                                    // "626" Panic Key Alarm Restoral
                                    case 0x36:
                                        // *********************************************
                                        // Panic Key Alarm Restoral
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panic Key Alarm Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey, SUBSYSTEMPanicKey.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panic Key Alarm Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey, SUBSYSTEMPanicKey.Normal, ByteArrayToHexString(message))); }
                                        // Panic restoral writes Normal to PanicKey even if it was
                                        // already Normal, and the tag is updated again.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey = SUBSYSTEMPanicKey.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanicKey, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanicKey);
                                        break;
                                    // "627" Zone Door Forced
                                    case 0x37:
                                        // *********************************************
                                        // Zone Door Forced
                                        bMsg_DSC_Recognized = true;
                                        // Door forced carries a three-digit zone at message[3] to
                                        // message[5], read with the IT100 layout. ret stays Error.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes1111111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes2222222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes3333333 = HexStringToAscii(strSubString);
                                        intZone = Convert.ToInt32(strbytes1111111 + strbytes2222222 + strbytes3333333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Forced Alarm (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState, ZoneDoorForcedState.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Forced Alarm (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState, ZoneDoorForcedState.Alarm, ByteArrayToHexString(message))); }
                                        // DoorForcedState is a per-zone field separate from Alarm
                                        // and Open, so forcing a door does not mark the zone open.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState = ZoneDoorForcedState.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_DoorForcedState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState);
                                        break;
                                    // "628" Zone Door Forced Restore
                                    case 0x38:
                                        // *********************************************
                                        // Zone Door Forced Restore
                                        bMsg_DSC_Recognized = true;
                                        // Door forced restore uses the same decode and frame
                                        // length as 627 and returns the field to Normal.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes11111111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes22222222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes33333333 = HexStringToAscii(strSubString);
                                        intZone = Convert.ToInt32(strbytes11111111 + strbytes22222222 + strbytes33333333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Forced Alarm Restore (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState, ZoneDoorForcedState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Forced Alarm Restore (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState, ZoneDoorForcedState.Normal, ByteArrayToHexString(message))); }
                                        // The state is written before the tag update, following
                                        // the same order as every other per-zone update here.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState = ZoneDoorForcedState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_DoorForcedState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorForcedState);
                                        break;
                                    // "629" Zone Door Open Too Long Alarm
                                    case 0x39:
                                        // *********************************************
                                        // Zone Door Open Too Long Alarm
                                        bMsg_DSC_Recognized = true;
                                        // Door open too long carries a zone number like door
                                        // forced. Its restoral arrives as 630 in the next group.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes111111111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes222222222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes333333333 = HexStringToAscii(strSubString);
                                        intZone = Convert.ToInt32(strbytes111111111 + strbytes222222222 + strbytes333333333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Open Too Long Alarm (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState, ZoneDoorOpenTooLongState.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Open Too Long Alarm (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState, ZoneDoorOpenTooLongState.Alarm, ByteArrayToHexString(message))); }
                                        // DoorOpenTooLongState is a separate per-zone field.
                                        // Setting Alarm does not affect DoorForcedState or Open.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState = ZoneDoorOpenTooLongState.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_DoorOpenTooLongState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState);
                                        break;
                                }
                                // This break ends the '62' group. An unhandled third digit there
                                // leaves the message unrecognized.
                                break;
                            // "63" Miscellaneous Alarms
                            case 0x33:
                                // The '63' group holds door open too long restoral, then 631 and
                                // 632, whose meaning depends on the interface module, then the
                                // waterflow and 2-wire smoke alarms and troubles.
                                switch (message[2])
                                {
                                    // "630" Door Open Too Long Restoral
                                    case 0x30:
                                        // *********************************************
                                        // Zone Door Open Too Long Restoral
                                        bMsg_DSC_Recognized = true;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes1111111111 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes2222222222 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes3333333333 = HexStringToAscii(strSubString);
                                        // The zone digits are read from message[3] onward, like
                                        // code 629, so the restoral clears the zone that 629 set.
                                        intZone = Convert.ToInt32(strbytes1111111111 + strbytes2222222222 + strbytes3333333333);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Open Too Long Alarm Restore (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState, ZoneDoorOpenTooLongState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Door Open Too Long Alarm Restore (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState, ZoneDoorOpenTooLongState.Normal, ByteArrayToHexString(message))); }
                                        // This returns the per-zone DoorOpenTooLongState to Normal
                                        // and updates its tag with that value.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState = ZoneDoorOpenTooLongState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_DoorOpenTooLongState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].DoorOpenTooLongState);
                                        break;
                                    // "631" 2-Wire Smoke Alarm
                                    case 0x31:
                                        // Code 631 means a 2-wire smoke alarm for IT100 and an
                                        // auxiliary input alarm for any other module. Only the
                                        // non-IT100 reading assigns ret. An IT100 subsystem
                                        // therefore gets Error back for this message.
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            // *********************************************
                                            // 2-Wire Smoke Alarm
                                            bMsg_DSC_Recognized = true;
                                            if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState, SUBSYSTEM2WireSmokeAlarmState.Alarm)); }
                                            else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Alarm (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState, SUBSYSTEM2WireSmokeAlarmState.Alarm, ByteArrayToHexString(message))); }
                                            // For IT100, the subsystem-wide WireSmokeAlarmState is
                                            // set. AuxiliaryInputAlarm is not touched on this
                                            // path.
                                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Alarm;
                                            OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeAlarmState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState);
                                        }
                                        else
                                        {
                                            // *********************************************
                                            // Auxiliary Input Alarm
                                            bMsg_DSC_Recognized = true;
                                            // For other modules, ret becomes AuxInputAlarm and the
                                            // AuxiliaryInputAlarm field is set instead of the
                                            // smoke field.
                                            ret = DSCMessage.AuxInputAlarm;
                                            if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Auxiliary Input Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm, SUBSYSTEMAuxiliaryInputAlarm.Alarm)); }
                                            else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Auxiliary Input Alarm (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm, SUBSYSTEMAuxiliaryInputAlarm.Alarm, ByteArrayToHexString(message))); }
                                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Alarm;
                                            OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryInputAlarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm);
                                        }
                                        break;
                                    // "632" 2-Wire Smoke Restoral
                                    case 0x32:
                                        // Code 632 splits the same way as 631: a smoke restore for
                                        // IT100, an auxiliary input restore otherwise.
                                        if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].DataInterfaceModule == SUBSYSTEMDataInterfaceModule.IT100)
                                        {
                                            // *********************************************
                                            // 2-Wire Smoke Alarm Restore
                                            bMsg_DSC_Recognized = true;
                                            if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Alarm Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState, SUBSYSTEM2WireSmokeAlarmState.Normal)); }
                                            else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Alarm Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState, SUBSYSTEM2WireSmokeAlarmState.Normal, ByteArrayToHexString(message))); }
                                            // Only the IT100 smoke field returns to Normal here.
                                            // Auxiliary input state is left alone.
                                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Normal;
                                            OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeAlarmState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeAlarmState);
                                        }
                                        else
                                        {
                                            // *********************************************
                                            // Auxiliary Input Alarm Restored
                                            bMsg_DSC_Recognized = true;
                                            // On the non-IT100 path, ret becomes
                                            // AuxInputAlarmRestored before the field is reset.
                                            ret = DSCMessage.AuxInputAlarmRestored;
                                            if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Auxiliary Input Alarm Restored (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm, SUBSYSTEMAuxiliaryInputAlarm.Normal)); }
                                            else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Auxiliary Input Alarm Restored (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm, SUBSYSTEMAuxiliaryInputAlarm.Normal, ByteArrayToHexString(message))); }
                                            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Normal;
                                            OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_AuxiliaryInputAlarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].AuxiliaryInputAlarm);
                                        }
                                        break;
                                    // "633" Waterflow Alarm
                                    case 0x33:
                                        // *********************************************
                                        // Waterflow Alarm
                                        bMsg_DSC_Recognized = true;
                                        // A waterflow alarm sets a subsystem-wide field and reads
                                        // no zone. ret stays Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm, SUBSYSTEMWaterflowAlarm.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Alarm (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm, SUBSYSTEMWaterflowAlarm.Alarm, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowAlarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm);
                                        break;
                                    // "634" Waterflow Alarm Restore
                                    case 0x34:
                                        // *********************************************
                                        // Waterflow Alarm Restore
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Alarm Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm, SUBSYSTEMWaterflowAlarm.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Alarm Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm, SUBSYSTEMWaterflowAlarm.Normal, ByteArrayToHexString(message))); }
                                        // The waterflow restore writes Normal to the same field
                                        // that 633 sets to Alarm.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowAlarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowAlarm);
                                        break;
                                    // "635" 2-Wire Smoke Trouble
                                    case 0x35:
                                        // *********************************************
                                        // 2-Wire Smoke Trouble
                                        bMsg_DSC_Recognized = true;
                                        // 2-wire smoke trouble uses a field separate from
                                        // WireSmokeAlarmState, so a trouble does not register as a
                                        // smoke alarm.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState, SUBSYSTEM2WireSmokeTroubleState.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState, SUBSYSTEM2WireSmokeTroubleState.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeTroubleState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState);
                                        break;
                                    // "636" 2-Wire Smoke Trouble Restore
                                    case 0x36:
                                        // *********************************************
                                        // 2-Wire Smoke Trouble Restore
                                        bMsg_DSC_Recognized = true;
                                        // The trouble restore clears only WireSmokeTroubleState. A
                                        // smoke alarm set by 631 stays in place.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState, SUBSYSTEM2WireSmokeTroubleState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) 2-Wire Smoke Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState, SUBSYSTEM2WireSmokeTroubleState.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WireSmokeTroubleState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WireSmokeTroubleState);
                                        break;
                                    // "637" Waterflow Trouble 
                                    case 0x37:
                                        // *********************************************
                                        // Waterflow Trouble
                                        bMsg_DSC_Recognized = true;
                                        // Waterflow trouble and waterflow alarm are separate
                                        // fields with separate tags.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble, SUBSYSTEMWaterflowTrouble.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble, SUBSYSTEMWaterflowTrouble.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowTrouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble);
                                        break;
                                    // "638" Waterflow Trouble Restore
                                    case 0x38:
                                        // *********************************************
                                        // Waterflow Trouble Restore
                                        bMsg_DSC_Recognized = true;
                                        // This restores WaterflowTrouble only. WaterflowAlarm is
                                        // independent.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble, SUBSYSTEMWaterflowTrouble.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Waterflow Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble, SUBSYSTEMWaterflowTrouble.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WaterflowTrouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WaterflowTrouble);
                                        break;
                                }
                                // Ends the '63' group. Its matched cases either assign ret or
                                // leave it at Error, as noted on each case.
                                break;

                            #endregion

                            #region Partition Status

                            // "65" Partition Status
                            case 0x35:
                                // The '65' group covers partition ready (0), not ready (1), armed
                                // (2), ready to force arm (3), in alarm (4), disarmed (5), exit
                                // delay (6) and entry delay (7). The partition number is one ASCII
                                // digit at message[3].
                                switch (message[2])
                                {
                                    // "650" Partition Ready
                                    case 0x30:
                                        // *********************************************
                                        // Partition Ready
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.PartitionReady;
                                        // This is a single-byte decode. Partition '1' arrives as
                                        // byte 0x31, which formats to the hex text "31" before
                                        // going to HexStringToAscii. The converted text must parse
                                        // as decimal.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        // One digit limits the partition number to 0 to 9. A value
                                        // of 0 makes the index -1 and throws into the catch, which
                                        // returns PartitionReady with no update.
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        // The previous ready value is read for the log before the
                                        // write. A partition number past the end of listPartition
                                        // throws here.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Ready (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.Ready)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Ready (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.Ready, ByteArrayToHexString(message))); }
                                        // Ready and NoReady share the ready field. The arm, alarm
                                        // and trouble fields on the same partition entry are
                                        // separate.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready = PartitionReadyState.Ready;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_ready, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready);
                                        break;
                                    // "651" Partition Not Ready
                                    case 0x31:
                                        // *********************************************
                                        // Partition Not Ready
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.PartitionNotReady;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        // Same one-digit partition decode as 650, so a frame of at
                                        // least four bytes is needed.
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Not Ready (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.NoReady)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Not Ready (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.NoReady, ByteArrayToHexString(message))); }
                                        // NoReady overwrites ready. The partition's arm state is
                                        // not changed by this message.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready = PartitionReadyState.NoReady;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_ready, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready);
                                        break;
                                    // "652" Partition Armed
                                    case 0x32:
                                        // *********************************************
                                        // Partition Armed
                                        bMsg_DSC_Recognized = true;
                                        // Armed here sets the arm field. The closings 700 and 701
                                        // write the same value to the same field.
                                        ret = DSCMessage.PartitionArmed;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Armed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Armed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed, ByteArrayToHexString(message))); }
                                        // The arm field is written before its tag update, and
                                        // ready is left as it was.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Armed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                    // "653" Partition Ready to Force Arm
                                    case 0x33:
                                        // *********************************************
                                        // Partition in Ready To Force Arm
                                        bMsg_DSC_Recognized = true;
                                        // Ready to force arm is stored as plain Ready in the ready
                                        // field, so a tag reader cannot tell it apart from 650.
                                        // Only the returned DSCMessage differs.
                                        ret = DSCMessage.PartitionInReadyToForceArm;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition in Ready to Force Arm (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.Ready)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition in Ready to Force Arm (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready, PartitionReadyState.Ready, ByteArrayToHexString(message))); }
                                        // Writes the same Ready value as 650 to the same field and
                                        // tag.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready = PartitionReadyState.Ready;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_ready, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].ready);
                                        break;
                                    // "654" Partition in Alarm
                                    case 0x34:
                                        // *********************************************
                                        // Partition in Alarm
                                        bMsg_DSC_Recognized = true;
                                        // Partition alarm sets the alarm field. No case in this
                                        // method sets that field back to any other value.
                                        ret = DSCMessage.PartitionInAlarm;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition in Alarm (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].alarm, PartitionAlarmState.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition in Alarm (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].alarm, PartitionAlarmState.Alarm, ByteArrayToHexString(message))); }
                                        // After 654 the partition's alarm field stays Alarm as far
                                        // as this method is concerned. Disarming through 655 or
                                        // 750 changes arm only.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].alarm = PartitionAlarmState.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_alarm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].alarm);
                                        break;
                                    // "655" Partition Disarmed
                                    case 0x35:
                                        // *********************************************
                                        // Partition in Disarmed
                                        bMsg_DSC_Recognized = true;
                                        // Disarmed overwrites arm only. The ready, alarm and
                                        // trouble fields keep their values.
                                        ret = DSCMessage.PartitionDisarmed;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Disarmed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition Disarmed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed, ByteArrayToHexString(message))); }
                                        // The arm field is written before its tag update, so the
                                        // tag receives Disarmed.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Disarmed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                    // "656" Exit Delay in Progress
                                    case 0x36:
                                        // Exit delay decodes the partition number only for the
                                        // log. No field or tag changes.
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.ExitDelayInProgress;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        // The partition number is logged but not range-checked.
                                        // The log calls do not index listPartition, so an
                                        // out-of-range digit is still logged.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Exit Delay in Progress ", (indexSUBSYSTEM + 1), intPartition)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Exit Delay in Progress [{2}]", (indexSUBSYSTEM + 1), intPartition, ByteArrayToHexString(message))); }
                                        break;
                                    // "657" Entry Delay in Progress
                                    case 0x37:
                                        // Entry delay is handled like exit delay: the partition is
                                        // decoded for logging and nothing is stored.
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.EntryDelayInProgress;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Entry Delay in Progress ", (indexSUBSYSTEM + 1), intPartition)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Entry Delay in Progress [{2}]", (indexSUBSYSTEM + 1), intPartition, ByteArrayToHexString(message))); }
                                        break;
                                }
                                // Ends the partition status group. Third digits 0x38 and 0x39 in
                                // '65' are unrecognized.
                                break;

                            #endregion
                        }
                        // Ends the '6' family. Zone and partition updates above all depend on the
                        // frame holding the needed digits.
                        break;

                    #region Partition Status

                    // "7" Partition Status (Part 2)
                    case 0x37:
                        // The '7' family covers closings ('70') and openings ('75'). Each is a
                        // partition event with the partition digit at message[3].
                        switch (message[1])
                        {
                            // "70"
                            case 0x30:
                                switch (message[2])
                                {
                                    // "700" UserClosing
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        // User closing and special closing (701) both write Armed.
                                        // Only the returned DSCMessage tells them apart.
                                        ret = DSCMessage.UserClosing;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        // Although the message is a closing, the log text
                                        // describes it as the partition being armed, showing the
                                        // old and new arm value.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been armed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been armed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed, ByteArrayToHexString(message))); }
                                        // This writes the same arm field as 652, so the armed tag
                                        // does not show which of the three codes armed the
                                        // partition.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Armed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                    // "701" Special Closing
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        // Special closing reads the partition digit the same way
                                        // as 700 and needs at least four bytes.
                                        ret = DSCMessage.SpecialClosing;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been armed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been armed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Armed, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Armed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                }
                                break;
                            // "75"
                            case 0x35:
                                // The '75' group has user opening (0) and special opening (1).
                                // Other third digits are unrecognized.
                                switch (message[2])
                                {
                                    // "750" User Opening
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        // Openings write Disarmed to the same arm field that 655
                                        // uses.
                                        ret = DSCMessage.UserOpening;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been disarmed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been disarmed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed, ByteArrayToHexString(message))); }
                                        // The disarm is written before the tag update. Partition
                                        // alarm and trouble are left as they are.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Disarmed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                    // "751" Special Opening
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        // Special opening differs from user opening only in the
                                        // returned DSCMessage.
                                        ret = DSCMessage.SpecialOpening;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been disarmed (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Partition has been disarmed (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm, PartitionArmState.Disarmed, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm = PartitionArmState.Disarmed;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_arm, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].arm);
                                        break;
                                }
                                break;
                        }
                        // Ends the '7' family. Second digits other than 0x30 and 0x35 are
                        // unrecognized.
                        break;

                    #endregion

                    #region System Status

                    // "8" System Status
                    case 0x38:
                        // The '8' family carries system troubles and their restores. Most write
                        // one subsystem-wide field. Codes 821 and 822 take a zone number, and 840
                        // and 841 take a partition number.
                        switch (message[1])
                        {
                            // "80"
                            case 0x30:
                                // The '80' group pairs each trouble with its restore: panel
                                // battery (0/1), AC (2/3), aux (4/5), bell (6/7) and combus (8/9).
                                switch (message[2])
                                {
                                    // "800"
                                    case 0x30:
                                        // *********************************************
                                        // PannelBattery Trouble
                                        bMsg_DSC_Recognized = true;
                                        // Panel battery trouble assigns ret and sets the
                                        // subsystem-wide battery field to Trouble.
                                        ret = DSCMessage.PanelBatteryTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Battery Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState, SUBSYSTEMPanelBattery.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Battery Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState, SUBSYSTEMPanelBattery.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState = SUBSYSTEMPanelBattery.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState);
                                        break;
                                    // "801"
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        // The restore writes Normal to the same field and returns
                                        // PanelBatteryTroubleRestore.
                                        ret = DSCMessage.PanelBatteryTroubleRestore;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Battery Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState, SUBSYSTEMPanelBattery.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Battery Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState, SUBSYSTEMPanelBattery.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState = SUBSYSTEMPanelBattery.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelBatteryState);
                                        break;
                                    // "802"
                                    case 0x32:
                                        bMsg_DSC_Recognized = true;
                                        // AC trouble and its restore (803) share one field and
                                        // both assign ret.
                                        ret = DSCMessage.PanelACTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel AC Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState, SUBSYSTEMPanelAC.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel AC Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState, SUBSYSTEMPanelAC.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState = SUBSYSTEMPanelAC.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelACState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState);
                                        break;
                                    // "803"
                                    case 0x33:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.PanelACRestore;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel AC Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState, SUBSYSTEMPanelAC.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel AC Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState, SUBSYSTEMPanelAC.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState = SUBSYSTEMPanelAC.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PannelACState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PannelACState);
                                        break;
                                    // "804"
                                    case 0x34:
                                        // Panel aux trouble and its restore 805 do not assign ret
                                        // and so return Error, but they still update PanelAux.
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Aux Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux, SUBSYSTEMPanelAux.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Aux Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux, SUBSYSTEMPanelAux.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux = SUBSYSTEMPanelAux.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanelAux, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux);
                                        break;
                                    // "805"
                                    case 0x35:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Aux Trouble Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux, SUBSYSTEMPanelAux.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Panel Aux Trouble Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux, SUBSYSTEMPanelAux.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux = SUBSYSTEMPanelAux.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_PanelAux, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].PanelAux);
                                        break;
                                    // "806"
                                    case 0x36:
                                        bMsg_DSC_Recognized = true;
                                        // Bell trouble and restore both assign ret and share the
                                        // SystemBellState field.
                                        ret = DSCMessage.SystemBellTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Bell Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState, SUBSYSTEMSystemBell.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Bell Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState, SUBSYSTEMSystemBell.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState = SUBSYSTEMSystemBell.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_SystemBellState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState);
                                        break;
                                    // "807"
                                    case 0x37:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.SystemBellTroubleRestoral;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Bell Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState, SUBSYSTEMSystemBell.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) System Bell Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState, SUBSYSTEMSystemBell.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState = SUBSYSTEMSystemBell.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_SystemBellState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SystemBellState);
                                        break;
                                    // "808"
                                    case 0x38:
                                        // Combus trouble and restore (809) update CombusState and
                                        // leave ret at Error.
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Combus Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState, SUBSYSTEMCombusState.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Combus Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState, SUBSYSTEMCombusState.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState = SUBSYSTEMCombusState.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_CombusState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState);
                                        break;
                                    // "809"
                                    case 0x39:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Combus Trouble Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState, SUBSYSTEMCombusState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Combus Trouble Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState, SUBSYSTEMCombusState.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState = SUBSYSTEMCombusState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_CombusState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].CombusState);
                                        break;
                                }
                                // Ends the '80' group. All ten third digits 0 to 9 are handled
                                // there.
                                break;
                            // "81"
                            case 0x31:
                                switch (message[2])
                                {
                                    // "810"
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.TLMLine1Trouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 1 Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State, SUBSYSTEMTLMLine.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 1 Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State, SUBSYSTEMTLMLine.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State = SUBSYSTEMTLMLine.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine1State, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State);
                                        break;
                                    // "811"
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.TLMLine1TroubleRestored;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 1 Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State, SUBSYSTEMTLMLine.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 1 Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State, SUBSYSTEMTLMLine.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State = SUBSYSTEMTLMLine.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine1State, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine1State);
                                        break;
                                    // "812"
                                    case 0x32:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.TLMLine2Trouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 2 Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State, SUBSYSTEMTLMLine.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 2 Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State, SUBSYSTEMTLMLine.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State = SUBSYSTEMTLMLine.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine2State, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State);
                                        break;
                                    // "813"
                                    case 0x33:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.TLMLine2TroubleRestored;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 2 Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State, SUBSYSTEMTLMLine.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) TLM Line 2 Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State, SUBSYSTEMTLMLine.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State = SUBSYSTEMTLMLine.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_TLMLine2State, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].TLMLine2State);
                                        break;
                                    // "817"
                                    case 0x37:
                                        // Ground fault updates the Ground field and leaves ret at
                                        // Error, as does its restoral 818.
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ground Fault (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground, SUBSYSTEMGround.Fault)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ground Fault (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground, SUBSYSTEMGround.Fault, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground = SUBSYSTEMGround.Fault;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_Ground, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground);
                                        break;
                                    // "818"
                                    case 0x38:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ground Fault Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground, SUBSYSTEMGround.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Ground Fault Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground, SUBSYSTEMGround.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground = SUBSYSTEMGround.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_Ground, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].Ground);
                                        break;
                                    // "819"
                                    case 0x39:
                                        bMsg_DSC_Recognized = true;
                                        // General system trouble is set here and cleared by 820 in
                                        // the next group. Neither case assigns ret.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble, SUBSYSTEMGeneralSystemTrouble.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Troublel (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble, SUBSYSTEMGeneralSystemTrouble.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTrouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble);
                                        break;
                                }
                                break;
                            // "82"
                            case 0x32:
                                // The '82' group holds general system trouble restore, zone low
                                // battery and its restore, device communication, wireless key and
                                // handheld keypad low battery, and general system tamper.
                                switch (message[2])
                                {
                                    // "820"
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Trouble Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble, SUBSYSTEMGeneralSystemTrouble.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Troublel Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble, SUBSYSTEMGeneralSystemTrouble.Normal, ByteArrayToHexString(message))); }
                                        // This writes Normal to the field that 819 sets to
                                        // Trouble.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTrouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTrouble);
                                        break;
                                    // "821" Zone Low Battery
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        // Zone low battery assigns ret before decoding the zone,
                                        // so a bad zone number still returns
                                        // GeneralDeviceLowBattery through the catch.
                                        ret = DSCMessage.GeneralDeviceLowBattery;

                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes12 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes22 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes32 = HexStringToAscii(strSubString);
                                        // The zone comes from message[3] to message[5] with the
                                        // IT100 layout, whatever the module type.
                                        intZone = Convert.ToInt32(strbytes12 + strbytes22 + strbytes32);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Low Battery (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState, ZoneBatteryState.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Low Battery (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState, ZoneBatteryState.Alarm, ByteArrayToHexString(message))); }
                                        // BatteryState is per zone, unlike the subsystem-wide
                                        // wireless key and handheld keypad battery fields further
                                        // down.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState = ZoneBatteryState.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_BatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState);
                                        break;
                                    // "822" Zone Low Battery Restore
                                    case 0x32:
                                        bMsg_DSC_Recognized = true;
                                        // The restore decodes the zone the same way and returns
                                        // BatteryState to Normal for that zone only.
                                        ret = DSCMessage.GeneralDeviceLowBatteryRestore;

                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes13 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes23 = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes33 = HexStringToAscii(strSubString);
                                        intZone = Convert.ToInt32(strbytes13 + strbytes23 + strbytes33);

                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Low Battery Resotre (change value from {2} to {3})", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState, ZoneBatteryState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Zone({1}) Low Battery Resotre (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intZone, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState, ZoneBatteryState.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState = ZoneBatteryState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].indexTAG_BatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[intZone - 1].BatteryState);
                                        break;
                                    // "823" General Device Communication Fault
                                    case 0x33:
                                        // *********************************************
                                        // General Device Communication Fault
                                        bMsg_DSC_Recognized = true;
                                        // Device communication fault sets a subsystem-wide field
                                        // without reading any device number, and leaves ret at
                                        // Error.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General Module Com Fault (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom, SUBSYSTEMGeneralModuleCom.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General Module Com Fault (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom, SUBSYSTEMGeneralModuleCom.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralModuleCom, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom);
                                        break;
                                    // "824" General Device Communication Restore
                                    case 0x34:
                                        // *********************************************
                                        // General Device Communication Restore
                                        bMsg_DSC_Recognized = true;
                                        // The communication restore writes Normal to the same
                                        // field. Like the fault case, it does not assign ret.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General Module Com Fault Restoral (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom, SUBSYSTEMGeneralModuleCom.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General Module Com Fault Restoral (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom, SUBSYSTEMGeneralModuleCom.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralModuleCom, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralModuleCom);
                                        break;
                                    // "825" Wireless Key Low Battery Trouble
                                    case 0x35:
                                        // *********************************************
                                        // Wireless Key Low Battery Trouble
                                        bMsg_DSC_Recognized = true;
                                        // Wireless key low battery is tracked once per subsystem,
                                        // not per key, and this case assigns ret.
                                        ret = DSCMessage.WirelessKeyLowBatteryTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Wireless Key Low Battery Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState, SUBSYSTEMWirelessKeyLowBattery.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Wireless Key Low Battery Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState, SUBSYSTEMWirelessKeyLowBattery.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WirelessKeyBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState);
                                        break;
                                    // "826" Wireless Key Low Battery Trouble Restore
                                    case 0x36:
                                        // *********************************************
                                        // Wireless Key Low Battery Trouble Restore
                                        bMsg_DSC_Recognized = true;
                                        // Restore writes Normal to the same subsystem-wide field.
                                        ret = DSCMessage.WirelessKeyLowBatteryTroubleRestore;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Wireless Key Low Battery Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState, SUBSYSTEMWirelessKeyLowBattery.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Wireless Key Low Battery Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState, SUBSYSTEMWirelessKeyLowBattery.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_WirelessKeyBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].WirelessKeyBatteryState);
                                        break;
                                    // "827" Handheld Keypad Low Battery Trouble
                                    case 0x37:
                                        // *********************************************
                                        // Handheld Keypad Low Battery Trouble
                                        bMsg_DSC_Recognized = true;
                                        // The handheld keypad battery field uses the value Alarm
                                        // for trouble, where the wireless key field uses Trouble.
                                        ret = DSCMessage.HandheldKeypadLowBatteryTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Handheld Keypad Low Battery Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState, SUBSYSTEMHandheldKeypadLowBattery.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Handheld Keypad Low Battery Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState, SUBSYSTEMHandheldKeypadLowBattery.Alarm, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HandheldKeypadBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState);
                                        break;
                                    // "828" Handheld Keypad Low Battery Trouble Restore
                                    case 0x38:
                                        // *********************************************
                                        // Handheld Keypad Low Battery Trouble Restore
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.HandheldKeypadLowBatteryTroubleRestored;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Handheld Keypad Low Battery Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState, SUBSYSTEMHandheldKeypadLowBattery.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Handheld Keypad Low Battery Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState, SUBSYSTEMHandheldKeypadLowBattery.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HandheldKeypadBatteryState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HandheldKeypadBatteryState);
                                        break;
                                    // "829" General System Tamper
                                    case 0x39:
                                        // General system tamper sets a subsystem-wide field. Its
                                        // restore arrives as 830 in the '83' group.
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.GeneralSystemTamper;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Tamper (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState, SUBSYSTEMGeneralSystemTamper.Alarm)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Tamper (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState, SUBSYSTEMGeneralSystemTamper.Alarm, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Alarm;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTamperState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState);
                                        break;
                                }
                                break;
                            // "83" Miscellaneous Alarms
                            case 0x33:
                                // The '83' group holds general system tamper restore and the home
                                // automation trouble pair.
                                switch (message[2])
                                {
                                    // "830" General System Tamper Restore
                                    case 0x30:
                                        // *********************************************
                                        // General System Tamper Restore
                                        bMsg_DSC_Recognized = true;
                                        // Tamper restore writes Normal to the field that 829 sets
                                        // to Alarm.
                                        ret = DSCMessage.GeneralSystemTamperRestore;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Tamper Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState, SUBSYSTEMGeneralSystemTamper.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) General System Tamper Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState, SUBSYSTEMGeneralSystemTamper.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_GeneralSystemTamperState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].GeneralSystemTamperState);
                                        break;
                                    // "831" Home Automation Trouble
                                    case 0x31:
                                        // *********************************************
                                        // Home Automation Trouble
                                        bMsg_DSC_Recognized = true;
                                        // Home automation trouble and restore (832) share one
                                        // field and both assign ret.
                                        ret = DSCMessage.HomeAutomationTrouble;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Home Automation Trouble (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation, SUBSYSTEMHomeAutomation.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Home Automation Trouble (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation, SUBSYSTEMHomeAutomation.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation = SUBSYSTEMHomeAutomation.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HomeAutomation, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation);
                                        break;
                                    // "832" Home Automation Trouble Restore
                                    case 0x32:
                                        // *********************************************
                                        // Home Automation Trouble Restore
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.HomeAutomationTroubleRestore;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Home Automation Trouble Restore (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation, SUBSYSTEMHomeAutomation.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Home Automation Trouble Restore (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation, SUBSYSTEMHomeAutomation.Normal, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation = SUBSYSTEMHomeAutomation.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_HomeAutomation, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].HomeAutomation);
                                        break;
                                }
                                // Ends the '83' group. Third digits above 0x32 are unrecognized.
                                break;
                            // "84" LED Status (Trouble Status)
                            case 0x34:
                                // The '84' group holds the per-partition trouble indicator (0 and
                                // 1) and the subsystem-wide fire trouble (2 and 3).
                                switch (message[2])
                                {
                                    // "840" Trouble Status (LED ON)
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.TroubleStatus;
                                        // The trouble indicator carries a one-digit partition at
                                        // message[3], decoded like the '65' partition messages.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Trouble Status (LED ON) (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble, PartitionTroubleState.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Trouble Status (LED ON) (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble, PartitionTroubleState.Trouble, ByteArrayToHexString(message))); }
                                        // The partition's trouble field is separate from ready,
                                        // arm and alarm, so a trouble indication does not change
                                        // arming state.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble = PartitionTroubleState.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_trouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble);
                                        break;
                                    // "841" Trouble Status Restore (LED OFF)
                                    case 0x31:
                                        bMsg_DSC_Recognized = true;
                                        // ret is set before the partition is decoded, so a bad
                                        // digit still returns TroubleStatusRestore through the
                                        // catch.
                                        ret = DSCMessage.TroubleStatusRestore;
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        intPartition = Convert.ToInt32(HexStringToAscii(strSubString));
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Trouble Status Restore (LED OFF) (change value from {2} to {3})", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble, PartitionTroubleState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Partition({1}) Trouble Status Restore (LED OFF) (change value from {2} to {3}) [{4}]", (indexSUBSYSTEM + 1), intPartition, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble, PartitionTroubleState.Normal, ByteArrayToHexString(message))); }
                                        // Normal is written to the same trouble field that 840
                                        // sets.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble = PartitionTroubleState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].indexTAG_trouble, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[intPartition - 1].trouble);
                                        break;
                                    // "842" Fire Trouble Alarm
                                    case 0x32:
                                        // *********************************************
                                        // FireTrouble Alarm
                                        bMsg_DSC_Recognized = true;
                                        // Fire trouble writes a subsystem-wide FireState. This
                                        // field is separate from the FireKey field used by 621 and
                                        // 622.
                                        ret = DSCMessage.FireTroubleAlarm;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Trouble Alarm (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState, SUBSYSTEMFireState.Trouble)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Trouble Alarm (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState, SUBSYSTEMFireState.Trouble, ByteArrayToHexString(message))); }
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState = SUBSYSTEMFireState.Trouble;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState);
                                        break;
                                    // "843" Fire Trouble Alarm Restored
                                    case 0x33:
                                        // *********************************************
                                        // FireTrouble Alarm Restored
                                        bMsg_DSC_Recognized = true;
                                        ret = DSCMessage.FireTroubleAlarmRestored;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Trouble Alarm Restored (change value from {1} to {2})", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState, SUBSYSTEMFireState.Normal)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Fire Trouble Alarm Restored (change value from {1} to {2}) [{3}]", (indexSUBSYSTEM + 1), OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState, SUBSYSTEMFireState.Normal, ByteArrayToHexString(message))); }
                                        // Restoring fire trouble resets FireState only. FireKey is
                                        // not affected.
                                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState = SUBSYSTEMFireState.Normal;
                                        OPC_TAG_Update(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].indexTAG_FireState, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].FireState);
                                        break;
                                }
                                break;
                        }
                        // Ends the '8' family. Second digits other than 0x30 to 0x34 are
                        // unrecognized.
                        break;

                    #endregion

                    #region Other Messages

                    // "9" Other Messages
                    case 0x39:
                        // The '9' family has only the '90' group. Any other second digit is
                        // unrecognized.
                        switch (message[1])
                        {
                            // "90" other Messages
                            case 0x30:
                                // Handled third digits are 0 to 4 and 8, so 905 to 907 and 909 end
                                // up unrecognized.
                                switch (message[2])
                                {
                                    // "900" Code Required
                                    case 0x30:
                                        bMsg_DSC_Recognized = true;
                                        // A code request is answered from inside this method. No
                                        // subsystem state is written.
                                        ret = DSCMessage.CodeRequired;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Code Required", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) CodeRequired [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        // The reply is sent with CodeSend through DSC_setCommand,
                                        // so one incoming message triggers an outgoing write
                                        // during this receive call. Any exception from the send
                                        // goes to the same catch and returns CodeRequired.
                                        DSC_setCommand(DSCCommandSetCommand.CodeSend, indexSUBSYSTEM);
                                        break;
                                    // "901" LCD Update
                                    case 0x31:
                                        // LCD update, cursor and status are matched for logging
                                        // only. Their payloads are ignored, and ret stays Error.
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Update", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Update [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "902" LCD Cursor
                                    case 0x32:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Cursor", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Cursor [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "903" LCD Status
                                    case 0x33:
                                        bMsg_DSC_Recognized = true;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Status", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) LCD Status [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "904" Beeps
                                    case 0x34:
                                        bMsg_DSC_Recognized = true;
                                        // Beep status assigns ret but reads no payload, so the
                                        // beep details are not kept.
                                        ret = DSCMessage.BeepStatus;
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Beep Status", (indexSUBSYSTEM + 1))); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Beep Status [{1}]", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                                        break;
                                    // "908" Software Version
                                    case 0x38:
                                        bMsg_DSC_Recognized = true;
                                        // ret is set before the six version bytes are read, so a
                                        // short frame still returns SoftwareVersion through the
                                        // catch, with nothing logged.
                                        ret = DSCMessage.SoftwareVersion;
                                        // Six bytes from message[3] to message[8] are decoded, so
                                        // a version frame needs at least nine bytes.
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[3].ToString()));
                                        string strbytes3y = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[4].ToString()));
                                        string strbytes4y = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[5].ToString()));
                                        string strbytes5y = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[6].ToString()));
                                        string strbytes6y = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[7].ToString()));
                                        string strbytes7y = HexStringToAscii(strSubString);
                                        strSubString = string.Format("{0:X}", Convert.ToInt32(message[8].ToString()));
                                        string strbytes8y = HexStringToAscii(strSubString);
                                        // The pieces are grouped in pairs separated by dots. If
                                        // the six converted pieces read "0", "1", "2", "3", "4"
                                        // and "5", the text is "01.23.45".
                                        string strRevision = string.Format("{0}{1}.{2}{3}.{4}{5}", strbytes3y, strbytes4y, strbytes5y, strbytes6y, strbytes7y, strbytes8y);
                                        // The version text is only logged. It is not stored on the
                                        // subsystem entry or passed to a tag.
                                        if (LOGdetail <= enumLOGdetail.Medium) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Software Version {1}", (indexSUBSYSTEM + 1), strRevision)); }
                                        else if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) Software Version {1} [{2}]", (indexSUBSYSTEM + 1), strRevision, ByteArrayToHexString(message))); }

                                        // Reaching this break means the whole frame was read
                                        // without error.
                                        break;
                                }
                                break;
                        }
                        break;

                    #endregion
                }

                // Unrecognized covers an unknown first digit as well as an unhandled second or
                // third digit. Such messages are logged only at High detail, and ret is still
                // Error.
                if (bMsg_DSC_Recognized == false)
                {
                    // The raw frame in hex is the only record of an unrecognized message. At
                    // detail below High it leaves no trace, yet DSC_SetDataUpdate still runs for
                    // the subsystem.
                    if (LOGdetail == enumLOGdetail.High) { OPC_LOG(enumImageLOG.Info, "DSC", string.Format("Msg Received: SUBSYSTEM({0}) the message [{1}]] is not recognized.", (indexSUBSYSTEM + 1), ByteArrayToHexString(message))); }
                }

                // **************************************
                // OPC Data Update before Exit
                DSC_SetDataUpdate(indexSUBSYSTEM);

                #region LogView Update
                // **************************************
                // Update LogView 
                if (LOGdetail >= enumLOGdetail.Medium)
                    GUI_dataGridView_LOG.Rows.Add(GUI_imageList_LOG.Images[(int)enumImageLOG.Empty], "", "", "", "");
                #endregion
                // This is reached after DSC_SetDataUpdate has run for this subsystem. At Medium
                // detail or above, an empty row with the Empty image has also been added to
                // GUI_dataGridView_LOG as a separator. Both steps happen for matched and unmatched
                // messages alike.
                return ret;
            }
            catch
            {
                // Any exception from decoding, list indexing, logging, sending a command or adding
                // the grid row ends up here, and none is logged. The returned value is whatever
                // ret held when the exception was thrown, so a case that already assigned ret
                // reports its own kind. DSC_SetDataUpdate and the separator row are skipped for
                // that message.
                return ret;
            }
        }
        //-------------------------------------------------------------------------------

    }
}
