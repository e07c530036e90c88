/*
 * Runs the main window of an OPC server that turns OPC client writes into commands for alarm-panel
 * subsystems and for their partitions and zones. The constructor names a timestamped log file,
 * starts the 200 ms message timer, checks licences, starts the WTOPCSvr service and loads the XML
 * tag configuration into OPC tags. If the service does not start, or any step of that setup
 * throws, the process exits. Client writes reach MyWriteCallback, which finds the tag whose entry
 * in TagHandle matches the written item and decodes the value into a command code and an optional
 * parameter digit. It then calls the matching DSC_setCommand routine and usually echoes the
 * resulting command back to the tag. Form1_Load fills the statistics grid and then runs
 * OPC_Initialization. Closing stops the timers, closes serial ports, disconnects, deletes tags and
 * shuts the OPC library down, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using WtOPCsvr_Library;
using System.Runtime.InteropServices;
using ProductActivation;

namespace OPC_DSC
{
    public partial class Form1 : Form
    {
        // GUID Product OPC-DSC
        Guid GUID_S4S_OPC_DSC = new Guid("476A8926-B837-4D3E-96C6-3238FA0B7BC1");

        /// <summary>
        /// Starts as none. OPC_ShowForm refuses to restore the window while the state is none or
        /// DEMOversionExpired, so the window cannot be brought back from the tray until license
        /// handling sets another state.
        /// </summary>
        LicenseState OPC_LicenseState = LicenseState.none;

        //Buffer unanalyzed message 
        Byte[] bufferNoAnalyzed = new Byte[0];
     
        private bool OPC_FirstAccess = true; // per fare le inizializzazioni la prima volta
        private bool OPC_isIconTrayState = true; // per a gestione finestra su icona Tray
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the moment the form
        /// object is created, slightly before the log file name below is built.
        /// </summary>
        private DateTime OPC_StartTime = DateTime.Now; 
        bool isSimulationMode = false; // valore vero se l'advise del simulatore è attivo
        bool OPC_isStoppedUpdate = false; //vero se tutti i tag vanno in aggiornamento update, faccio avviare il timere, resetto il flag
        int counterSimulation = 0; //conta i tag precedentemente aggiornati in simulazione in modo da dividere il lavoro in più cicli

        String OPC_Delimiter = ".";   // server delimitator path OPC server
        int numberClientConnected = 0;   // numero di client connessi

        SystemConfiguration m_FormSystemConfiguration = new SystemConfiguration();
        ChangeValue m_FormChangeValue = new ChangeValue();

        XML_Interface XMLInterface = new XML_Interface();
        OPC_Interface OPCInterface = new OPC_Interface();

        int OPC_TagCount = 0;     //numero di tag OPC
        int OPC_numberTag = 0;    // numero dei tag letti da XML
        int OPC_numberTagUsed = 0;    // numero dei tag non letti da XML

        /// <summary>
        /// Holds the handle the OPC library uses for each tag, indexed by that tag's intIndexTags.
        /// MyWriteCallback compares the written hItem against these entries. While the array is
        /// still null, the lookup throws, and the callback's catch turns that into E_FAIL.
        /// </summary>
        uint[] TagHandle;

        /// <summary>
        /// Built in the constructor from the current time down to milliseconds, so each run writes
        /// to its own file.
        /// </summary>
        String LOGfileNAME;      //File su cui scrivere il log
        StreamWriter LOGfileStreamer;             //StreamWriter su cui scrivere le stringhe di log
        /// <summary>
        /// Also gates what is written. The constructor's licence messages need Medium or High, and
        /// the shutdown timer messages need High. The combo-box handler changes this value and
        /// saves it to the XML settings.
        /// </summary>
        enumLOGdetail LOGdetail = enumLOGdetail.Medium; //valore variabile indica il livello del log        

        Boolean lock_TimerConnection = false;
        Boolean lock_TimerStatusUpdate = false;

        Boolean lock_TimerHourGUI = false;
        Boolean lock_Timer_MessagesAnalyzed = false;

        Boolean lockTimerDEMOversion = false;

        Boolean lock_SerialPortSend = false;

        About m_FormAbout = null;

        int licenceNumTAGS = 0;

        int[] selectedEntity = new int[] { -2, -2, -2 };

        List<OPC_MessagesRecieved> listMessagesRecieved = new List<OPC_MessagesRecieved>();

        /// <summary>
        /// In the constructor, a getLicenseMaxCamere() result of 0 selects the demo-mode log
        /// message; any other value selects the licensed message.
        /// </summary>
        ProductActivation.Form_ViewLicense m_FormViewLicense = new ProductActivation.Form_ViewLicense("476A8926-B837-4D3E-96C6-3238FA0B7BC1", "476A8926-B837-4D3E-96C6-3238FA0B7BC1", "OPC-DSC", "1.0.2.0");

        WtOPCsvr_Library.WtOPCsvr_DLL.WriteNotificationDelegate WriteCallback;

        //********************************  FORM   **************************************
        // ----------------     costruttore form    ----------------
        public Form1()
        {
            // InitializeComponent must come first because the timer and button1 used below are its
            // controls. The log name that follows pads each time field to a fixed width: D4 for
            // the year, D2 for month through second and D3 for milliseconds. A run started at
            // millisecond 7 therefore gets a name ending _007.txt, and names sort in start order.
            InitializeComponent();    // resgistra funzioni GUI 
             // definiscge path LOG File
            LOGfileNAME = String.Format("{0}{1:D4}_{2:D2}_{3:D2}-{4:D2}_{5:D2}_{6:D2}_{7:D3}.txt", "C://OPC-DSC//LOG//OPC_DSC_LOG_",
                                System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour,
                                System.DateTime.Now.Minute, System.DateTime.Now.Second, System.DateTime.Now.Millisecond);

            listMessagesRecieved = new List<OPC_MessagesRecieved>();

            // Started with a 200 ms period. As a Windows Forms timer, its ticks only arrive once
            // the message loop is running, which is after construction finishes.
            GUI_Timer_MessagesAnalyzed.Interval = 200;
            GUI_Timer_MessagesAnalyzed.Start();

            button1.Text = "Simulation";
            ManagerLicense();
            
            // Everything from here to the end of the constructor shares one catch. Any exception,
            // not only a missing DLL, produces the DLL-loading message and ends the process with
            // exit code 0.
            try
            {
                //::::::::::::::::::::::::::::::::::::::::::::::::::::
                Boolean m1 = WtOPCsvr_Library.WtOPCsvr_DLL.Deactivate30MinTimer("YOUR-WTOPCSVR-LICENSE-KEY");
                
                // The result m1 of Deactivate30MinTimer decides below whether the service counts
                // as started. The licence messages here go only to the log file, and only at
                // Medium or High detail.
                if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                {


                    // A licence maximum of 0 is treated as demo mode.
                    if (m_FormViewLicense.getLicenseMaxCamere() == 0)
                    {
                        //Demo Version 
                        OPC_LOGOnFile(enumImageLOG.Error, "OPC Server", "Some required OPC-DSC licenses are not installed. OPC-Server will run in DEMO version for 2 hour.");
                    }
                    else
                    {
                        // Insert(0, ...) prepends the "installed correctly" sentence to the
                        // licensed sentence, so the two are written as one log line.
                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", "Product Licensed by Example Automation.".Insert(0, "Product Licenses are installed correctly. "));
                    }
                }

                if (m1 == true)
                {
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Service started.");

                    // Tags are built from the XML configuration only after the service reports
                    // started. The Loading message is logged afterwards, with whatever path
                    // XMLInterface holds at that point.
                    OPC_Update_XMLdata_to_OPCdata(true);    // aggiorna la cartella dei tag
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Loading XML Configuration: <" + XMLInterface.strPathXMLFile + ">");
                }
                else
                {
                    // On failure the user sees a modal error, then the process exits with code 0,
                    // so the form is never shown.
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Service no started.");
                    MessageBox.Show("Service no started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(0);
                }

                // The write delegate is created last, after tag setup. If any earlier step threw,
                // the catch exits the process before this line is reached.
                WriteCallback = new WtOPCsvr_Library.WtOPCsvr_DLL.WriteNotificationDelegate(MyWriteCallback);
            }
            catch (Exception E)
            {
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ");
                MessageBox.Show("Error dll loading. Check file presence: WTOPCSvr.dll, S4S_OPC_Library.dll, into the folder where the application runs. ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }
        }


        //::::::::::::::::::::::::::::::::::::::::::::::::::::::::
        public void MyWriteCallback(UInt32 hItem, ref object Value, ref UInt32 ResultCode)
        {
            // Set once a write has been dealt with or rejected. The check at the top of the next
            // iteration then returns, so in those cases only the first tag whose handle matches is
            // acted on. ResultCode is changed only in the catch. A write that matches no tag
            // leaves it as the caller passed it.
            Boolean writeHandled=false;
            // A linear scan over every configured tag, so the cost of each write grows with the
            // number of tags.
            for (int i = 0; i < OPCInterface.listTags.Count; i++)
            {
                if (writeHandled == true)
                    return;
                try
                {
                    // A tag matches when the handle stored at its intIndexTags slot equals hItem.
                    // An index outside TagHandle throws, and the catch below handles it.
                    if (hItem == TagHandle[OPCInterface.listTags[i].intIndexTags])
                    {
                        // The indexes are read before the switch so every branch addresses the
                        // same subsystem and entity. They are zero-based positions in
                        // listSUBSYSTEM and in that subsystem's listPartition or listZone.
                        int tagiSUBSYSTEMindex = OPCInterface.listTags[i].indexSUBSYSTEM;
                        int Tagi_entityIndex = OPCInterface.listTags[i].indexEntity;
                        int Tagi_output = OPCInterface.listTags[i].intOutput;
                        int Tagi_input = OPCInterface.listTags[i].intInput;



                        // enumIsWrite selects which command family the write belongs to.
                        switch (OPCInterface.listTags[i].enumIsWrite)
                        {

                            // Settings writes pass the value, converted to int, straight to the
                            // handler. A value that cannot be converted throws into the catch.
                            case TypeTAG.CommandSettingsReconnection:
                                OPC_CommandChangeReconnectionFrequency(Convert.ToInt32(Value));
                                writeHandled = true;
                                break;

                            case TypeTAG.CommandSettingsSystemStatus:
                                OPC_CommandChangeSystemUpdate(Convert.ToInt32(Value));
                                writeHandled = true;
                                break;

                           case TypeTAG.CommandSUBSYSTEMConnection:

                                // A value of 100 or more carries a two-digit command code followed
                                // by a parameter digit, so 123 gives code 12. Only StatusRequest
                                // and SetTimerAndDate act here. Any other code is stored as the
                                // subsystem command but leaves writeHandled false, and this branch
                                // sends no echo to the tag.
                                int value1 = Convert.ToInt32(Value);
                                if (value1 >= 100)
                                {
                                    value1 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                    Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                }



                                // Casting an int to an enum accepts any number, so a code with no
                                // named SUBSYSTEMCommand member is stored as it is.
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value1;
                                switch ((SUBSYSTEMCommand)value1)
                                {
                                    case SUBSYSTEMCommand.StatusRequest: // richiesta StatusRequest
                                        DSC_setCommand(DSCCommandSetCommand.StatusRequest, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.SetTimerAndDate:   // dare il comando per l'allineamento
                                        DSC_setCommand(DSCCommandSetCommand.SetTimeAndDate, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;
                                }
                                break;


                            // Uses the same digit decoding as the connection branch. Only
                            // ResetDuressAlarm acts here, and no tag echo follows.
                            case TypeTAG.CommandSUBSYSTEMDuressAlarm:
                                {
                                    int value2 = Convert.ToInt32(Value);
                                    if (value2 >= 100)
                                    {
                                        value2 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                        Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                    }
                                    OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value2;

                                    switch ((SUBSYSTEMCommand)value2)
                                    {
                                        case SUBSYSTEMCommand.ResetDuressAlarm:
                                            DSC_setCommand_SUBSYSTEMResetDuressAlarm(tagiSUBSYSTEMindex);
                                            writeHandled = true;
                                            break;
                                    }
                                }
                                break;

                            case TypeTAG.CommandSUBSYSTEMFireKey:
                                {
                                    // Here the third digit is kept in valueStatus3. A value below
                                    // 100 leaves it at 0, which the check below rejects.
                                    int value3 = Convert.ToInt32(Value);
                                    int valueStatus3 = 0;
                                    if (value3 >= 100)
                                    {
                                        value3 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                        valueStatus3 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                    }
                                    OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value3;


                                    switch ((SUBSYSTEMCommand)value3)
                                    {

                                        case SUBSYSTEMCommand.TriggerPanicAlarm:

                                            DSCCommandTriggerPanicAlarm value1p = DSCCommandTriggerPanicAlarm.Fire;
                                            // The fire key accepts only parameter 1, which maps to
                                            // Fire. Any other digit is logged as invalid, and the
                                            // break leaves the inner switch before the command is
                                            // sent. writeHandled is already true, so the scan
                                            // still stops.
                                            if (valueStatus3 == 1)
                                            {
                                                value1p = DSCCommandTriggerPanicAlarm.Fire; ;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Trigger Panic Alarm' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value3, valueStatus3));
                                                writeHandled = true;
                                                break;
                                            }
                                            DSC_setCommand_TriggerPanicalarm(tagiSUBSYSTEMindex, value1p);
                                            writeHandled = true;
                                            break;


                                    }
                                }
                                break;

                            case TypeTAG.CommandSUBSYSTEMAuxiliaryKey:
                                {
                                    int value4 = Convert.ToInt32(Value);
                                    int valueStatus4 = 0;
                                    if (value4 >= 100)
                                    {
                                        value4 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                        valueStatus4 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                    }
                                    OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value4;

                                    switch ((SUBSYSTEMCommand)value4)
                                    {

                                        case SUBSYSTEMCommand.TriggerPanicAlarm:


                                            DSCCommandTriggerPanicAlarm value2p = DSCCommandTriggerPanicAlarm.Ambulance;
                                            // The auxiliary key accepts only parameter 2, which
                                            // maps to Ambulance. Any other digit, including 0 from
                                            // a value under 100, is logged and not sent.
                                            if (valueStatus4 == 2)
                                            {
                                                value2p = DSCCommandTriggerPanicAlarm.Ambulance;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Trigger Panic Alarm' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value4, valueStatus4));
                                                writeHandled = true;
                                                break;
                                            }
                                            DSC_setCommand_TriggerPanicalarm(tagiSUBSYSTEMindex, value2p);
                                            writeHandled = true;
                                            break;



                                    }
                                }
                                break;

                            case TypeTAG.CommandSUBSYSTEMPanicKey:
                                {

                                    int value5 = Convert.ToInt32(Value);
                                    int valueStatus5 = 0;
                                    if (value5 >= 100)
                                    {
                                        value5 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                        valueStatus5 = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                    }
                         
                                    OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value5;

                                    switch ((SUBSYSTEMCommand)value5)
                                    {

                                        case SUBSYSTEMCommand.TriggerPanicAlarm:


                                            DSCCommandTriggerPanicAlarm value3p = DSCCommandTriggerPanicAlarm.Fire;
                                            // The panic key accepts only parameter 3, which maps
                                            // to Panic. Any other digit is logged and leaves the
                                            // inner switch without sending.
                                            if (valueStatus5 == 3)
                                            {
                                                value3p = DSCCommandTriggerPanicAlarm.Panic;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Trigger Panic Alarm' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value5, valueStatus5));
                                                writeHandled = true;
                                                break;
                                            }
                                            DSC_setCommand_TriggerPanicalarm(tagiSUBSYSTEMindex, value3p);
                                            writeHandled = true;
                                            break;

                                    }
                                }
                                break;


                            case TypeTAG.CommandSUBSYSTEMCommand:

                                // Uses the same decoding: 123 gives code 12 and parameter 3, and
                                // 1234 also gives 12 and 3 because only the first three digits are
                                // read. A value under 100, such as 7 or a negative number, is
                                // taken whole as the code with parameter 0.
                                int value = Convert.ToInt32(Value);
                                int valueStatus = 0;
                                if (value >= 100)
                                {
                                    value = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(0, 2));
                                    valueStatus = Convert.ToInt32((Convert.ToInt32(Value).ToString()).Substring(2, 1));
                                }


                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = (SUBSYSTEMCommand)value;
                                // In this switch, a break on an invalid-parameter path only leaves
                                // the inner switch. The echo to the command tag after it therefore
                                // still runs for rejected parameters.
                                switch ((SUBSYSTEMCommand)value)
                                {
                                    case SUBSYSTEMCommand.Poll: // richiesta Poll
                                        DSC_setCommand(DSCCommandSetCommand.Poll, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.StatusRequest: // richiesta StatusRequest
                                        DSC_setCommand(DSCCommandSetCommand.StatusRequest, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.SetTimerAndDate:   // dare il comando per l'allineamento
                                        DSC_setCommand(DSCCommandSetCommand.SetTimeAndDate, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;



                                    case SUBSYSTEMCommand.ResetDuressAlarm:
                                        DSC_setCommand_SUBSYSTEMResetDuressAlarm(tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;



                                    case SUBSYSTEMCommand.LabelRequest:
                                        DSC_setCommand(DSCCommandSetCommand.LabelRequest, tagiSUBSYSTEMindex);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.TimeStampControl:

                                        Boolean value1b = false;
                                        // The on/off controls read the parameter as a flag. A
                                        // digit of 1 turns the feature on. A digit of 0, which
                                        // includes any value under 100, turns it off. Any other
                                        // digit is logged and nothing is sent.
                                        if (valueStatus == 1)
                                        {
                                            value1b = true;
                                        }
                                        else
                                            if (valueStatus == 0)
                                            {
                                                value1b = false;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Time Stamp Control' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                                writeHandled = true;
                                                break;
                                            }
                                        DSC_setCommand_TimeStampControl(tagiSUBSYSTEMindex, value1b);
                                        writeHandled = true;
                                        break;


                                    case SUBSYSTEMCommand.TimeDateBroadcastControl:

                                        Boolean value1i = false;
                                        // Uses the same 1/0 flag rule as Time Stamp Control.
                                        if (valueStatus == 1)
                                        {
                                            value1i = true;
                                        }
                                        else
                                            if (valueStatus == 0)
                                            {
                                                value1i = false;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Time Date Broadcast Control' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                                writeHandled = true;
                                                break;
                                            }
                                        DSC_setCommand_TimeDateBroadcastControl(tagiSUBSYSTEMindex, value1i);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.TemperatureBroadcastControl:

                                        Boolean value1ii = false;
                                        // Uses the same 1/0 flag rule as Time Stamp Control.
                                        if (valueStatus == 1)
                                        {
                                            value1ii = true;
                                        }
                                        else
                                            if (valueStatus == 0)
                                            {
                                                value1ii = false;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Temperature Broadcast Control' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                                writeHandled = true;
                                                break;
                                            }
                                        DSC_setCommand_TemperatureBroadcastControl(tagiSUBSYSTEMindex, value1ii);
                                        writeHandled = true;
                                        break;


                                    case SUBSYSTEMCommand.VirtualKeypadControl:

                                        Boolean value1iii = false;
                                        // Uses the same 1/0 flag rule as Time Stamp Control.
                                        if (valueStatus == 1)
                                        {
                                            value1iii = true;
                                        }
                                        else
                                            if (valueStatus == 0)
                                            {
                                                value1iii = false;
                                            }
                                            else
                                            {
                                                OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Virtual Keypad Control' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                                writeHandled = true;
                                                break;
                                            }
                                        DSC_setCommand_VirtualKeypadControl(tagiSUBSYSTEMindex, value1iii);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.TriggerPanicAlarm:


                                        DSCCommandTriggerPanicAlarm valuei = DSCCommandTriggerPanicAlarm.Fire;
                                        // Parameters 1, 2 and 3 select Fire, Ambulance and Panic.
                                        // A parameter of 0, from a value under 100, is rejected
                                        // like any other digit.
                                        if (valueStatus == 1)
                                        {
                                            valuei = DSCCommandTriggerPanicAlarm.Fire;
                                        }
                                        else
                                            if (valueStatus == 2)
                                            {
                                                valuei = DSCCommandTriggerPanicAlarm.Ambulance;
                                            }
                                            else
                                                if (valueStatus == 3)
                                                {
                                                    valuei = DSCCommandTriggerPanicAlarm.Panic;
                                                }
                                                else
                                                {
                                                    OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Trigger Panic Alarm' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                                    writeHandled = true;
                                                    break;
                                                }
                                        DSC_setCommand_TriggerPanicalarm(tagiSUBSYSTEMindex, valuei);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.GetTemperatureSetPoint:
                                        int valuei2 = 1;

                                        // Set point requests accept parameters 1 to 4. A bare code
                                        // under 100 gives parameter 0 and is rejected.
                                        if ((valueStatus >= 1) && (valueStatus <= 4))
                                        { valuei2 = valueStatus; }
                                        else
                                        {
                                            OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Get Temperature Set Point' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                            writeHandled = true;
                                            break;
                                        }

                                        DSC_setCommand_GetTemperatureSetPoint(tagiSUBSYSTEMindex, valuei2);
                                        writeHandled = true;
                                        break;

                                    case SUBSYSTEMCommand.BaudRateChange:
                                        int valuei3 = 0;

                                        // Baud-rate changes accept parameters 0 to 4, so a bare
                                        // code under 100 is valid and sends parameter 0.
                                        if ((valueStatus >= 0) && (valueStatus <= 4))
                                        { valuei3 = valueStatus; }
                                        else
                                        {
                                            OPC_LOG(enumImageLOG.Error, "OPC Server", String.Format("COMMAND: (SUBSYSTEM [{0}]) 'Baud Rate Change' command [{1}] parameters {2} no valid.", tagiSUBSYSTEMindex + 1, value, valueStatus));
                                            writeHandled = true;
                                            break;
                                        }

                                        DSC_setCommand_BaudRateChange(tagiSUBSYSTEMindex, valuei3);
                                        writeHandled = true;
                                        break;

                                    // An unrecognised code is written back as Unknown, and the tag
                                    // update below echoes that value to clients. writeHandled stays false,
                                    // so later tag entries with the same handle are still
                                    // examined.
                                    default:
                                        OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command = SUBSYSTEMCommand.Unknown;
                                        break;
                                }     
                                // Echoes the stored command back to the subsystem's command tag,
                                // so clients read what was applied. After an unrecognised code,
                                // the value echoed is Unknown.
                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].Command);
                                break;

  
                            case TypeTAG.CommandPartitionAlarm:
                                // Partition alarm writes are not digit-decoded; the whole value is
                                // the PartitionCommand. Only Reset acts, and the zero-based entity
                                // index becomes a one-based partition number, so index 0 sends 1.
                                // The tag is echoed either way.
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command = (PartitionCommand)Convert.ToInt32(Value);
 

                                switch ((PartitionCommand)Convert.ToInt32(Value))
                                {
                                    case PartitionCommand.Reset:
                                        DSC_setCommand_PartitionReset(tagiSUBSYSTEMindex, (Tagi_entityIndex + 1));
                                        writeHandled = true;
                                        break;
                                }

                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command);
                                break;

                            case TypeTAG.CommandPartitionArm:
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command = (PartitionCommand)Convert.ToInt32(Value);
                                // writeHandled comes from the helper, so a false return lets the loop go on
                                // to check later tags.
                                writeHandled = WriteCallback_PartitionCommand(Value, tagiSUBSYSTEMindex, Tagi_entityIndex);

                                // The echo runs whether or not the helper handled the command.
                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command);
                                break;

                            case TypeTAG.CommandPartitionCommand:
                                // Command writes go through the same helper, with the same
                                // arguments, as arm writes, so both accept the same partition
                                // commands.
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command = (PartitionCommand)Convert.ToInt32(Value);
                                writeHandled = WriteCallback_PartitionCommand(Value, tagiSUBSYSTEMindex, Tagi_entityIndex);

                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listPartition[Tagi_entityIndex].Command);
                                break;

                            case TypeTAG.CommandZoneBypass:
                                // Zone bypass writes and zone command writes both go through
                                // WriteCallback_ZoneCommand with the zero-based zone index. Its
                                // return value decides whether scanning continues.
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].Command = (ZoneCommand)Convert.ToInt32(Value);
                                writeHandled = WriteCallback_ZoneCommand(Value, tagiSUBSYSTEMindex, Tagi_entityIndex);

                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].Command);
                                break;

                            case TypeTAG.CommandZoneCommand:
                                OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].Command = (ZoneCommand)Convert.ToInt32(Value);
                                writeHandled = WriteCallback_ZoneCommand(Value, tagiSUBSYSTEMindex, Tagi_entityIndex);

                                OPC_TAG_Update(OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].indexTAG_Command, OPCInterface.listSUBSYSTEM[tagiSUBSYSTEMindex].listZone[Tagi_entityIndex].Command);
                                break;

                            // A tag type with no branch here is logged and marked handled, so the
                            // scan ends.
                            default:
                                OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND: no valid.");
                                writeHandled = true;
                                break;
                        }



                    }
                }
                catch (Exception E)
                {
                    // Any exception during matching or dispatch lands here. Examples are a value
                    // that cannot be converted to int, an index outside a list, or a TagHandle
                    // that is still null.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND: no valid");
                    ResultCode = 0x80004005; // E_FAIL: the client is told the write failed
                    writeHandled = true;
                }
            }

        }




        //:::::::::::::        chiusura Form ::::::::::::::::::::
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            GC.Collect();

            // The connection and status timers are stopped before the ports and the OPC connection
            // are torn down, so none of their ticks begins after shutdown starts.
            GUI_Timer_Connection.Stop();
            GUI_Timer_Status.Stop();

            // These stop messages are written only at High detail.
            if (LOGdetail == enumLOGdetail.High)
            {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Connection Management");
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Status Management");
            }
            
            if (LOGdetail == enumLOGdetail.High)
            {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Connection Management");
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Status Management");
            }


            GUI_Timer_Hour.Stop();        // disabilita timer giusto per sicurezza, non necessari
            GUI_Timer_MessagesAnalyzed.Stop();

            // Serial ports close before the OPC side is disconnected and its tags are deleted.
            serialPort_closeAllSerialPort();

            OPC_Disconnect();   // isconnette la parte client
            OPC_Tags_Delete(); // cancella tags associati ai client

            // Library shutdown comes last, after the tags are deleted. Any exception it raises is
            // swallowed so closing continues.
            try
            {
                WtOPCsvr_Library.WtOPCsvr_DLL.UninitWTOPCsvr();

            }
            catch (Exception E) { };
        }




        //:::::::::::::        quando carica la form ::::::::::::::::::::
        private void Form1_Load(object sender, EventArgs e)
        {
           
            // The statistics rows are added in this fixed order, each with an empty value cell,
            // before OPC_Initialization runs.
            GUI_dataGridViewStatistics.Rows.Add("Number of Tags", "");
            GUI_dataGridViewStatistics.Rows.Add("Start Time", "");
            GUI_dataGridViewStatistics.Rows.Add("Execution Duration", "");

            OPC_Initialization();    // inizializzazioni generiche
        }
        //::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

        private void GUI_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OPC_ShowForm();  // visualizza il form
        }

        //:::::::::::::        riapre il form ::::::::::::::::::::
        private void OPC_ShowForm()
        {
            // The window cannot be restored while no licence state has been set or the demo period
            // has expired; the call simply returns.
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired)
                || (OPC_LicenseState == LicenseState.none))
                return;

            // Clears the tray flag before restoring the window to Normal.
            OPC_isIconTrayState = false;
            WindowState = FormWindowState.Normal;
        }
        //:::::::::::::        nasconde il form ::::::::::::::::::::
        private void OPC_HideForm()
        {
            // Acts only when the window is already minimized, marking it as kept in the tray. In
            // any other state nothing changes.
            if (WindowState == FormWindowState.Minimized)
            {
                OPC_isIconTrayState = true;
                WindowState = FormWindowState.Minimized;
            }
        }


        private void GUI_comboBox_Detail_LOG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is matched exactly against LOW, MEDIUM and HIGH. Any other text
            // leaves LOGdetail as it was, but the setting is still written back to the XML file
            // below.
            if (GUI_comboBox_Detail_LOG.Text == "LOW")
            {
                LOGdetail = enumLOGdetail.Low;
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: LOW detail.");
            }
            else
                if (GUI_comboBox_Detail_LOG.Text == "MEDIUM")
                {
                    LOGdetail = enumLOGdetail.Medium;
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: MEDIUM detail.");
                }
            if (GUI_comboBox_Detail_LOG.Text == "HIGH")
                {
                    LOGdetail = enumLOGdetail.High;
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: HIGH detail.");
                }
            // Every selection change rewrites the XML through saveXML, storing the chosen level
            // together with the rest of XMLInterface's data.
            XMLInterface.objSettings.DetailLog = LOGdetail;
            XMLInterface.saveXML();
        }

        /// <summary>
        /// Control and component fields used by the handlers in this file, such as the timers
        /// stopped on close, the grids filled on load and the combo box that sets the log level.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip GUI_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem GUI_fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_serverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_unRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem GUI_startToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem GUI_stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem GUI_updateConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_informationAboutOPCMilestoneToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon GUI_notifyIcon;
        private System.Windows.Forms.ContextMenuStrip GUI_contextMenuStrip_NotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_startServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_stopServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem OPC_closeToolStripMenuItem;
        private System.Windows.Forms.ImageList GUI_imageList_Tree_Icons;
        private System.Windows.Forms.ToolTip GUI_toolTip1;
        private System.Windows.Forms.OpenFileDialog GUI_openFileDialog1;
        private System.Windows.Forms.StatusStrip GUI_statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_NumberClientsConnected;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_Data_Hour;
        private System.Windows.Forms.Panel GUI_panel_StatusPath;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_LoadXML;
        private System.Windows.Forms.Label GUI_label_StatusPathConfiguration;
        private System.Windows.Forms.Label GUI_label_PathConfiguration;
        private System.Windows.Forms.TreeView GUI_treeView;
        private System.Windows.Forms.Panel GUI_panel_OPC_tool;
        private System.Windows.Forms.Button GUI_Button_StatusUpdate;
        private System.Windows.Forms.Button GUI_Button_Pause;
        private System.Windows.Forms.Label GUI_label1;
        private System.Windows.Forms.Button GUI_Button_Start;
        private System.Windows.Forms.DataGridView GUI_dataGridViewStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Panel GUI_panel;
        private System.Windows.Forms.Label GUI_label10;
        private System.Windows.Forms.Button GUI_button_empty_LOG;
        private System.Windows.Forms.DataGridView GUI_dataGridView_LOG;
        private System.Windows.Forms.DataGridViewImageColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_TreeView;
        /// <summary>
        /// GUI_Timer_Connection and GUI_Timer_Status are the first timers stopped on close.
        /// GUI_Timer_Hour and GUI_Timer_MessagesAnalyzed are stopped after the log messages.
        /// </summary>
        private System.Windows.Forms.Timer GUI_Timer_Connection;
        private System.Windows.Forms.Timer GUI_Timer_Status;
        private System.Windows.Forms.ToolStripMenuItem GUI_SystemConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_configurationSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_exportConfigurationToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog GUI_saveFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabelTagUsed;
        private System.Windows.Forms.Timer GUI_Timer_Hour;
        private System.Windows.Forms.Timer GUI_Timer_MessagesAnalyzed;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer GUI_timer_Simulation;
        private System.Windows.Forms.ComboBox GUI_comboBox_Detail_LOG;
        private System.Windows.Forms.ImageList GUI_imageList_LOG;
        private System.Windows.Forms.Timer GUI_Timer_DEMO_Version;
    }

}
