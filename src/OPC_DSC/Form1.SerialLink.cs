/*
 * Turns spaced hex command strings into checksummed frames ending in CR LF and writes them to each
 * subsystem's serial port. Incoming bytes are put back together into CR LF-terminated frames using
 * a per-subsystem residual buffer. Received frames, and the simulated frames produced while
 * isSimulationMode is set, are appended to listMessagesRecieved; a GUI timer drains that queue one
 * frame per tick through DSC_getCommand and refreshes the tree view. Write callbacks map OPC
 * values to one-based partition and zone commands. The lock_SerialPortSend and
 * lock_Timer_MessagesAnalyzed flags keep a send or a tick from overlapping the previous one.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        #region DSC

        #region SEND MESSAGES

        #region SEND MESSAGES FUNCTION

        /// <summary>
        /// Builds a complete outgoing frame from a space-separated hex string. The bytes are
        /// summed, the last two hex digits of the sum become the checksum, each of those two
        /// characters is appended as its own ASCII code, and CR LF follows. Returns the empty
        /// string when any step throws, so callers receive an empty frame rather than an exception.
        /// </summary>
        private string DSC_CommandMaker(string commandAndData)
        {
            string result = string.Empty;

            try
            {
                // Parsing goes through HexStringToByteArray, so each byte must be exactly two hex
                // digits; anything else throws into the catch below.
                byte[] b = HexStringToByteArray(commandAndData);
                // The sum is an int, so it does not wrap at 255; only its lowest two hex digits
                // are kept below.
                int suma = 0;
                for (int i = 0; i < b.Count(); i++)
                {
                    suma += b[i];
                }
                string hexResult = suma.ToString("X");
                // Keeps the last two characters of the uppercase hex text, which is the sum modulo
                // 256.
                string Checksum = hexResult.Substring(hexResult.Length - 2, 2);
                // Worked example: "30 30 31" sums to 0x30 + 0x30 + 0x31 = 145 = 0x91, so Checksum
                // is "91"; '9' has code 0x39 and '1' has 0x31, giving the frame "30 30 31 39 31 0D
                // 0A".
                string Checksumletra1 = string.Format("{0:X}", Convert.ToInt32(Checksum[0]));
                string Checksumletra2 = string.Format("{0:X}", Convert.ToInt32(Checksum[1]));

                // Mensaje completo
                result = string.Format("{0} {1} {2} 0D 0A",
                                       commandAndData,
                                       Checksumletra1,
                                       Checksumletra2);
            }
            catch (Exception)
            {
                // The failure is logged only when LOGdetail is High or above; otherwise it passes
                // silently and result stays empty.
                if (LOGdetail >= enumLOGdetail.High)
                {
                    OPC_LOG(enumImageLOG.Error, "DSC", string.Format("Exception creation DSC command (Command & Date: {0})", commandAndData));
                }
            }

            return result;
        }//End function DSCCommand

        /// <summary>
        /// Only records the state on the subsystem entry; the port itself is not opened or closed
        /// here.
        /// </summary>
        private void DSC_SetSerialPortOpen(SUBSYSTEMSerialPortState State, int indexSUBSYSTEM)
        {
            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].SerialPortState = State;
        }

        /// <summary>
        /// Stamps the subsystem with the local DateTime.Now as its last update time.
        /// </summary>
        private void DSC_SetDataUpdate(int indexSUBSYSTEM)
        {
            OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].dateLastUpdate = DateTime.Now;
        }

        /// <summary>
        /// Strips every space, then reads consecutive pairs of hex digits, so "0D 0A" and "0D0A"
        /// both yield {0x0D, 0x0A}. An odd digit count makes the final Substring throw, and a
        /// non-hex character makes Convert.ToByte throw; neither is caught here.
        /// </summary>
        private byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

        /// <summary>
        /// Writes each byte as two hex digits plus a trailing space, then uppercases the whole
        /// text. For example, {0x0D, 0x0A} becomes "0D 0A " with the trailing space kept, and an
        /// empty array gives "".
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Converts a text of '0' and '1' characters into uppercase hex, two digits per 8 bits.
        /// Input shorter than 8 characters returns the empty string without any conversion.
        /// </summary>
        public static string BinaryStringToHexString(string binary)
        {
            if (binary.Count() >= 8)
            {
                StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

                try
                {
                    if (binary.Length % 8 != 0)
                    {
                        // Left-pads with zeros to the next multiple of 8, so the missing
                        // high-order bits are filled in. For example, "101000001" (9 characters)
                        // becomes "0000000101000001", which converts to "0141".
                        binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
                    }

                    for (int i = 0; i < binary.Length; i += 8)
                    {
                        string eightBits = binary.Substring(i, 8);
                        result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
                    }
                }
                catch (Exception)
                {
                    // Any character other than '0' or '1' makes Convert.ToByte throw, and the
                    // whole result is discarded as empty.
                    return string.Empty;
                }
                return result.ToString();
            }
            return string.Empty;
        }
      
        #endregion

        #region SERIAL PORT
        /// <summary>
        /// Visits each configured subsystem. Open ports are closed and marked disconnected, while
        /// ports already closed keep their current state. Any exception while checking or closing
        /// still marks that subsystem disconnected, and the loop continues with the next one.
        /// </summary>
        public void serialPort_closeAllSerialPort()
        {
            for (int index = 0; index < OPCInterface.getNumberSUBSYSTEMConfigured(); index++)
            {
                try
                {
                    if (OPCInterface.listSUBSYSTEM[index].serialPort.IsOpen == true)
                    {
                        OPCInterface.listSUBSYSTEM[index].serialPort.Close();
                        OPCInterface.listSUBSYSTEM[index].setStateSUBSYSTEMToDisconnect();
                   
                    }
                }
                catch (Exception)
                {
                    OPCInterface.listSUBSYSTEM[index].setStateSUBSYSTEMToDisconnect();
                }               
            }
        }

        /// <summary>
        /// Returns Config._OK when the subsystem's configured port name appears in ports by exact,
        /// case-sensitive match, otherwise the not-supported code; an empty array always gives the
        /// not-supported code.
        /// </summary>
        private int serialPort_getPortSearchInOS(string[] ports, int indexSUBSYSTEM)
        {
            foreach (string port in ports)
            {
                if (port == OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].strSerialPort_portName)
                {
                    return Config._OK;
                }
            }

            return Config._ERROR_SERIALPORT_NAME_PORT_NOT_SUPPORTED;
        }

        /// <summary>
        /// Maps the SerialPort that raised an event back to its subsystem by reference comparison
        /// against each configured entry, returning the first match's index or
        /// Config._ERROR_SERIALPORT_NOT_FOUND.
        /// </summary>
        private int serialPort_getIndexSUBSYSTEM(SerialPort port)
        {
            int numSUBSYSTEM = OPCInterface.getNumberSUBSYSTEMConfigured();

            for (int i = 0; i < numSUBSYSTEM; i++)
            {
                if (port == OPCInterface.listSUBSYSTEM[i].serialPort)
                {
                    return i;
                }
            }

            return Config._ERROR_SERIALPORT_NOT_FOUND;
        }

        // NOT PROTECTED   OPEN FUNCTION   NOT PROTECTED
        public int serialPort_Send(string dataString, int indexSUBSYSTEM)
        {
            // Busy-waits, without sleeping, until no other send holds the flag. The flag is
            // cleared on both the success path and the exception path below, so a failed write
            // does not leave later sends spinning.
            while (lock_SerialPortSend == true)
            {

            }

            if (lock_SerialPortSend == false)
            {
                lock_SerialPortSend = true;

                try
                {
                    // String to Bytes
                    byte[] b = this.HexStringToByteArray(dataString);

                    // The string is sent as raw bytes, so dataString is expected in the spaced-hex
                    // form that DSC_CommandMaker produces.
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].serialPort.Write(b, 0, b.Length);

                    lock_SerialPortSend = false;
                    return Config._OK;
                }
                catch (Exception)
                {
                    lock_SerialPortSend = false;
                    // A malformed hex string and a failed write both end here with the same
                    // send-error code.
                    return Config._ERROR_SERIALPORT_ERROR_SEND;
                }
            }
            else
            {
                return Config._ERROR_SERIALPORT_ERROR_SEND;
            }
        }

        /// <summary>
        /// Puts frames back together for one subsystem. Newly available bytes are appended after
        /// that subsystem's bufferResidual, the first CR LF pair ends a frame, and whatever follows
        /// it becomes the new residual. At most one frame is queued per event, so a second complete
        /// frame from the same read waits in the residual until the next DataReceived. Any
        /// exception is swallowed.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Simulacion
            if (OPC_isStoppedUpdate || isSimulationMode)
                return;
            
            try
            {
                int indexSUBSYSTEM = serialPort_getIndexSUBSYSTEM((SerialPort)sender);

                if (indexSUBSYSTEM == Config._ERROR_SERIALPORT_NOT_FOUND)
                {
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].setStateSUBSYSTEMToDisconnect();
                    return;
                }

                if (OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].serialPort.IsOpen == true)
                {
                    // Any incoming data resets counterLessPoll, even before a full frame is found.
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].counterLessPoll = 0;

                    byte[] message = new byte[0];
                    byte[] buff = new byte[0];
                    bool messageRead = false;

                    int BytesToRead = OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].serialPort.BytesToRead;
                    // With nothing to read, the residual is left untouched.
                    if (BytesToRead == 0)
                    {
                        return;
                    }

                    // The new bytes are read into the tail first and the old residual is then
                    // copied into the head, so buff holds residual plus new data in arrival order.
                    buff = new byte[OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual.Length + BytesToRead];

                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].serialPort.Read(buff, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual.Length, BytesToRead);
                    Buffer.BlockCopy(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual, 0, buff, 0, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual.Length);

                    // Stops one short of the end so buff[i + 1] stays in range; a CR arriving as
                    // the last byte stays in the residual until its LF arrives.
                    for (int i = 0; i < buff.Length - 1; i++)
                    {
                        // Worked example: residual {36 30} and new bytes {31 0D 0A 36} give buff
                        // {36 30 31 0D 0A 36}. The pair matches at i = 3, so the residual becomes
                        // {36} and the frame is the first 5 bytes.
                        if (buff[i] == 13 && buff[i + 1] == 10)
                        {
                            messageRead = true;
                            // When the terminator is the very last pair, nothing is left over and
                            // the residual is emptied.
                            if (buff.Length == i + 2)
                            {
                                OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual = new byte[0];

                                Console.WriteLine(string.Format("-Residual[{0}]:{1}", OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual.Length, ByteArrayToHexString(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual)));
                            }
                            else
                            {
                                OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual = new byte[buff.Length - (i + 2)];
                                Buffer.BlockCopy(buff, i + 2, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual, 0, ((buff.Length) - (i + 2)));

                                Console.WriteLine(string.Format("-Residual[{0}]:{1}", OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual.Length, ByteArrayToHexString(OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual)));
                            }

                            // buff already starts with the earlier residual, so the message is
                            // its head up to the terminator.
                            message = new byte[i + 2];
                            // The copied frame keeps its trailing 0D 0A bytes.
                            Buffer.BlockCopy(buff, 0, message, 0, (i + 2));

                            Console.WriteLine(string.Format("-Message[{0}]:{1}", buff.Length, ByteArrayToHexString(buff)));

                            //Avnazar-i
                            i = buff.Length;
                        }
                    }

                    // Without a terminator, the whole combined buffer becomes the residual, so a
                    // partial frame keeps growing across events until its CR LF arrives.
                    if (!messageRead)
                    {
                        OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual = new byte[buff.Length];
                        Buffer.BlockCopy(buff, 0, OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].bufferResidual, 0, buff.Length);
                    }
                    else
                    {
                        // Queued frames are drained one per tick by
                        // GUI_Timer_MessagesAnalyzed_Event.
                        listMessagesRecieved.Add(new OPC_MessagesRecieved(message, indexSUBSYSTEM));
                    }
                }
                else
                {
                    // A port found closed when data arrives marks the subsystem disconnected.
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].setStateSUBSYSTEMToDisconnect();
                    return;
                }

            }
            catch { }
        }

        private void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Resolves the subsystem that raised the error; when the port is found, nothing
            // further is done with the error.
            int indexSUBSYSTEM = serialPort_getIndexSUBSYSTEM((SerialPort)sender);
            if (indexSUBSYSTEM == Config._ERROR_SERIALPORT_NOT_FOUND)
            {

                OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].setStateSUBSYSTEMToDisconnect();
                return;
            }

        }

        /// <summary>
        /// Pin changes are ignored.
        /// </summary>
        private void serialPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
        }
        #endregion

        #endregion // SEND MESSAGES


        #region RECIEVE MESSAGES

        #region GUI TIMERS

        /// <summary>
        /// Handles at most one queued message per tick, oldest first, and the flag skips a tick
        /// while the previous one is still running. The message is removed whether or not it was
        /// recognised. The tree is refreshed only when DSC_getCommand returns something other than
        /// Error.
        /// </summary>
        private void GUI_Timer_MessagesAnalyzed_Event(object sender, EventArgs e)
        {
            if (lock_Timer_MessagesAnalyzed == false)
            {
                lock_Timer_MessagesAnalyzed = true;

                // The queue is shared with serialPort_DataReceived and GUI_timer_Simulation_Tick,
                // which append at the end while this handler consumes index 0.
                if (listMessagesRecieved.Count > 0)
                {
                    #region Procesar mensaje
                    // Procesar el mensajes

                    // Return Enum of the command that has change
                    DSCMessage command = DSC_getCommand(listMessagesRecieved[0].message, listMessagesRecieved[0].indexSUBSYSTEM);

                    if (command != DSCMessage.Error)
                    {
                        OPC_TreeView_Update();
                    }
                    #endregion // Procesar Mensaje

                    // Elimino mensaje de la lista
                    listMessagesRecieved.RemoveAt(0);
                }

                // Clearing the flag is what lets later ticks run; it is reached whether or not a
                // message was queued.
                lock_Timer_MessagesAnalyzed = false;
            }
        }

        /// <summary>
        /// Toggles between live serial data and simulation. Entering simulation starts
        /// GUI_timer_Simulation and, through isSimulationMode, makes serialPort_DataReceived
        /// discard incoming data; leaving it stops the timer. The button text names the mode the
        /// next click switches to, and counterSimulation is reset both ways so the simulated
        /// sequence restarts from its first step.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (isSimulationMode == true)
            {
                OPC_LOG(enumImageLOG.Attention, "DSC", "DSC Protocol Started");
                isSimulationMode = false;
                button1.Text = "Simulation";
                GUI_timer_Simulation.Interval = Config._TIMER_SIMULATION;
                GUI_timer_Simulation.Stop();
                counterSimulation = 0;
            }
            else
            {
                OPC_LOG(enumImageLOG.Info, "DSC", "SIMULATION DSC Protocol Started");
                isSimulationMode = true;
                button1.Text = "Real Data";
                GUI_timer_Simulation.Interval = Config._TIMER_SIMULATION;
                GUI_timer_Simulation.Start();
                counterSimulation = 0;
            }
        }


        /// <summary>
        /// Reads the text two characters at a time as hex and appends the character with that code,
        /// so "4142" gives "AB". A lone trailing digit is ignored because the loop stops at Length
        /// - 2, and an empty string yields "".
        /// </summary>
        private string HexStringToAscii(string hexString)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                stringBuilder.Append(Convert.ToChar(int.Parse(hexString.Substring(i, 2),
                    System.Globalization.NumberStyles.HexNumber)));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Each tick queues one fixed simulated frame for subsystem 0, chosen by counterSimulation.
        /// The counter walks from 0 through 9 and wraps back to 0 after step 9. Because userCode is
        /// always true here, only the six-byte frames are queued. A counter outside 0..9 queues
        /// nothing.
        /// </summary>
        private void GUI_timer_Simulation_Tick(object sender, EventArgs e)
        {
            byte[] message = new byte[7] { 0X36, 0X30, 0X31, 0X31, 0X30, 0X30, 0X31 };
            bool userCode = true;

            switch (counterSimulation)
            {
                case 0:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X31, 0x31, 0X30, 0X30, 0X31 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X31, 0x30, 0X30, 0X31 };
                    }
                    // Case 0 ends with break while the later cases use return; both leave the
                    // method right after queuing.
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    break;
                case 1:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X32, 0x31, 0X30, 0X30, 0X31 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X32, 0x30, 0X30, 0X31 };
                    }
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 2:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X33, 0x31, 0X30, 0X30, 0X31 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X33, 0x30, 0X30, 0X31 };
                    }
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 3:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X34, 0x31, 0X30, 0X30, 0X31 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X34, 0x30, 0X30, 0X31 };
                    }
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 4:
                    message = new byte[6] { 0X36, 0X30, 0X35, 0x30, 0X30, 0X31 };
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 5:
                    message = new byte[6] { 0X36, 0X30, 0X36, 0x30, 0X30, 0X31 };
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 6:
                    message = new byte[6] { 0X36, 0X30, 0X39, 0x30, 0X30, 0X31 };
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 7:
                    message = new byte[6] { 0X36, 0X31, 0X30, 0x30, 0X30, 0X31 };
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 8:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X31, 0x31, 0X30, 0X30, 0X02 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X31, 0x30, 0X30, 0X32 };
                    }
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    counterSimulation++;
                    return;
                case 9:
                    if (userCode == false)
                    {
                        message = new byte[7] { 0X36, 0X30, 0X32, 0x31, 0X30, 0X30, 0X32 };
                    }
                    else
                    {
                        message = new byte[6] { 0X36, 0X30, 0X32, 0x30, 0X30, 0X32 };
                    }
                    listMessagesRecieved.Add(new OPC_MessagesRecieved(message, 0));
                    // Resets the counter so the next tick starts the sequence again from step 0.
                    counterSimulation = 0;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Writes each character's code as uppercase hex followed by a space, without zero padding.
        /// For example, "A1" becomes "41 31 " and a carriage return becomes "D ".
        /// </summary>
        private string getHexAsciiFromCharASCII(string CharASCIIs)
        {
            string HexResult = string.Empty;
            for (int i = 0; i < CharASCIIs.Length; i++)
            {
                char c = CharASCIIs[i];
                HexResult += string.Format("{0:X} ", Convert.ToInt32(c));
            }

            return HexResult;
        }

        #endregion // GUI TIMERS


        #region WRITE CALLBACKS

        /// <summary>
        /// Turns an OPC write value into a command for panel partition indexEntity + 1, since
        /// entity indices are zero-based while the commands take a one-based number. Returns true
        /// when a command was issued; any other value sets that partition's Command to Unknown and
        /// returns false. A Value that Convert.ToInt32 cannot convert throws out of this method.
        /// </summary>
        private bool WriteCallback_PartitionCommand(object Value, int indexSUBSYSTEM, int indexEntity)
        {
            bool result = false;

            // Any integer casts to the enum, so values with no named member fall through to the
            // default case.
            PartitionCommand val = (PartitionCommand)Convert.ToInt32(Value);
            switch (val)
            {
                case PartitionCommand.Disarm:
                    DSC_setCommand_PartitionDisarmControl(indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case PartitionCommand.Arm:
                    DSC_setCommand_PartitionArmControl(DSCCommandPartitionArmControl.PartitionArmControl_Away, indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case PartitionCommand.ArmStay:
                    DSC_setCommand_PartitionArmControl(DSCCommandPartitionArmControl.PartitionArmControl_Stay, indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case PartitionCommand.ArmArmedNoEntryDelay:
                    DSC_setCommand_PartitionArmControl(DSCCommandPartitionArmControl.PartitionArmControl_Armed, indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case PartitionCommand.ArmWithCode:
                    DSC_setCommand_PartitionArmControl(DSCCommandPartitionArmControl.PartitionArmControl_WithCode, indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case PartitionCommand.Reset:
                    DSC_setCommand_PartitionReset(indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                default:
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listPartition[indexEntity].Command = PartitionCommand.Unknown;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Follows the same scheme as the partition callback: Bypass and Unbypass go to zone number
        /// indexEntity + 1 and return true, while anything else marks the zone's Command as Unknown
        /// and returns false.
        /// </summary>
        private bool WriteCallback_ZoneCommand(object Value, int indexSUBSYSTEM, int indexEntity)
        {
            bool result = false;
            ZoneCommand val = (ZoneCommand)Convert.ToInt32(Value);
            switch (val)
            {
                case ZoneCommand.Bypass:
                    DSC_setCommand_ByPassZone(indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                case ZoneCommand.Unbypass:
                    DSC_setCommand_UnByPassZone(indexSUBSYSTEM, (indexEntity + 1));
                    result = true;
                    break;
                default:
                    OPCInterface.listSUBSYSTEM[indexSUBSYSTEM].listZone[indexEntity].Command = ZoneCommand.Unknown;
                    break;
            }
            return result;
        }
        #endregion // WRITE CALLBACKS


        #region MESSAGES CODES

        /// <summary>
        /// Identifies a frame by the three bytes at offsets 3 to 5 only. It tests the triples in
        /// the order listed and returns the first matching label, or "Error" when none match. The
        /// frame must be at least six bytes long, otherwise indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string getMessageCode(byte[] message)
        {
            if (message[3] == 0X30 && message[4] == 0X30 && message[5] == 0X30) //POLL
            {
                return "Poll";
            }
            if (message[3] == 0X30 && message[4] == 0X30 && message[5] == 0X31)   //STATUS_REQUEST
            {
                return "Status Request";
            }
            if (message[3] == 0X30 && message[4] == 0X31 && message[5] == 0X30)     //SETTIMEANDDATE
            {
                return "Set Time and Date";
            }
            if (message[3] == 0X30 && message[4] == 0X32 && message[5] == 0X30)     //COMMAND_OUTPUT_CONTROL
            {
                return "Command Output Control";
            }
            if (message[3] == 0X30 && message[4] == 0X33 && message[5] == 0X30)     //PARTITIONARMCONTROL
            {
                return "Partition Arm Control";
            }
            if (message[3] == 0X30 && message[4] == 0X34 && message[5] == 0X30)      //PARTITIONDISARMCONTROL
            {
                return "Partition Disarm Control";
            }
            if (message[3] == 0X31 && message[4] == 0X30 && message[5] == 0X30)     //BYPASSZONE
            {
                return "Bypass Zone";
            }
            if (message[3] == 0X31 && message[4] == 0X30 && message[5] == 0X31)      //UNBYPASSZONE
            {
                return "Unbypass Zone";
            }
            if (message[3] == 0X30 && message[4] == 0X30 && message[5] == 0X32)      //LABLEREQUEST
            {
                return "Label Request";
            }
            if (message[3] == 0X30 && message[4] == 0X33 && message[5] == 0X31)       //PARTITIONARMCONTROL_STAY
            {
                return "Partition Arm Control - Stay";
            }
            if (message[3] == 0X30 && message[4] == 0X33 && message[5] == 0X32)       //PARTITIONARMCONTROL_ARMED_NO_ENTRY_DELAY
            {
                return "Partition Arm Control - Armed, No entry delay";
            }
            if (message[3] == 0X30 && message[4] == 0X33 && message[5] == 0X33)       //PARTITIONARMCONTROL_WITH_CODE
            {
                return "Partition Arm Control - With Code";
            }
            if (message[3] == 0X30 && message[4] == 0X35 && message[5] == 0X35)       //TIMESTAMPCONTROL
            {
                return "Time Stamp Control";
            }
            if (message[3] == 0X30 && message[4] == 0X35 && message[5] == 0X36) //TIMEDATEBROADCASTCONTROL
            {
                return "Time/Date Broadcast Control";
            }
            if (message[3] == 0X30 && message[4] == 0X35 && message[5] == 0X37) //TEMPERATUREBROADCASTCONTROL
            {
                return "Temperature Broadcast Control";
            }
            if (message[3] == 0X30 && message[4] == 0X35 && message[5] == 0X38) //VIRTUALKEYPADCONTROL
            {
                return "Virtual Keypad Control";
            }
            if (message[3] == 0X30 && message[4] == 0X36 && message[5] == 0X30)     //TRIGGERPANICALARM
            {
                return "Trigger Panic Alarm";
            }
            if (message[3] == 0X30 && message[4] == 0X37 && message[5] == 0X30)     //KEYPRESSED
            {
                return "Key Pressed";
            }
            if (message[3] == 0X30 && message[4] == 0X38 && message[5] == 0X30)     //BAUDRATECHANGE
            {
                return "Baud Rate Change";
            }
            if (message[3] == 0X30 && message[4] == 0X39 && message[5] == 0X36)     //TEMPERATURECHANGE
            {
                return "Temperature Change";
            }
            if (message[3] == 0X30 && message[4] == 0X39 && message[5] == 0X37)     //SAVETEMPERATURESETTINGS
            {
                return "Save temperature Settings";
            }
            if (message[3] == 0X32 && message[4] == 0X30 && message[5] == 0X30)     //CODESEND
            {
                return "Code Send";
            }

            return "Error";
        }


        #endregion // MESSAGES CODES

        #endregion // RECIEVE MESSAGES


        #endregion // DSC Commands

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when disposing is true; base.Dispose then
            // releases the form itself in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
