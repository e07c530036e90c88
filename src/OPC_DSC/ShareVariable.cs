namespace OPC_DSC
{
#pragma warning disable 1591

   //[LOG]: attention console ......
   public enum enumIconMessageAttention//[LOG]
   { 
      infomation = 0,
      attention,
      error
   };
   
   //******************************************
   // Enumerazioni
   //******************************************
   internal enum LicenseState
   {
      /// <summary>
      /// Must be set to another state before use; -1 marks it as not yet initialised.
      /// </summary>
      none = -1, //stato non definito. deve essere inizializzato.

      DEMOversionStarting = 0, // avvio in versione demo
      /// <summary>
      /// 7200 seconds equals the 2-hour demo interval; the server must shut down after this.
      /// </summary>
      DEMOversionRunning = 1, // appena trascorsi 7200 seconde (2 ore), necessario arresto 
      DEMOversionExpired = 2, // versione DEMO terminata, server in stato di arresto.
      Licensed = 3 // versione licenziata, opc server software attivo.
   };
   /// <summary>
   /// The values 1..3 line up with the DETAIL_LOG range and with the _LOG_*_VALUE strings.
   /// </summary>
   internal enum enumLOGdetail { Low = 1, Medium = 2, High = 3 };
   
   /// <summary>
   /// Indica lo stato della comunicazione per il subSystem. 
   /// </summary>
   /// 
   internal enum Comunication { Started = 0, Stopped, Error};
   // Enumeration TAG OPC
   /// <summary>
   ///  Indica il tipo di tag speciale da gestire in funzione delle modifiche dei OPCitem, sia di scrittura che di lettura.
   ///  Settings RECONNECTION_FREQUENCY, SYSTEM_STATUS_UPDATE,if OPCClientItemState.Active;
   ///  Stato della connessione con il il subSystem.
   /// </summary>
   internal enum TypeTAG 
   { 
      NoCommandTag = 00,
      CommandSettingsReconnection,
      CommandSettingsSystemStatus ,
      CommandSUBSYSTEMConnection,
      CommandSUBSYSTEMDuressAlarm,
      CommandSUBSYSTEMFireKey,
      CommandSUBSYSTEMAuxiliaryKey,
      CommandSUBSYSTEMPanicKey,
      CommandSUBSYSTEMCommand,
      CommandPartitionArm,
      CommandPartitionAlarm,
      CommandPartitionCommand,
      CommandZoneBypass,
      CommandZoneCommand,
   };

   public enum EVI_enum_ConnectionType
   {
      AD = 1,
      Basic = 2,
      Current = 3,

   }//end, enumeration

   /// <summary>
   /// Indice della selezione: subSystem, entità, tag.
   /// </summary>
   public enum indexSelectionEntity
   {
      idSUBSYSTEM = 0,
      idEntity,
      idTags
   };

   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   /// 
   internal enum SUBSYSTEMConfigured { Configured = 0, NotConfigured };
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMSerialPortState { Unknown = -1, Open = 0, Close }; // stato della porta seriale.
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMConnectionState { Unknown = -1, Connected = 0, Disconnected };
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMPanelBattery { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMPanelAC { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMPanelAux { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMSystemBell { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMTLMLine { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMGeneralSystemTamper { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMGeneralSystemTrouble { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMGeneralModuleCom { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMWirelessKeyLowBattery { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMHandheldKeypadLowBattery { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMAuxiliaryInputAlarm { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMHomeAutomation { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMFireState { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEM2WireSmokeAlarmState { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEM2WireSmokeTroubleState { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMCombusState { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMGround { Unknown = -1, Normal = 0, Fault }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMWaterflowAlarm { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMWaterflowTrouble { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMDuressAlarm { Unknown = -1, Normal = 0, Alarm }
      /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
      internal enum SUBSYSTEMFireKey { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMAuxiliaryKey { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMPanicKey { Unknown = -1, Normal = 0, Alarm }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMFTC { Unknown = -1, Normal = 0, Trouble }
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMCommand { Unknown = -1, Poll = 10, StatusRequest, SetTimerAndDate, ResetDuressAlarm, LabelRequest = 30, TimeStampControl, TimeDateBroadcastControl, TemperatureBroadcastControl, VirtualKeypadControl, TriggerPanicAlarm, GetTemperatureSetPoint, BaudRateChange};
   /// <summary>
   /// Indica lo state del subSystem. 
   /// </summary>
   internal enum SUBSYSTEMDataInterfaceModule { PC4401 = 0, IT100 };

   // Enumeration Partition
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionArmState { Unknown = -1, Armed = 0, Disarmed = 1 };
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionReadyState { Unknown = -1, Ready = 0, NoReady };
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionAlarmState { Unknown = -1, Normal = 0, Alarm = 1 };
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionTroubleState { Unknown = -1, Normal = 0, Trouble = 1 };
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionOutputState { Unknown = -1, Deactivate = 0, Activate = 1 };
   /// <summary>
   /// Indica lo state del Partition. 
   /// </summary>
   internal enum PartitionCommand
   { Unknown = -1 
     , Arm = 10, Disarm = 11, Reset = 12
     , ArmStay = 30, ArmArmedNoEntryDelay = 31, ArmWithCode = 32
   }; // enumerazione dei valori letti dal campo COMMAND del partition

   // Enumeration Zone
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneAlarmState { Unknown = -1, Quiet = 0, Active = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneTamperState { Unknown = -1, Quiet = 0, Active = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneFaultState { Unknown = -1, Quiet = 0, Active = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneBatteryState { Unknown = -1, Normal = 0, Alarm = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneDoorForcedState { Unknown = -1, Normal = 0, Alarm = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneDoorOpenTooLongState { Unknown = -1, Normal = 0, Alarm = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneOpenState { Unknown = -1, Quiet = 0, Active = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneBypassState { Unknown = -1, Unbypassed = 0, Bypassed = 1 };
   /// <summary>
   /// Indica lo state del Zone. 
   /// </summary>
   internal enum ZoneCommand { Unknown = -1, Bypass = 20, Unbypass = 21 };
   // ---- Indicazione del tipo di DSC-notification nel comando ----
   /// <summary>
   /// Indica lo state del DSC-notification. 
   /// </summary>
   internal enum DSCMessage
   {
       /// <summary>
       /// Error = -1 means the notification did not map to any known message; the rest count up
       /// from 0 in the order listed, so inserting a member shifts every later value.
       /// </summary>
       Error = -1, 
       CommandAck = 0, CommandError, SystemError, 
       TimeDateBroadcast, RingDetected, IndoorTemperatureBroadcast, OutdoorTemperatureBroadcast,
       ThermostatSetPoints, BroadcastLabel, BaudRateSet, ZoneAlarm, ZoneAlarmRestore,
       ZoneTamper, ZoneTamperRestore, ZoneFault, ZoneFaultRestore, ZoneOpen, ZoneRestored,
       DuressAlarm, FireKeyAlarm, FireKeyRestoral, AuxKeyAlarm, AuxKeyRestoral, PanicKeyAlarm, PanicKeyrestoral,
       AuxInputAlarm, AuxInputAlarmRestored, PartitionReady, PartitionNotReady, PartitionArmed,
       PartitionInReadyToForceArm, PartitionInAlarm, PartitionDisarmed, ExitDelayInProgress, EntryDelayInProgress,
       //ALPHA il messaggio "commad output in prorgess" è uno solo
       KeypadLockOut, KeypadBlanking, CommandOutputInProgress, InvalidAccessCode, 
       FunctionNotAvailable, FailToArm, PartitionBusy, UserClosing, SpecialClosing, PartialClosing,
       UserOpening, SpecialOpening, PanelBatteryTrouble, PanelBatteryTroubleRestore, PanelACTrouble,
       PanelACRestore, SystemBellTrouble, SystemBellTroubleRestoral, TLMLine1Trouble, TLMLine1TroubleRestored,
       TLMLine2Trouble, TLMLine2TroubleRestored, FTCTrouble, BufferNearFull, 
       GeneralDeviceLowBattery, GeneralDeviceLowBatteryRestore, WirelessKeyLowBatteryTrouble,
       WirelessKeyLowBatteryTroubleRestore, HandheldKeypadLowBatteryTrouble, HandheldKeypadLowBatteryTroubleRestored,
       GeneralSystemTamper, GeneralSystemTamperRestore, 
       HomeAutomationTrouble, HomeAutomationTroubleRestore, TroubleStatus, TroubleStatusRestore, FireTroubleAlarm, FireTroubleAlarmRestored,
       CodeRequired, LCDUpdate, LCDCursor, LEDStatus,
       BeepStatus, ToneStatus, BuzzerStatus, DoorChimeStatus,
       SoftwareVersion
   };
   
   //---------- COMANDI che il proxy manda al DSC ---------
   // Indicazione del comando nel gruppo ...1_SUBSYSTEM_1_command... dell'XML file.
   //  TRADUZIONE TRA IL COMANDO SCELTO DAL CLIENT ED IL VALORE DI ACCESSO AL BUFFER come valorizzato nel file XML
   /// <summary>
   /// Indica lo state del subsystemCommand. 
   /// </summary>
   internal enum DSCCommandSetCommand
   {
      Poll = SUBSYSTEMCommand.Poll - SUBSYSTEMCommand.Poll,
      StatusRequest = SUBSYSTEMCommand.StatusRequest - SUBSYSTEMCommand.Poll,
      LabelRequest = 2,
      /// <summary>
      /// SetTimeAndDate is pinned to 3, which does not follow from SUBSYSTEMCommand.SetTimerAndDate
      /// (12 - 10 = 2).
      /// </summary>
      SetTimeAndDate = 3,// inserimento comando SETTIMERANDDATE a valore 3.
      CodeSend = 4,
   };
   // Indicazione del comando nel gruppo ...1_SUBSYSTEM_1_command... dell'XML file.
   // Enumeration 
   /// <summary>
   /// Indica lo state del subsystemCommand. 
   /// </summary>
   internal enum DSCCommandPartitionArmControl
   {
      /// <summary>
      /// Implicit values run from 0 to 3; the order is significant.
      /// </summary>
      PartitionArmControl_Away,
      PartitionArmControl_Stay,
      PartitionArmControl_Armed,
      PartitionArmControl_WithCode
   };
   // Indicazione del comando nel gruppo ...1_SUBSYSTEM_1_command... dell'XML file.
   // Enumeration TriggerPanicAlarm
   /// <summary>
   /// Indica lo state del TriggerPanicAlarm. 
   /// </summary>
   internal enum DSCCommandTriggerPanicAlarm
   {
      /// <summary>
      /// Implicit values run from 0 to 2 in the order listed.
      /// </summary>
      Fire,
      Ambulance,
      Panic
   };
#pragma warning restore 1591
}
