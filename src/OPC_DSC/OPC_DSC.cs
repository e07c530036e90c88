/*
 * Declares plain data holders: server-wide settings in text and typed form, per-subsystem
 * connection settings kept as strings, per-tag bookkeeping, the current state of each zone and
 * partition, and received byte messages tagged with their subsystem. Each state value is paired
 * with an int index that starts at -1, and each state starts at its Unknown member, so a freshly
 * built object reports no known state and no bound index. The Form1 part only declares delegate
 * types for a logging call and two parameterless tree-view calls.
 */
using System;

using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Policy;
using System.Security;


namespace OPC_DSC
{
    #region variable and class

    /// <summary>
    /// Typed server settings; the subsystem count is an Int16, so any text converted into it must
    /// lie in -32768..32767.
    /// </summary>
    internal class OPC_Property
    {
        public string strDelimiter;
        public string strOPC_name;
        public string strOPC_description;
        public Int16 intNumberSUBSYSTEMMaxConfigured;
        public int indexTAG_intNumberSUBSYSTEMMaxConfigured;

        public OPC_Property()
        {
            strDelimiter = ".";
            strOPC_name = "BRADATO.OPC-DSC";
            strOPC_description = "BRADATO OPC Server - DSC";
            intNumberSUBSYSTEMMaxConfigured = Convert.ToInt16("1");
            indexTAG_intNumberSUBSYSTEMMaxConfigured = -1;
        }

        /// <summary>
        /// Converts the count text with Convert.ToInt16: "4" becomes 4, null becomes 0, non-numeric
        /// text throws FormatException and text beyond the Int16 range throws OverflowException.
        /// indexTAG_intNumberSUBSYSTEMMaxConfigured is not assigned here, so it keeps the int
        /// default 0 rather than the -1 set by the parameterless constructor.
        /// </summary>
        public OPC_Property(string _strDelimiter,string _strOPC_name, string _strOPC_description, string _strNumberSUBSYSTEMMaxConfigured)
        {
            strDelimiter = _strDelimiter;
            strOPC_name = _strOPC_name;
            strOPC_description = _strOPC_description;
            intNumberSUBSYSTEMMaxConfigured = Convert.ToInt16(_strNumberSUBSYSTEMMaxConfigured);
        }
    }

    /// <summary>
    /// Same settings as OPC_Property but all as strings, matching the four string parameters of
    /// OPC_Property's second constructor, with the count still unparsed.
    /// </summary>
    internal class XML_OPC_Property
    {
        public string strDelimiter;
        public string strOPC_name;
        public string strOPC_description;
        public string strNumberSUBSYSTEMMaxConfigured;

        public XML_OPC_Property()
        {
            strDelimiter = ".";
            strOPC_name = "BRADATO.OPC-DSC";
            strOPC_description = "BRADATO OPC Server - DSC";
            strNumberSUBSYSTEMMaxConfigured = "1";
        }
    }

    /// <summary>
    /// Per-subsystem settings held entirely as text, so nothing is checked when one is built and
    /// every value must be parsed before use.
    /// </summary>
    internal class XML_SUBSYSTEM
    {
        public string strID;
        public string strDescription;
        public string strDataInterfaceModule;
        public string strUserCode;
        public string strSerialPort_baudRate;
        public string strSerialPort_parity;
        public string strSerialPort_stopBits;
        public string strSerialPort_dataBits;
        public string strSerialPort_portName;

        public XML_SUBSYSTEM()
        {
            strID = "1";
            strDescription = "EXAMPLE";
            strDataInterfaceModule = "0";
            strUserCode = "1234";
            strSerialPort_baudRate = "9600";
            // The defaults "None" here and "One" below spell member names of the Parity and
            // StopBits enums from System.IO.Ports.
            strSerialPort_parity = "None";
            strSerialPort_stopBits = "One";
            strSerialPort_dataBits = "8";
            strSerialPort_portName = "COM1";
        }

        public XML_SUBSYSTEM(string _strID, string _strDescription, string _strDataInterfaceModule, string _strUserCode, string _strSerialPort_baudRate, string _strSerialPort_parity, string _strSerialPort_stopBits, string _strSerialPort_dataBits, string _strSerialPort_portName)
        {
            strID = _strID;
            strDescription = _strDescription;
            strDataInterfaceModule = _strDataInterfaceModule;
            strUserCode = _strUserCode;
            strSerialPort_baudRate = _strSerialPort_baudRate;
            strSerialPort_parity = _strSerialPort_parity;
            strSerialPort_stopBits = _strSerialPort_stopBits;
            strSerialPort_dataBits = _strSerialPort_dataBits;
            strSerialPort_portName = _strSerialPort_portName;
        }
    }

    /// <summary>
    /// Bookkeeping for one tag: its own index, its tree node, and which subsystem, entity, output
    /// and input it refers to.
    /// </summary>
    internal class TagsProperty
    {
        public int              intIndexTags;
        public TreeNode         treeNode;

        public int              indexSUBSYSTEM;
        public int              indexEntity;
        public int              intOutput;
        public int              intInput;

        public TypeTAG          enumIsWrite;

        /// <summary>
        /// Every int starts at -1, which can never be a zero-based index, and treeNode stays null
        /// until assigned.
        /// </summary>
        public TagsProperty()
        {
            indexSUBSYSTEM = -1;
            indexEntity = -1;
            intIndexTags = -1;
            intOutput = -1;
            intInput = -1;
            enumIsWrite = TypeTAG.NoCommandTag;
        }
    }
    /// <summary>
    /// State of one zone; each state value sits next to an int indexTAG_ field named after it,
    /// which starts at -1.
    /// </summary>
    internal class OPC_Zone
    {
        public ZoneAlarmState Alarm;
        public int indexTAG_Alarm;

        public ZoneTamperState Tamper;
        public int indexTAG_Tamper;

        public ZoneFaultState   Fault;
        public int indexTAG_Fault;

        public ZoneOpenState Open;
        public int indexTAG_Open;

        public ZoneBatteryState BatteryState;
        public int indexTAG_BatteryState;

        public ZoneDoorForcedState DoorForcedState;
        public int indexTAG_DoorForcedState;

        public ZoneDoorOpenTooLongState DoorOpenTooLongState;
        public int indexTAG_DoorOpenTooLongState;

        public ZoneBypassState BypassState;
        public int indexTAG_BypassState;

        public ZoneCommand Command;
        public int indexTAG_Command;

        public OPC_Zone()
        {
            Alarm = ZoneAlarmState.Unknown;
            indexTAG_Alarm = -1;

            Tamper = ZoneTamperState.Unknown;
            indexTAG_Tamper = -1;

            Fault = ZoneFaultState.Unknown;
            indexTAG_Fault = -1;

            Open = ZoneOpenState.Unknown;
            indexTAG_Open = -1;

            BatteryState = ZoneBatteryState.Unknown;
            indexTAG_BatteryState = -1;

            DoorForcedState = ZoneDoorForcedState.Unknown;
            indexTAG_DoorForcedState = -1;

            DoorOpenTooLongState = ZoneDoorOpenTooLongState.Unknown;
            indexTAG_DoorOpenTooLongState = -1;

            BypassState = ZoneBypassState.Unknown;
            indexTAG_BypassState = -1;

            Command = ZoneCommand.Unknown; 
            indexTAG_Command = -1;

        }
    }

    internal class OPC_Partition
    {

        public PartitionReadyState      ready;
        public int                      indexTAG_ready;

        public PartitionAlarmState      alarm;
        public int                      indexTAG_alarm;

        public PartitionArmState        arm;
        public int                      indexTAG_arm;

        public PartitionTroubleState    trouble;
        public int                      indexTAG_trouble;

        /// <summary>
        /// Unlike the other states, the outputs have no paired indexTAG_ field.
        /// </summary>
        public PartitionOutputState[]   Output;

        public PartitionCommand         Command;
        public int                      indexTAG_Command;

        /// <summary>
        /// numOutput sets the Output length: 3 gives three Unknown slots, 0 gives an empty array,
        /// and a negative value throws OverflowException.
        /// </summary>
        public OPC_Partition(int numOutput)
        {
            
            ready = PartitionReadyState.Unknown;
            indexTAG_ready = -1;

            alarm = PartitionAlarmState.Unknown;
            indexTAG_alarm = -1;

            arm = PartitionArmState.Unknown;
            indexTAG_arm = -1;
            
            trouble = PartitionTroubleState.Unknown;
            indexTAG_trouble = -1;

            Output = new PartitionOutputState[numOutput];
            // Each slot is written explicitly because a new enum array starts at value 0, which
            // equals Unknown only if Unknown is defined as 0.
            for (int i = 0; i < numOutput; i++)
            {
                Output[i] = PartitionOutputState.Unknown;
                
            }

            Command = PartitionCommand.Unknown;
            indexTAG_Command = -1;
        }
    }

    /// <summary>
    /// Pairs one received byte message with the index of the subsystem it belongs to.
    /// </summary>
    internal class OPC_MessagesRecieved
    {
        public byte[] message;
        public int indexSUBSYSTEM;

        public OPC_MessagesRecieved(byte[] _message, int _indexSUBSYSTEM)
        {
            // Stores the caller's array reference, not a copy, so later writes to that array show
            // through message.
            message = _message;
            indexSUBSYSTEM = _indexSUBSYSTEM;

        }
    }

#endregion

    public partial class Form1 : System.Windows.Forms.Form
    {

        //Delegate define
        private delegate void DelegateOPC_LOG(DateTime dateTime, enumImageLOG type, string source, string messaggio);
        /// <summary>
        /// Same as DelegateOPC_LOG but without the DateTime argument.
        /// </summary>
        private delegate void DelegateOPC_LOGnormal(enumImageLOG type, string source, string messaggio);
        /// <summary>
        /// Parameterless and void, like DelegateOPC_TreeViewUpdate below; the two differ only in
        /// name.
        /// </summary>
        private delegate void DelegateOPC_TreeViewMaker();
        private delegate void DelegateOPC_TreeViewUpdate();
        

    }

}
