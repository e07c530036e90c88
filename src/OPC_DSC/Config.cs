/*
 * Compile-time settings for an OPC server that talks to alarm panels over serial ports. It holds
 * window sizes, return codes, user-facing message text, and zone, partition and output counts for
 * the two data interface modules. It also holds the allowed ranges and defaults for values read
 * from the XML configuration file, the XML element names and the OPC tag names. Each _XML_DEFAULT_
 * value pairs with the _TAG_XML_ element that shares its suffix. Two enums of image-list indexes
 * close the file, and one of them is built from the _ICON_ constants.
 */
using System;
using System.Windows.Forms;

namespace OPC_DSC
{
   /// <summary>
   /// Holds only internal const members, so it is read as Config.Name and never needs an instance.
   /// Each value is a compile-time constant copied into the code that reads it, so a change reaches
   /// that code only when it is rebuilt.
   /// </summary>
   class Config
   {
      /// <summary>
      /// 120 × 60 × 1000 gives 7,200,000 milliseconds, well below int.MaxValue. This is the same
      /// two-hour span as the 7200 seconds in LicenseState's comments and the wording of
      /// _MSG_DEMO_SESSION_START_2, which are separate values that must be edited together.
      /// </summary>
      internal const int _TIMER_DEMO_VERSION_INTERVAL = 120 * 60 * 1000;// 120 minutes; 
      internal const bool _IS_ENABLE_PROTOCOL = true;
      /// <summary>
      /// Medium is 2 in enumLOGdetail, inside the 1 to 3 range of the _SUBSYSTEM_DETAIL_LOG bounds
      /// and equal to _LOG_MEDIUM_VALUE.
      /// </summary>
      internal const enumLOGdetail _IS_LOG_VERBOSE = enumLOGdetail.Medium;
      /// <summary>
      /// Size in bytes, typed long: 2,048,000 is 2000 × 1024, so 2000 KiB, just under the 2,097,152
      /// bytes of 2 MiB.
      /// </summary>
      internal const long _MAX_BYTE_LOG_FILE = 2048000;
      /// <summary>
      /// Normal window size; both axes stay above the minimums below (666 &gt; 300 and 210 &gt;
      /// 180), so the normal size is never smaller than the minimum.
      /// </summary>
      internal const int _WIDTH_NORMAL = 666;
      internal const int _HEIGHT_NORMAL = 210;
      internal const int _WIDTH_MIN = 300;
      internal const int _HEIGHT_MIN = 180;
      // OPC-DSC 
      internal const int _ID_INTOUTPUT_COMMAND_SETMASKOUTPUT = 8;
      /// <summary>
      /// Zero means success and each error code here is negative and distinct, from -11 to -14, so
      /// success and the four serial port errors never share a value.
      /// </summary>
      internal const int _OK = 0;
      internal const int _ERROR_SERIALPORT_NOT_FOUND = -11;
      internal const int _ERROR_SERIALPORT_NOT_OPEN = -12;
      internal const int _ERROR_SERIALPORT_NAME_PORT_NOT_SUPPORTED = -13;
      internal const int _ERROR_SERIALPORT_ERROR_SEND = -14;
      //*******************************
      // property form
      internal const string _TitleForm = "OPC-SERVER DSC";
      internal const string _TitleFormDEMO = "DEMO version";
      // property assemblyInfo
      internal const string _Title = "OPC-DSC";
      internal const string _Description = "BRADATO OPC Server - DSC";
      internal const string _Configuration = "";
      internal const string _Company = "BRADATO";
      internal const string _Product = "OPC Server DSC";
      internal const string _Copyright = "Copyright ©  2013";
      internal const string _Trademark = "";
      internal const string _Culture = "";
      internal const string _Version = "1.0.2.0";
      //**********************************
      //******* OPC SERVER  **************
      //**********************************
      // PC4401: 128 zone, 8 partizioni, 8 output.
      internal const int _PC4401_NUM_ZONE = 128;
      /// <summary>
      /// The two modules differ in zones (128 against 64) and outputs (8 against 4) but share 8
      /// partitions, so each count must be read from the pair that matches the subsystem's module.
      /// </summary>
      internal const int _PC4401_NUM_PARTITION = 8;
      internal const int _PC4401_NUM_OUTPUT = 8;

      // IT100: 64 zone, 8 partizioni, 4 output.
      internal const int _IT100_NUM_ZONE = 64;
      internal const int _IT100_NUM_PARTITION = 8;
      internal const int _IT100_NUM_OUTPUT = 4;
      //---------------
      // number TAG USING
      internal const int _NUM_TAGs_SETTINGS = 4;
      /// <summary>
      /// Nine zone tag names and five partition tag names are listed further down. The module with
      /// 9 zone tags and the one with 5 partition tags use the full lists, while the other counts
      /// use fewer names.
      /// </summary>
      internal const int _PC4401_NUM_TAGs_SUBSYSTEM = 29;
      internal const int _IT100_NUM_TAGs_SUBSYSTEM = 22;
      internal const int _PC4401_NUM_TAGs_ZONE = 9;
      internal const int _IT100_NUM_TAGs_ZONE = 5;
      internal const int _PC4401_NUM_TAGs_PARTITION =4;
      internal const int _IT100_NUM_TAGs_PARTITION = 5;

      internal const int _NUM_MAX_ROWs_LOG = 100;
      // intervallo: valore dei singoli parametri si XML file
      internal const int _NUM_MAX_SUBSYSTEM_RECONNECTION_FREQUENCY = 60 * 60 * 10;
      internal const int _NUM_MIN_SUBSYSTEM_RECONNECTION_FREQUENCY = 1;

      /// <summary>
      /// Same 36,000 upper bound as reconnection, but the lower bound here is 5 rather than 1. The
      /// default of "60" sits inside it.
      /// </summary>
      internal const int _NUM_MAX_SUBSYSTEM_SYSTEM_STATUS_UPDATE = 60 * 60 * 10;
      internal const int _NUM_MIN_SUBSYSTEM_SYSTEM_STATUS_UPDATE = 5;

      /// <summary>
      /// Retry bounds 1 to 50; the default of "3" in _XML_DEFAULT_SETTINGS__NUM_RETRY_POLLING sits
      /// inside.
      /// </summary>
      internal const int _NUM_MAX__NUM_RETRY_POLLING = 50;
      internal const int _NUM_MIN__NUM_RETRY_POLLING = 1;

      /// <summary>
      /// The range 1 to 3 matches enumLOGdetail Low = 1 through High = 3, so any in-range value
      /// casts to a defined member, while 0 or 4 would not.
      /// </summary>
      internal const int _NUM_MAX_SUBSYSTEM_DETAIL_LOG = 3;
      internal const int _NUM_MIN_SUBSYSTEM_DETAIL_LOG = 1;

      /// <summary>
      /// Between 1 and 10 subsystems; _XML_DEFAULT_OPC_PROTOCOL_MaxNumberSUBSYSTEM starts at the
      /// lower end, "1".
      /// </summary>
      internal const int _NUM_MAX_SUBSYSTEM_CONFIG = 10;
      internal const int _NUM_MIN_SUBSYSTEM_CONFIG = 1;

      internal const int _NUM_MAX_RTU_CONFIG = 16;
      internal const int _NUM_MIN_RTU_CONFIG = 1;

      // **** BRADATO OPC server - RTU *****
      internal const string _GUID_BRADATO_OPC_DSC = "476A8926-B837-4D3E-96C6-3238FA0B7BC1";
      internal const string _DESCR_OPC = "BRADATO OPC Server - DSC";
      internal const string _NAME_LOG = "OPC-DSC.txt";
      /// <summary>
      /// Holds the same text as _XML_DEFAULT_OPC_PROTOCOL_OPC_name, just as _DESCR_OPC,
      /// _VENDOR_INFO, _Description and the default description share one text. They are separate
      /// constants, so renaming the server means editing each one.
      /// </summary>
      internal const string _NAME_OPC = "BRADATO.OPC-DSC";
      internal const string _NAME_OPC_EXE = "OPC-DSC.exe";
      internal const string _NAME_SERVER = "OPC-DSC";
      internal const string _PATH_LOG_OPC = @"c:\BRADATO.OPC-DSC.txt";
      internal const string _VENDOR_INFO = "BRADATO OPC Server - DSC";
      /// <summary>
      /// A file-name prefix ending in an underscore, not a complete name. Its path begins with the
      /// directory on the next line, so files named from it land in that directory.
      /// </summary>
      internal const string _NAME_LOG_FILE = @"C://OPC-DSC//LOG//OPC_DSC_LOG_";
      internal const string _NAME_LOG_DIRECTORY_OPC_LOG = @"C://OPC-DSC//LOG";
      internal const string _LOG_LOW = "LOW";
      internal const string _LOG_MEDIUM = "MEDIUM";
      internal const string _LOG_HIGH = "HIGH";
      /// <summary>
      /// The string values mirror enumLOGdetail: for example, High cast to int is 3, and its
      /// ToString() is "3", equal to _LOG_HIGH_VALUE.
      /// </summary>
      internal const string _LOG_LOW_VALUE = "1";
      internal const string _LOG_MEDIUM_VALUE = "2";
      internal const string _LOG_HIGH_VALUE = "3";
      internal const string _SOURCE_OPC_SERVER = "OPC Server";
      internal const string _SOURCE_DSC = "DSC";
      internal const string _SOURCE_WTOPCSvr = "WTOPCSvr";

      internal const string _BUTTON_SIMULATION = "Simulation";
      internal const string _BUTTON_REAL_DATA = "Real Data";
      internal const int _TIMER_SIMULATION = 3000;

      // dialog module
      internal const string _ERROR = "Error";
      internal const string _EXIT = "Are you sure you want to close the application?";
      internal const string _RESTART_SERVER = "ATTENTION! The new configuration includes the change of parameters needed to create the static number of opc tags. If you load the new configuration, the system will stop the server and recreate the tags, then re-enable the functionality. Are you sure you want to change the configuration?";
      internal const string _CLEAR_LOG = "Are you sure you want to clear all application's Log?";
      internal const string _PATH_INCORRECT = "Incorect absolute Path";
      internal const string _QUESTION = "Question";
      internal const string _REGISTRATION = "Registration: ";
      internal const string _REGISTRATION_DELETE = "Delete registration: ";
      internal const string _UPDATE_ALL_STATUS = "Are you sure you want reload xml file?";
      internal const string _UPDATE_SYSTEM_CONFIGURATION = "Are you sure you want Save new System Configuration?";
      // dialog serial port connection
      internal const string _CONNECT_IN_PROGRESS = "Connection in progress";
      internal const string _CONNECTED = "Connected";
      internal const string _DISCONNECTED = "Disconnected";

      internal const string _ERROR_MEMORY_ALLOCATION = @"Memory Allocation Error";
      internal const string _NO_SERVER_CONFIGURED = "No server configured";
      internal const string _MSG_INFO_SERVICE_STARTED = "Service started.";
      internal const string _MSG_INFO_LOADING_CONFIGURATION = "Loading XML Configuration";
      internal const string _MSG_INFO_LOAD_SETTINGS = "Loaded and initialized: SETTINGS, successfully.";
      internal const string _MSG_INFO_INITIALIZATION = "OPC Server Session Initialization";
      /// <summary>
      /// Format string with two placeholders, so String.Format needs two arguments. For example, 3
      /// and 10 give "Number SUBSYSTEM Configured = 3, Max. Number SUBSYSTEM = 10."
      /// </summary>
      internal const string _MSG_INFO_NUMSUBSYSTEM_VS_MAXNUMSUBSYSTEM = "Number SUBSYSTEM Configured = {0}, Max. Number SUBSYSTEM = {1}.";
      internal const string _MSG_INFO_INITIALIZATION_WTOPCSVR = "Initiating OPC comunication.";
      internal const string _MSG_INFO_LOG_LOW = "Changed the level of detail of the Log: LOW detail.";
      internal const string _MSG_INFO_LOG_MEDIUM = "Changed the level of detail of the Log: MEDIUM detail.";
      internal const string _MSG_INFO_LOG_HIGH = "Changed the level of detail of the Log: HIGH detail.";
      internal const string _MSG_INFO_STARTING_UPDATE = "Starting Update System Status";
      internal const string _MSG_INFO_TIMER_CONNECTION_START = "Starting Timer Connection Management";
      internal const string _MSG_INFO_TIMER_CONNECTION_STOP = "Stopping Timer Connection Management";
      internal const string _MSG_INFO_TIMER_STATUS_START = "Starting Timer Status Management";
      internal const string _MSG_INFO_TIMER_STATUS_STOP = "Stopping Timer Status Management";
      internal const string _MSG_ERROR_SERVICE_STARTED = "Service no started.";
      internal const string _MSG_ERROR_DIRECTORY_LOG_CREATION = "Creation directory log.";
      internal const string _MSG_ERROR_DLL_LOADING =
            "Error dll loading. Check file presence: WTOPCSvr.dll, BRADATO_OPC_Library.dll, into the folder where the application runs. ";

      internal const string _MSG_ERROR_COMMAND_NO_VALID = "COMMAND: no valid";
      /// <summary>
      /// Takes two arguments: with 4 and 3 it reads "Delete SUBSYSTEM 4, is possible to manage only
      /// 3 SUBSYSTEM(s)." The message on the following constant takes one argument.
      /// </summary>
      internal const string _MSG_ATTENTION_SUBSYSTEM_DELETE_WITHOUT_RANGE =
         "Delete SUBSYSTEM {0}, is possible to manage only {1} SUBSYSTEM(s)." ;
      internal const string _MSG_ATTENTION_SUBSYSTEM_MANAGED_AFTER_DELETION = "Managed {0} SUBSYSTEM(s).";
      internal const string _MSG_DEMO_SESSION_START_1 = "Some required OPC-DSC licenses are not installed.";
      /// <summary>
      /// The "2 hour" in this text is written out by hand and does not follow
      /// _TIMER_DEMO_VERSION_INTERVAL if that value changes.
      /// </summary>
      internal const string _MSG_DEMO_SESSION_START_2 = "OPC-Server will run in DEMO version for 2 hour.";
      internal const string _MSG_DEMO_SESSION_ELAPSED_1 = "DEMO version timeout has expired.";
      internal const string _MSG_DEMO_SESSION_ELAPSED_2 = "OPC-Server is shutting down.";
      internal const string _MSG_LICENSED_SESSION_1 = "Product Licenses are installed correctly.";
      internal const string _MSG_LICENSED_SESSION_2 = "Product Licensed by BRADATO.";
      // configuration XML file
      internal const string _NAME_XML = "Configurator.xml";
      // ICO identification
      internal const int _ICON_SELECTION = 0;
      internal const int _ICON_TAG = 1;
      internal const int _ICON_WRITE = 2;
      internal const int _ICON_SETTINGS = 3;
      internal const int _ICON_RED = 4;
      internal const int _ICON_GREEN = 5;
      internal const int _ICON_CAMERA = 6;
      internal const int _ICON_MICROPHONE = 7;
      internal const int _ICON_INPUT = 8;
      internal const int _ICON_OUTPUT = 9;
      internal const int _ICON_SPEAKER = 10;
      internal const int _ICON_NO_DEVICE = 11;
      internal const int _ICON_PARTITION = 12;
      internal const int _ICON_ZONE = 13;

      //ALLOWED MASK OUTPUT
      internal const string _MASK_FF = "11111111";
      internal const string _MASK_DF = "11011111";
      internal const string _MASK_F3 = "11110011";
      internal const string _MASK_FD = "11111101";

      //*******************************
      // property I/O XML file
      // NO DECIMAL FORMAT
      internal const int _numberXMLElement = 7;// number elements for SETTINGS XML file.

      /// <summary>
      /// Defaults are strings so they can go straight into the XML file. Each lies inside its range
      /// above: 3 within 1–36,000, 60 within 5–36,000, 3 within 1–50, and 1 within 1–3.
      /// </summary>
      internal const string _XML_DEFAULT_SETTINGS_RECONNECTION_FREQUENCY = "3";
      internal const string _XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE = "60";
      internal const string _XML_DEFAULT_SETTINGS__NUM_RETRY_POLLING = "3";
      internal const string _XML_DEFAULT_SETTINGS_DETAIL_LOG = "1";

      internal const string _XML_DEFAULT_OPC_PROTOCOL_Delimiter = ".";
      internal const string _XML_DEFAULT_OPC_PROTOCOL_OPC_name = "BRADATO.OPC-DSC";
      internal const string _XML_DEFAULT_OPC_PROTOCOL_OPC_description = "BRADATO OPC Server - DSC";
      internal const string _XML_DEFAULT_OPC_PROTOCOL_MaxNumberSUBSYSTEM = "1";

      /// <summary>
      /// "None" and "One" are member names of System.IO.Ports.Parity and StopBits, so Enum.Parse on
      /// those types accepts them. Baud rate and data bits are decimal text.
      /// </summary>
      internal const string _XML_DEFAULT_SUBSYSTEM_SERIAL_PORT_BAUDRATE = "9600";
      internal const string _XML_DEFAULT_SUBSYSTEM_SERIAL_PORT_PARITY = "None";
      internal const string _XML_DEFAULT_SUBSYSTEM_SERIAL_PORT_STOPBITS = "One";
      internal const string _XML_DEFAULT_SUBSYSTEM_SERIAL_PORT_DATABITS = "8";
      internal const string _XML_DEFAULT_SUBSYSTEM_SERIAL_PORT_PORTNAME = "COM1";
      internal const string _XML_DEFAULT_SUBSYSTEM_ID = "1";
      internal const string _XML_DEFAULT_SUBSYSTEM_Description = "EXAMPLE";
      /// <summary>
      /// "0" matches the first member of SUBSYSTEMDataInterfaceModule, whose two members are 0 and
      /// 1.
      /// </summary>
      internal const string _XML_DEFAULT_SUBSYSTEM_DATA_INTERFACE_MODULE = "0";
      internal const string _XML_DEFAULT_SUBSYSTEM_USER_CODE = "1234";

      /// <summary>
      /// Several XML names repeat tag names further down: "SETTINGS" and "Maximum_number_SUBSYSTEM"
      /// appear in both groups as separate constants, so changing one does not change the other.
      /// </summary>
      internal const string _TAG_XML_SETTINGS = "SETTINGS";
      internal const string _TAG_XML_SETTINGS_RECONNECTION_FREQUENCY = "RECONNECTION_FREQUENCY";
      internal const string _TAG_XML_SETTINGS_SYSTEM_STATUS_UPDATE = "SYSTEM_STATUS_UPDATE";
      internal const string _TAG_XML_SETTINGS__NUM_RETRY_POLLING = "NUM_RETRY_POLLING";
      internal const string _TAG_XML_SETTINGS_DETAIL_LOG = "DETAIL_LOG";

      internal const string _TAG_XML_OPC_PROPERTY = "OPC_PROTOCOL";
      internal const string _TAG_XML_OPC_PROPERTY_DELIMITER = "Delimiter";
      internal const string _TAG_XML_OPC_PROPERTY_NAME = "OPC_name";
      internal const string _TAG_XML_OPC_PROPERTY_DESCRIPTION = "OPC_description";
      internal const string _TAG_XML_OPC_PROPERTY_MAX_NUM_SUBSYSTEM = "Maximum_number_SUBSYSTEM";

      internal const string _TAG_XML_SUBSYSTEM = "SUBSYSTEM";
      internal const string _TAG_XML_SUBSYSTEM_ID = "ID";
      internal const string _TAG_XML_SUBSYSTEM_DESCRIPTION = "Description";
      internal const string _TAG_XML_SUBSYSTEM_DATA_INTERFACE_MODULE = "DataInterfaceModule";
      internal const string _TAG_XML_SUBSYSTEM_USER_CODE = "UserCode";
      internal const string _TAG_XML_SUBSYSTEM_SERIALPORT_BAUDRATE = "BaudRate";
      internal const string _TAG_XML_SUBSYSTEM_SERIALPORT_PARITY = "Parity";
      internal const string _TAG_XML_SUBSYSTEM_SERIALPORT_STOPBITS = "StopBits";
      internal const string _TAG_XML_SUBSYSTEM_SERIALPORT_DATABITS = "DataBits";
      internal const string _TAG_XML_SUBSYSTEM_SERIALPORT_PORTNAME = "PortName";
 
      //*****************************
      // tag for subSystem
      internal const string _TAG_SETTINGS = "SETTINGS";
      /// <summary>
      /// Unlike the XML element names, these two tag names carry a "[s]" suffix inside the string
      /// itself.
      /// </summary>
      internal const string _TAG_SETTINGS_RECONNECTION_FREQUENCY = "ReconnectionFrequency[s]";
      internal const string _TAG_SETTINGS_SYSTEM_STATUS_UPDATE = "System_status_update[s]";
      internal const string _TAG_SETTINGS_MAX_NUM_SUBSYSTEM = "Maximum_number_SUBSYSTEM";
      internal const string _TAG_SETTINGS_DATE_XML_UPLOADED = "Date_XML_Upload";
      // SUBSYSTEM
      internal const string _TAG_SUBSYSTEM = "SUBSYSTEM";
      internal const string _TAG_SUBSYSTEM_CONFIGURED = "Configured";
      internal const string _TAG_SUBSYSTEM_ID = "ID";
      internal const string _TAG_SUBSYSTEM_DESCRIPTION = "Description";
      internal const string _TAG_SUBSYSTEM_SERIALPORT_STATE = "SerialPortState";
      internal const string _TAG_SUBSYSTEM_CONNECTION = "ConnectionState";

      internal const string _TAG_SUBSYSTEM_PANEL_BATTERY_STATE = "PannelBatteryState";
      internal const string _TAG_SUBSYSTEM_PANEL_AC_STATE = "PannelACState";
      internal const string _TAG_SUBSYSTEM_PANEL_AUX = "PanelAux";

      internal const string _TAG_SUBSYSTEM_SYSTEM_BELL_STATE = "SystemBellState";
      internal const string _TAG_SUBSYSTEM_TLM_LINE1_STATE = "TLMLine1State";
      internal const string _TAG_SUBSYSTEM_TLM_LINE2_STATE = "TLMLine2State";
      internal const string _TAG_SUBSYSTEM_GENERAL_SYSTEM_TAMPER_STATE = "GeneralSystemTamperState";
      internal const string _TAG_SUBSYSTEM_GENERAL_SYSTEM_TROUBLE = "GeneralSystemTrouble";
      internal const string _TAG_SUBSYSTEM_GENERAL_MODULE_COM = "GeneralModuleCom";
      internal const string _TAG_SUBSYSTEM_WIRELESSKEYBATTERYSTATE = "WirelessKeyBatteryState";
      internal const string _TAG_SUBSYSTEM_HANDHELD_KEYPAD_BATTERY_STATE = "HandheldKeypadBatteryState";

      internal const string _TAG_SUBSYSTEM_AUXILIARY_INPUT_ALARM = "AuxiliaryInputAlarm";
      internal const string _TAG_SUBSYSTEM_HOME_AUTOMATION = "HomeAutomation";
      internal const string _TAG_SUBSYSTEM_FIRE_STATE = "FireState";
      internal const string _TAG_SUBSYSTEM_WIRE_SMOKE_ALARM = "WireSmokeAlarmState";
      internal const string _TAG_SUBSYSTEM_WIRE_SMOKE_TROUBLE = "WireSmokeTroubleState";
      internal const string _TAG_SUBSYSTEM_COMBUS_STATE = "CombusState";
      internal const string _TAG_SUBSYSTEM_GROUND = "Ground";
      internal const string _TAG_SUBSYSTEM_WATERFLOW_ALARM = "WaterflowAlarm";
      internal const string _TAG_SUBSYSTEM_WATERFLOW_TROUBLE = "WaterflowTrouble";
      internal const string _TAG_SUBSYSTEM_DURESS_ALARM = "DuressAlarm";
      internal const string _TAG_SUBSYSTEM_FIRE_KEY = "FireKey";
      internal const string _TAG_SUBSYSTEM_AUXILIARY_KEY = "AuxiliaryKey";
      internal const string _TAG_SUBSYSTEM_PANIC_KEY = "PanicKey";
      internal const string _TAG_SUBSYSTEM_LAST_UPDATE = "LastUpdate";
      /// <summary>
      /// "Command" is also the text of the partition and zone command tags, and "Alarm" appears
      /// under both partition and zone. These names are told apart only by the group they sit
      /// under.
      /// </summary>
      internal const string _TAG_SUBSYSTEM_COMMAND = "Command";
      // PARTITION
      internal const string _TAG_SUBSYSTEM_PARTITION = "PARTITION";
      internal const string _TAG_SUBSYSTEM_PARTITION_READY = "Ready";
      internal const string _TAG_SUBSYSTEM_PARTITION_ALARM = "Alarm";
      internal const string _TAG_SUBSYSTEM_PARTITION_ARM = "Arm";
      internal const string _TAG_SUBSYSTEM_PARTITION_TROUBLE = "Trouble";
      internal const string _TAG_SUBSYSTEM_PARTITION_COMMAND = "Command";
      // ZONE
      internal const string _TAG_SUBSYSTEM_ZONE = "ZONE";
      internal const string _TAG_SUBSYSTEM_ZONE_OPEN = "Open";
      internal const string _TAG_SUBSYSTEM_ZONE_ALARM = "Alarm";
      internal const string _TAG_SUBSYSTEM_ZONE_TAMPER = "Tamper";
      internal const string _TAG_SUBSYSTEM_ZONE_FAULT = "Fault";
      internal const string _TAG_SUBSYSTEM_ZONE_BATTERY_STATE = "Battery";
      internal const string _TAG_SUBSYSTEM_ZONE_DOOR_FORCED_STATE = "DoorForcedState";
      internal const string _TAG_SUBSYSTEM_ZONE_DOOR_OPEN = "DoorOpenAlarmState";
      internal const string _TAG_SUBSYSTEM_ZONE_BYPASS ="Bypass";
      internal const string _TAG_SUBSYSTEM_ZONE_COMMAND = "Command";

      //Value TAG SUBSYSTEM.
      internal const int _TAG_VALUE_SUBSYSTEM_ID_UNKNOWN = -1;
      internal const string _TAG_VALUE_SUBSYSTEM_DESCRIPTION_UNKNOWN = "Unknown";
      internal const string _TAG_VALUE_SUBSYSTEM_IP_UNKNOWN = "Unknown";
      internal const string _TAG_VALUE_SUBSYSTEM_USER_UNKNOWN = "Unknown";
      internal const string _TAG_VALUE_SUBSYSTEM_LAST_UPDATE = "Unknown";
      //****************************
      // Entity signal state
      internal const short _TAG_VALUE_SUBSYSTEM_ENTITY_SIGNAL_STATE_UNKNOWN = -1;
      /// <summary>
      /// Zero is none of the three states, and FALSE is 1, not 0, so a value of 1 means false here
      /// and 2 means true.
      /// </summary>
      internal const short _TAG_VALUE_SUBSYSTEM_ENTITY_SIGNAL_STATE_FALSE = 1;
      internal const short _TAG_VALUE_SUBSYSTEM_ENTITY_SIGNAL_STATE_TRUE = 2;
      // Entity command
      internal const string _TAG_VALUE_SUBSYSTEM_ENTITY_COMMAND_UNKNOWN = "Unknown";
   }
}

/// <summary>
/// Log icon 
/// </summary>
public enum enumImageLOG//[LOG]
{
   /// <summary>
   /// Only Info is set explicitly; the rest count up from it, Event = 1 through Empty = 7, so
   /// inserting or reordering members shifts every later index.
   /// </summary>
   Info = 0,
   Event,
   Error,
   Attention,
   Load,
   Save,
   Command,
   Empty,
}

/// <summary>
/// Tree icon: indexes of the tree's image list, as Config's _ICON_* constants give them.
/// </summary>
internal enum enumImageTree
{
   /// <summary>
   /// The resulting values are Process = 1, Signal = 2, Settings = 3, SUBSYSTEM = 4 (the red icon)
   /// and Partition = 12, and they follow any change to those constants.
   /// </summary>
   Process = OPC_DSC.Config._ICON_TAG,
   Signal = OPC_DSC.Config._ICON_WRITE,
   Settings = OPC_DSC.Config._ICON_SETTINGS,
   SUBSYSTEM = OPC_DSC.Config._ICON_RED,
   Partition = OPC_DSC.Config._ICON_PARTITION,
}
