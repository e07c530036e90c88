/*
 * Holds the state of one alarm-panel subsystem reached over a serial port: its identity and serial
 * settings as strings, its partition and zone lists, and many enum-valued status fields, most
 * paired with an indexTAG_ integer. Both constructors bring an instance to a baseline where every
 * panel status is Unknown, the lists are empty and the acknowledgement counters are zero.
 * setValueInRelationToDataInterfaceModule derives the partition, zone and output counts from the
 * chosen module, so it has to run after DataInterfaceModule is set, as both constructors do.
 * setStateSUBSYSTEMToDisconnect and setStateSUBSYSTEMToConnectedFirstTime switch the panel,
 * partition and zone statuses between Unknown and a normal baseline in one pass. Both leave the
 * identity, serial settings, counters, buffer, lists and Command as they are.
 */
namespace OPC_DSC
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;

    internal class OPC_SUBSYSTEM
    {
        /// <summary>
        /// Set to true by both constructors, together with the three zeroed counters below it, so a
        /// new instance starts with no outstanding acknowledgement; no method in this class changes
        /// it afterwards.
        /// </summary>
        public bool isReceivedAckPoll;
        /// <summary>
        /// Both constructors set this to an empty array rather than leaving it null, so reading its
        /// Length right after construction gives 0.
        /// </summary>
        public byte[] bufferResidual;
        public int counterAckToSend;
        public int numberAckPollReceivedToInit;
        public int numberMessageSentAfterNoAck;
        /// <summary>
        /// Created with SerialPort defaults in both constructors; the strSerialPort_ strings below
        /// are stored separately and are not applied to this object anywhere in this class.
        /// </summary>
        public SerialPort serialPort;
        public string strDescription;
        /// <summary>
        /// Each indexTAG_ field pairs with the value declared just above it; the parameterless
        /// constructor sets each of its pairs to -1, and nothing in this class reads them.
        /// </summary>
        public int indexTAG_strDescription;
        public SUBSYSTEMDataInterfaceModule DataInterfaceModule;
        /// <summary>
        /// Held as a short because it is parsed with Convert.ToInt16, which limits the id to -32768
        /// through 32767.
        /// </summary>
        public short intID;
        public int indexTAG_intID;
        /// <summary>
        /// The serial settings are kept as raw strings; the parameterless constructor leaves all
        /// five empty, and no parsing or validation of them happens in this class.
        /// </summary>
        public string strSerialPort_baudRate;
        public string strSerialPort_dataBits;
        public string strSerialPort_parity;
        public string strSerialPort_portName;
        public string strSerialPort_stopBits;
        /// <summary>
        /// Starts empty in both constructors and is not touched by any method here.
        /// </summary>
        public string tempCommandSended;
        public string strUserCode;
        /// <summary>
        /// The parameterless constructor sets this to NotConfigured; the parameterised one takes
        /// the caller's value, and neither state method changes it.
        /// </summary>
        public SUBSYSTEMConfigured ConfiguredFromXML;
        public int indexTAG_ConfiguredFromXML;
        public SUBSYSTEMSerialPortState SerialPortState;
        public int indexTAG_SerialPortState;
        public SUBSYSTEMConnectionState ConnectionState;
        public int indexTAG_ConnectionState;
        public SUBSYSTEMPanelBattery PannelBatteryState;
        public int indexTAG_PannelBatteryState;
        public SUBSYSTEMPanelAC PannelACState;
        public int indexTAG_PannelACState;
        public SUBSYSTEMPanelAux PanelAux;
        public int indexTAG_PanelAux;
        public SUBSYSTEMSystemBell SystemBellState;
        public int indexTAG_SystemBellState;
        public SUBSYSTEMTLMLine TLMLine1State;
        public int indexTAG_TLMLine1State;
        public SUBSYSTEMTLMLine TLMLine2State;
        public int indexTAG_TLMLine2State;
        public SUBSYSTEMWirelessKeyLowBattery WirelessKeyBatteryState;
        public int indexTAG_WirelessKeyBatteryState;
        public SUBSYSTEMHandheldKeypadLowBattery HandheldKeypadBatteryState;
        public int indexTAG_HandheldKeypadBatteryState;
        public SUBSYSTEMGeneralSystemTamper GeneralSystemTamperState;
        public int indexTAG_GeneralSystemTamperState;
        public SUBSYSTEMGeneralSystemTrouble GeneralSystemTrouble;
        public int indexTAG_GeneralSystemTrouble;
        public SUBSYSTEMGeneralModuleCom GeneralModuleCom;
        public int indexTAG_GeneralModuleCom;
        public SUBSYSTEMAuxiliaryInputAlarm AuxiliaryInputAlarm; 
        public int indexTAG_AuxiliaryInputAlarm;
        public SUBSYSTEMHomeAutomation HomeAutomation;
        public int indexTAG_HomeAutomation;
        public SUBSYSTEMFireState FireState;
        public int indexTAG_FireState;
        public SUBSYSTEM2WireSmokeAlarmState WireSmokeAlarmState;
        public int indexTAG_WireSmokeAlarmState;
        public SUBSYSTEM2WireSmokeTroubleState WireSmokeTroubleState;
        public int indexTAG_WireSmokeTroubleState;
        public SUBSYSTEMCombusState CombusState;
        public int indexTAG_CombusState;
        public SUBSYSTEMGround Ground;
        public int indexTAG_Ground;
        public SUBSYSTEMWaterflowAlarm WaterflowAlarm;
        public int indexTAG_WaterflowAlarm;
        public SUBSYSTEMWaterflowTrouble WaterflowTrouble;
        public int indexTAG_WaterflowTrouble;
        public SUBSYSTEMDuressAlarm DuressAlarm;
        public int indexTAG_DuressAlarm;
        public SUBSYSTEMFireKey FireKey;
        public int indexTAG_FireKey;
        public SUBSYSTEMAuxiliaryKey AuxiliaryKey;
        public int indexTAG_AuxiliaryKey;
        public SUBSYSTEMPanicKey PanicKey;
        public int indexTAG_PanicKey;
        /// <summary>
        /// Unlike its neighbours, FTCState has no indexTAG_ partner, although both state methods
        /// still set it.
        /// </summary>
        public SUBSYSTEMFTC FTCState;
        /// <summary>
        /// Neither constructor assigns this, so it holds default(DateTime), DateTime.MinValue,
        /// until something sets it.
        /// </summary>
        public DateTime dateLastUpdate;
        public int indexTAG_dateLastUpdate;
        public SUBSYSTEMCommand Command;
        public int indexTAG_Command;
        /// <summary>
        /// Both lists start empty; the two state methods only walk entries already present, so with
        /// empty lists their loops do nothing.
        /// </summary>
        public List<OPC_Zone> listZone;
        public List<OPC_Partition> listPartition;
        /// <summary>
        /// These three counts come from Config constants for the selected module; nothing in this
        /// class sizes or checks listZone or listPartition against them.
        /// </summary>
        public int numPartition; 
        public int numZone;
        public int numOutput;
        /// <summary>
        /// Starts at 0 in both constructors and is not changed by any method in this class.
        /// </summary>
        public int counterLessPoll;

        /// <summary>
        /// Builds a default instance with id 1, a PC4401 module and every status Unknown with its
        /// indexTAG_ set to -1.
        /// </summary>
        public OPC_SUBSYSTEM()
        {
            // Convert.ToInt16("1") parses to 1, so the default id is 1.
            this.intID = Convert.ToInt16("1");
            this.indexTAG_intID = -1;
            this.strDescription = "EXAMPLE";
            this.indexTAG_strDescription = -1;
            // The default module is PC4401, so the call to setValueInRelationToDataInterfaceModule
            // further down loads the PC4401 counts.
            this.DataInterfaceModule = SUBSYSTEMDataInterfaceModule.PC4401;
            this.strUserCode = "1234";
            this.serialPort = new SerialPort();
            this.strSerialPort_baudRate = string.Empty;
            this.strSerialPort_dataBits = string.Empty;
            this.strSerialPort_parity = string.Empty;
            this.strSerialPort_portName = string.Empty;
            this.strSerialPort_stopBits = string.Empty;
            // Must come after DataInterfaceModule is assigned, because it branches on that field
            // to pick the counts.
            this.setValueInRelationToDataInterfaceModule();
            this.tempCommandSended = string.Empty;

            // An instance starts as though an acknowledgement had just arrived and nothing is
            // outstanding: flag true, every counter 0.
            this.isReceivedAckPoll = true;
            this.numberMessageSentAfterNoAck = 0;
            this.numberAckPollReceivedToInit = 0;
            this.counterAckToSend = 0;

            this.ConfiguredFromXML = SUBSYSTEMConfigured.NotConfigured;
            this.indexTAG_ConfiguredFromXML = -1;         

            this.SerialPortState = SUBSYSTEMSerialPortState.Unknown;
            this.indexTAG_SerialPortState = -1;          

            // Both lists start empty; partitions and zones have to be added before the state
            // methods have anything to update.
            this.listZone = new List<OPC_Zone>();
            this.listPartition = new List<OPC_Partition>(); 
                                   

            this.ConnectionState = SUBSYSTEMConnectionState.Unknown;
            this.indexTAG_ConnectionState = -1; 

            this.PannelBatteryState = SUBSYSTEMPanelBattery.Unknown;
            this.indexTAG_PannelBatteryState = -1; 

            this.PannelACState = SUBSYSTEMPanelAC.Unknown;
            this.indexTAG_PannelACState = -1; 

            this.SystemBellState = SUBSYSTEMSystemBell.Unknown;
            this.indexTAG_SystemBellState = -1; 

            this.TLMLine1State = SUBSYSTEMTLMLine.Unknown;
            this.indexTAG_TLMLine1State = -1; 

            this.TLMLine2State = SUBSYSTEMTLMLine.Unknown;
            this.indexTAG_TLMLine2State = -1; 

            this.FTCState = SUBSYSTEMFTC.Unknown;
           
            this.WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Unknown;
            this.indexTAG_WirelessKeyBatteryState = -1; 

            this.HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Unknown;
            this.indexTAG_HandheldKeypadBatteryState = -1; 

            this.GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Unknown;
            this.indexTAG_GeneralSystemTamperState = -1; 

            this.AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Unknown;
            this.indexTAG_AuxiliaryInputAlarm = -1;

            this.HomeAutomation = SUBSYSTEMHomeAutomation.Unknown;
            this.indexTAG_HomeAutomation = -1;

            this.FireState = SUBSYSTEMFireState.Unknown;
            this.indexTAG_FireState = -1;

            this.WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Unknown;
            this.indexTAG_WireSmokeAlarmState = -1;

            this.WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Unknown;
            this.indexTAG_WireSmokeTroubleState = -1;

            this.CombusState = SUBSYSTEMCombusState.Unknown;
            this.indexTAG_CombusState = -1;

            this.GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Unknown;
            this.indexTAG_GeneralModuleCom = -1;

            this.GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Unknown;
            this.indexTAG_GeneralSystemTrouble = -1;

            this.Ground = SUBSYSTEMGround.Unknown;
            this.indexTAG_Ground = -1;

            this.PanelAux = SUBSYSTEMPanelAux.Unknown;
            this.indexTAG_PanelAux = -1;

            this.WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Unknown;
            this.indexTAG_WaterflowAlarm = -1;

            this.WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Unknown;
            this.indexTAG_WaterflowTrouble = -1;

            this.DuressAlarm = SUBSYSTEMDuressAlarm.Unknown;
            this.indexTAG_DuressAlarm = -1;

            this.FireKey = SUBSYSTEMFireKey.Unknown;
            this.indexTAG_FireKey = -1;

            this.AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Unknown;
            this.indexTAG_AuxiliaryKey = -1;

            this.PanicKey = SUBSYSTEMPanicKey.Unknown;
            this.indexTAG_PanicKey = -1;

            this.Command = SUBSYSTEMCommand.Unknown;
            this.indexTAG_Command = -1;

            // An empty array rather than null, so residual data can be measured from the start.
            this.bufferResidual = new byte[0];

            this.counterLessPoll = 0;
        }

        /// <summary>
        /// Takes every setting as a string; only the id is parsed here, and the serial strings are
        /// stored exactly as passed.
        /// </summary>
        public OPC_SUBSYSTEM(SUBSYSTEMConfigured _ConfiguredFromXML, string _strID, string _strDescription, string _strDataInterfaceModule, string _strUserCode, string _strSerialPort_baudRate, string _strSerialPort_parity,
                            string _strSerialPort_stopBits, string _strSerialPort_dataBits, string _strSerialPort_portName)
        {            
            // Convert.ToInt16 parses a decimal string: "12" gives 12, "70000" throws
            // OverflowException, "abc" throws FormatException, and a null string gives 0.
            this.intID = Convert.ToInt16(_strID);            
            this.strDescription = _strDescription;
            // Only the exact string "1" selects IT100; any other value, such as "2", " 1", an
            // empty string or null, selects PC4401.
            if (_strDataInterfaceModule == "1")
                this.DataInterfaceModule = SUBSYSTEMDataInterfaceModule.IT100;
            else
                this.DataInterfaceModule = SUBSYSTEMDataInterfaceModule.PC4401;

            this.strUserCode = _strUserCode;
            this.strSerialPort_baudRate = _strSerialPort_baudRate;
            this.strSerialPort_parity = _strSerialPort_parity;
            this.strSerialPort_stopBits = _strSerialPort_stopBits;
            this.strSerialPort_dataBits = _strSerialPort_dataBits;
            this.strSerialPort_portName = _strSerialPort_portName;
            // Comes after the module branch above so that the counts match the module just chosen;
            // for "1" this loads the IT100 counts.
            this.setValueInRelationToDataInterfaceModule();

            // Same starting handshake state as the parameterless constructor: flag true and every
            // counter 0.
            this.isReceivedAckPoll = true;
            this.numberMessageSentAfterNoAck = 0;
            this.numberAckPollReceivedToInit = 0;
            this.counterAckToSend = 0;

            this.tempCommandSended = string.Empty;

            // Taken from the caller here, whereas the parameterless constructor always uses
            // NotConfigured.
            this.ConfiguredFromXML = _ConfiguredFromXML;

            this.SerialPortState = SUBSYSTEMSerialPortState.Unknown;
                      
            // A fresh SerialPort with default settings; the stored strSerialPort_ strings are not
            // applied to it in this constructor.
            this.serialPort = new SerialPort();
           
            this.listZone = new List<OPC_Zone>();
            this.listPartition = new List<OPC_Partition>();
                  
            // Every panel status from here down starts as Unknown, the same baseline the
            // parameterless constructor uses.
            this.ConnectionState = SUBSYSTEMConnectionState.Unknown;

            this.PannelBatteryState = SUBSYSTEMPanelBattery.Unknown;

            this.PannelACState = SUBSYSTEMPanelAC.Unknown;

            this.SystemBellState = SUBSYSTEMSystemBell.Unknown;

            this.TLMLine1State = SUBSYSTEMTLMLine.Unknown;

            this.TLMLine2State = SUBSYSTEMTLMLine.Unknown;

            this.FTCState = SUBSYSTEMFTC.Unknown;

            this.WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Unknown;

            this.HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Unknown;

            this.GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Unknown;

            this.AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Unknown;

            this.HomeAutomation = SUBSYSTEMHomeAutomation.Unknown;

            this.FireState = SUBSYSTEMFireState.Unknown;

            this.WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Unknown;

            this.WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Unknown;

            this.CombusState = SUBSYSTEMCombusState.Unknown;

            this.GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Unknown;

            this.GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Unknown;

            this.Ground = SUBSYSTEMGround.Unknown;

            this.PanelAux = SUBSYSTEMPanelAux.Unknown;

            this.WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Unknown;

            this.WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Unknown;

            this.DuressAlarm = SUBSYSTEMDuressAlarm.Unknown;

            this.FireKey = SUBSYSTEMFireKey.Unknown;

            this.AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Unknown;

            this.PanicKey = SUBSYSTEMPanicKey.Unknown;

            this.Command = SUBSYSTEMCommand.Unknown;

            // Starts empty rather than null, as in the parameterless constructor.
            this.bufferResidual = new byte[0];

            this.counterLessPoll = 0;
        }    

        /// <summary>
        /// Marks the port closed and the link disconnected, then sets every panel status to
        /// Unknown; the id, serial settings, Command, ConfiguredFromXML, counters, buffer and lists
        /// stay as they were.
        /// </summary>
        public void setStateSUBSYSTEMToDisconnect()
        {
            // These two are the only fields given a definite value here, Close and Disconnected;
            // every status below becomes Unknown.
            this.SerialPortState = SUBSYSTEMSerialPortState.Close;

            this.ConnectionState = SUBSYSTEMConnectionState.Disconnected;

            this.PannelBatteryState = SUBSYSTEMPanelBattery.Unknown;

            this.PannelACState = SUBSYSTEMPanelAC.Unknown;

            this.SystemBellState = SUBSYSTEMSystemBell.Unknown;

            this.TLMLine1State = SUBSYSTEMTLMLine.Unknown;

            this.TLMLine2State = SUBSYSTEMTLMLine.Unknown;

            this.FTCState = SUBSYSTEMFTC.Unknown;

            this.WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Unknown;

            this.HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Unknown;

            this.GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Unknown;

            this.AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Unknown;

            this.HomeAutomation = SUBSYSTEMHomeAutomation.Unknown;

            this.FireState = SUBSYSTEMFireState.Unknown;

            this.WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Unknown;

            this.WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Unknown;

            this.CombusState = SUBSYSTEMCombusState.Unknown;

            this.GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Unknown;

            this.GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Unknown;

            this.Ground = SUBSYSTEMGround.Unknown;

            this.PanelAux = SUBSYSTEMPanelAux.Unknown;

            this.WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Unknown;

            this.WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Unknown;

            this.DuressAlarm = SUBSYSTEMDuressAlarm.Unknown;

            this.FireKey = SUBSYSTEMFireKey.Unknown;

            this.AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Unknown;

            this.PanicKey = SUBSYSTEMPanicKey.Unknown;

            // Resets only the alarm, arm, ready and trouble states of each partition already in
            // the list; the entries themselves are kept.
            for (int countPartition = 0; countPartition < this.listPartition.Count; countPartition++)
            {
                this.listPartition[countPartition].alarm = PartitionAlarmState.Unknown;
                this.listPartition[countPartition].arm = PartitionArmState.Unknown;
                this.listPartition[countPartition].ready = PartitionReadyState.Unknown;
                this.listPartition[countPartition].trouble = PartitionTroubleState.Unknown;
            }

            // Resets all eight per-zone states to Unknown; zones keep their place in the list, so
            // a later call to setStateSUBSYSTEMToConnectedFirstTime updates the same objects.
            for (int countZone = 0; countZone < this.listZone.Count; countZone++)
            {
                this.listZone[countZone].Open = ZoneOpenState.Unknown;
                this.listZone[countZone].Alarm = ZoneAlarmState.Unknown;
                this.listZone[countZone].Tamper = ZoneTamperState.Unknown;
                this.listZone[countZone].Fault = ZoneFaultState.Unknown;
                this.listZone[countZone].BatteryState = ZoneBatteryState.Unknown;
                this.listZone[countZone].DoorForcedState = ZoneDoorForcedState.Unknown;
                this.listZone[countZone].DoorOpenTooLongState = ZoneDoorOpenTooLongState.Unknown;
                this.listZone[countZone].BypassState = ZoneBypassState.Unknown;               
            }       
        }

        /// <summary>
        /// Sets the port to Open and the link to Connected, then gives every panel, partition and
        /// zone status a normal value in one pass; like the disconnect method it leaves counters,
        /// buffer, lists and Command alone.
        /// </summary>
        public void setStateSUBSYSTEMToConnectedFirstTime()
        {
            this.SerialPortState = SUBSYSTEMSerialPortState.Open;

            this.ConnectionState = SUBSYSTEMConnectionState.Connected;

            // Each panel status below is set to Normal, replacing the Unknown values left by
            // construction or by setStateSUBSYSTEMToDisconnect.
            this.PannelBatteryState = SUBSYSTEMPanelBattery.Normal;

            this.PannelACState = SUBSYSTEMPanelAC.Normal;

            this.SystemBellState = SUBSYSTEMSystemBell.Normal;

            this.TLMLine1State = SUBSYSTEMTLMLine.Normal;

            this.TLMLine2State = SUBSYSTEMTLMLine.Normal;

            this.FTCState = SUBSYSTEMFTC.Normal;

            this.WirelessKeyBatteryState = SUBSYSTEMWirelessKeyLowBattery.Normal;

            this.HandheldKeypadBatteryState = SUBSYSTEMHandheldKeypadLowBattery.Normal;

            this.GeneralSystemTamperState = SUBSYSTEMGeneralSystemTamper.Normal;

            this.AuxiliaryInputAlarm = SUBSYSTEMAuxiliaryInputAlarm.Normal;

            this.HomeAutomation = SUBSYSTEMHomeAutomation.Normal;

            this.FireState = SUBSYSTEMFireState.Normal;

            this.WireSmokeAlarmState = SUBSYSTEM2WireSmokeAlarmState.Normal;

            this.WireSmokeTroubleState = SUBSYSTEM2WireSmokeTroubleState.Normal;

            this.CombusState = SUBSYSTEMCombusState.Normal;

            this.GeneralModuleCom = SUBSYSTEMGeneralModuleCom.Normal;

            this.GeneralSystemTrouble = SUBSYSTEMGeneralSystemTrouble.Normal;

            this.Ground = SUBSYSTEMGround.Normal;

            this.PanelAux = SUBSYSTEMPanelAux.Normal;

            this.WaterflowAlarm = SUBSYSTEMWaterflowAlarm.Normal;

            this.WaterflowTrouble = SUBSYSTEMWaterflowTrouble.Normal;

            this.DuressAlarm = SUBSYSTEMDuressAlarm.Normal;

            this.FireKey = SUBSYSTEMFireKey.Normal;

            this.AuxiliaryKey = SUBSYSTEMAuxiliaryKey.Normal;

            this.PanicKey = SUBSYSTEMPanicKey.Normal;

            // Every existing partition is set to Armed and Ready, with alarm and trouble Normal,
            // whatever it reported before.
            for (int countPartition = 0; countPartition < this.listPartition.Count; countPartition++)
            {
                this.listPartition[countPartition].alarm = PartitionAlarmState.Normal;
                this.listPartition[countPartition].arm = PartitionArmState.Armed;
                this.listPartition[countPartition].ready = PartitionReadyState.Ready;
                this.listPartition[countPartition].trouble = PartitionTroubleState.Normal;
            }

            // Every existing zone is set to Quiet for open, alarm, tamper and fault, Normal for
            // battery and both door states, and Unbypassed.
            for (int countZone = 0; countZone < this.listZone.Count; countZone++)
            {
                this.listZone[countZone].Open = ZoneOpenState.Quiet;
                this.listZone[countZone].Alarm = ZoneAlarmState.Quiet;
                this.listZone[countZone].Tamper = ZoneTamperState.Quiet;
                this.listZone[countZone].Fault = ZoneFaultState.Quiet;
                this.listZone[countZone].BatteryState = ZoneBatteryState.Normal;
                this.listZone[countZone].DoorForcedState = ZoneDoorForcedState.Normal;
                this.listZone[countZone].DoorOpenTooLongState = ZoneDoorOpenTooLongState.Normal;
                this.listZone[countZone].BypassState = ZoneBypassState.Unbypassed;
            }        
        }

        /// <summary>
        /// Loads the partition, zone and output counts from the Config constants for the current
        /// module; it sets only these three fields and leaves the lists as they are.
        /// </summary>
        public void setValueInRelationToDataInterfaceModule()
        {
            // Only PC4401 takes this branch; IT100 and any other value of the enum fall to the
            // else branch and get the IT100 counts.
            if(this.DataInterfaceModule == SUBSYSTEMDataInterfaceModule.PC4401)
            {
                this.numPartition = Config._PC4401_NUM_PARTITION;
                this.numZone = Config._PC4401_NUM_ZONE;
                this.numOutput = Config._PC4401_NUM_OUTPUT;
            }
            else
            {
                this.numPartition = Config._IT100_NUM_PARTITION;
                this.numZone = Config._IT100_NUM_ZONE;
                this.numOutput = Config._IT100_NUM_OUTPUT;
            }
        }
    }
}
