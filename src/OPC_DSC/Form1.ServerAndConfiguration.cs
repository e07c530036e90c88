/*
 * Handles the main form's buttons, window and timer events and runs the OPC server's lifecycle.
 * Most handlers first check the license state. Start and stop toggle OPC_isStoppedUpdate, which
 * the connection, status and hour timers read on every tick. OPC_Initialization starts the OPC
 * core and makes the tags. OPC_Update_XMLdata_to_OPCdata reloads the XML and rebuilds the
 * subsystem list with its serial ports, then either moves the old tag indexes onto the new objects
 * or, when the maximum subsystem count changed, disconnects clients and rebuilds every tag. In
 * demo mode a two-hour timer stops the server when it expires, then either closes the form or
 * switches to licensed mode.
 */
using System;
using System.IO;
using System.Threading;

using System.Net;
using System.Net.Sockets;
using System.IO.Ports;


using WtOPCsvr_Library;

using ProductActivation;

using System.Windows.Forms;


namespace OPC_DSC
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Empties only the rows of the log grid, after a Yes/No confirmation.
        /// </summary>
        private void GUI_button_empty_LOG_Click(object sender, EventArgs e)
        {
            // The four button handlers and the connection and status timers share this guard: they
            // do nothing when no license state is set or the demo has expired.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            DialogResult dr = MessageBox.Show("Are you sure you want to clear all application's Log?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                GUI_dataGridView_LOG.Rows.Clear();
            }
        }

        /// <summary>
        /// Reloads the XML from the current path, then refreshes tag values and the tree view.
        /// </summary>
        private void GUI_Button_StatusUpdate_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            DialogResult dr = MessageBox.Show("Are you sure you want reload xml file?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                
                // Passing true means that, if the new file changes the maximum subsystem count,
                // the user is asked before the tags are rebuilt.
                OPC_Update_XMLdata_to_OPCdata(true);
                OPC_Tags_Update(false);
                OPC_TreeView_Update();
                
            }

        }

        private void GUI_Button_Pause_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            OPC_Stop();
        }

        private void GUI_Button_Start_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            OPC_Start();
        }

        /// <summary>
        /// While minimized the hour timer is stopped, so the status-bar clock, client count and
        /// uptime freeze until the window is restored.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
          if (this.WindowState == FormWindowState.Minimized)
          {             
            this.ShowInTaskbar = false;
            this.GUI_Timer_Hour.Stop();
          }
          else
          {            
            this.ShowInTaskbar = true;
            this.GUI_Timer_Hour.Start();           
            // Restoring refreshes the tree, whose leaves were not updated while the window was
            // minimized.
            OPC_TreeView_Update();
          }
        }

        private void GUI_treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Refreshes the whole tree each time a node is expanded.
            OPC_TreeView_Update();
        }

        private void GUI_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
          
        }

        private void GUI_treeView_MouseClick(object sender, MouseEventArgs e)
        {

        }
        
        /// <summary>
        /// Periodic reconnection tick; its interval is intReconnectionFrequency seconds, set during
        /// each XML reload or by OPC_CommandChangeReconnectionFrequency.
        /// </summary>
        private void GUI_Timer_Connection_Tick(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            // No serial connection work is done while the server is stopped or in simulation mode.
            if (OPC_isStoppedUpdate || isSimulationMode) return;

            // The flag skips a tick that arrives while DSC_Connection from an earlier tick has not
            // returned.
            if (!lock_TimerConnection)
            {
                lock_TimerConnection = true;
                
                DSC_Connection();

                lock_TimerConnection = false;
            }

        }

        /// <summary>
        /// Sends a status request to each subsystem whose serial port is open and connected. Unlike
        /// the connection tick, this one is not skipped in simulation mode.
        /// </summary>
        private void GUI_Timer_Status_Tick(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.none) return;

            if (!lock_TimerStatusUpdate)
            {
                lock_TimerStatusUpdate = true;

                if (!OPC_isStoppedUpdate)
                {            
                  
                    // The loop bound is re-read from getNumberSUBSYSTEMConfigured on every pass.
                    for (int s = 0; s < OPCInterface.getNumberSUBSYSTEMConfigured(); s++)
                    {
                        if ((OPCInterface.listSUBSYSTEM[s].SerialPortState == SUBSYSTEMSerialPortState.Open) && (OPCInterface.listSUBSYSTEM[s].ConnectionState == SUBSYSTEMConnectionState.Connected))
                        {
                            // The per-request log line appears only at High detail, because this
                            // tick runs once per subsystem every status interval.
                            if (LOGdetail >= enumLOGdetail.High)
                                OPC_LOG(enumImageLOG.Info, "DSC", "Command: SUBSYSTEM(" + (s + 1).ToString() + ") Status Request");
                            DSC_setCommand(DSCCommandSetCommand.StatusRequest, s);
                        }
                    }


                    // Forse chiamata al Garbage Collector per la pulizia della memoria inutilizzata
                    GC.Collect();
                }

                lock_TimerStatusUpdate = false;
            }
        }

        /// <summary>
        /// Updates the status-bar clock, the client count and the uptime or start-time cells of the
        /// statistics grid. It runs even when the license checks would block the other timers.
        /// </summary>
        private void GUI_Timer_Hour_Tick(object sender, EventArgs e)
        {
            if (!lock_TimerHourGUI)
            {
                lock_TimerHourGUI = true;

                if (!OPC_isIconTrayState)
                {
                  GUI_toolStripStatus_Data_Hour.Text = System.DateTime.Now.ToString();

                  // Client count is polled from the OPC core; tags are refreshed only when the
                  // count differs from the last value seen.
                  if (numberClientConnected != WtOPCsvr_DLL.NumbrClientConnections())
                  {
                       numberClientConnected = WtOPCsvr_DLL.NumbrClientConnections();
                       GUI_toolStripStatus_NumberClientsConnected.Text = numberClientConnected.ToString();
                       OPC_Tags_Update(false);
                  }

                  if (!OPC_isStoppedUpdate)
                  {
                      if (!OPC_isIconTrayState)
                      {                
                        // Uptime is measured from OPC_StartTime. Example: 1 day, 3 h, 4 min, 5 s
                        // elapsed gives "1 Days (3:4:5)"; fields are not zero-padded.
                        TimeSpan diffDate = System.DateTime.Now.Subtract(OPC_StartTime);
                        GUI_dataGridViewStatistics.Rows[2].Cells[1].Value = diffDate.Days.ToString() + " Days (" + diffDate.Hours.ToString() + ":" + diffDate.Minutes.ToString() + ":" + diffDate.Seconds.ToString() + ")";
                      }
                  }
                  else
                  {
                      DateTime dateNow = System.DateTime.Now;
                      // While stopped, OPC_StartTime is reset on every tick, so after Start the
                      // uptime counts from the last tick before starting. Row 1 shows that moment,
                      // also without padding (9:05:07 shows as 9:5:7).
                      OPC_StartTime = System.DateTime.Now;
                      GUI_dataGridViewStatistics.Rows[1].Cells[1].Value = dateNow.Year.ToString() + "/" + dateNow.Month.ToString() + "/" + dateNow.Day.ToString() + " (" + dateNow.Hour.ToString() + ":" + dateNow.Minute.ToString() + ":" + dateNow.Second.ToString() + ")";
                  }
                }

                lock_TimerHourGUI = false;
            }
        }

        /// <summary>
        /// A value of zero from getLicenseMaxCamere selects demo mode; any other value selects
        /// licensed mode.
        /// </summary>
        private void ManagerLicense()
        {
            licenceNumTAGS = m_FormViewLicense.getLicenseMaxCamere();

            if (licenceNumTAGS == 0)
            {
                OPC_StartVersionDemo();
            }
            else
            {
               
                OPC_StartVersionLicensed();
            }
        }

        /// <summary>
        /// Only DEMOversionRunning and Licensed count as licensed; OPC_Start refuses to run for any
        /// other state.
        /// </summary>
        private bool isStateLicense()
        {
            if (OPC_LicenseState == LicenseState.DEMOversionRunning || OPC_LicenseState == LicenseState.Licensed) return true;
            return false;
        }

        private void OPC_StartVersionDemo()
        {
            // The state check makes repeated calls show the demo dialog and start the timer only
            // once per demo session.
            if (this.OPC_LicenseState != LicenseState.DEMOversionRunning)
            {
                this.Text = "OPC-SERVER DSC <DEMO version>";

                this.OPC_LOG(enumImageLOG.Error, "OPC Server", "Some required OPC-DSC licenses are not installed. OPC-Server will run in DEMO version for 2 hour.");
                // While the modal message is open the state is DEMOversionStarting, which
                // isStateLicense rejects, so OPC_Start does nothing until the dialog closes.
                this.OPC_LicenseState = LicenseState.DEMOversionStarting;
                Message frmMsg = new Message(true, this.m_FormViewLicense);
                frmMsg.setLayout_DEMOversionStart();
                frmMsg.ShowDialog();
                frmMsg.Dispose();
                this.OPC_LicenseState = LicenseState.DEMOversionRunning;

                // Interval is 60 * 1000 ms * 120 = 7,200,000 ms, so the first tick comes two hours
                // after this start.
                this.GUI_Timer_DEMO_Version.Interval = (60 * 1000) * 120;//2hour
                this.GUI_Timer_DEMO_Version.Start();
            }
        }

        private void OPC_StartVersionLicensed()
        {
            // Only the first switch to licensed mode logs and stops the demo timer; stopping it
            // prevents a pending demo expiry from firing after a license is installed.
            if (this.OPC_LicenseState != LicenseState.Licensed)
            {
                this.Text = "OPC-SERVER DSC";

                this.OPC_LOG(enumImageLOG.Info, "OPC Server", "Product Licenses are installed correctly. Product Licensed by BRADATO.");
                this.OPC_LicenseState = LicenseState.Licensed;
                this.GUI_Timer_DEMO_Version.Stop();
            }
        }

        /// <summary>
        /// Runs when the two-hour demo interval elapses: it shuts the server down, then lets the
        /// license dialog decide between closing the application and continuing licensed.
        /// </summary>
        private void GUI_Timer_DEMO_Version_Tick(object sender, EventArgs e)
        {
            // The flag skips a tick that arrives while this handler is still inside the modal
            // dialog below.
            if (!lockTimerDEMOversion)
            {
                lockTimerDEMOversion = true;

                // Before stopping the system, set the status of the OPC to [DEMOversionExpired]
                this.OPC_LicenseState = LicenseState.DEMOversionExpired;

                // The license form is rebuilt with the same arguments so the expiry message below
                // gets a fresh instance to show.
                if (this.m_FormViewLicense != null)
                {
                    this.m_FormViewLicense.Close();
                    this.m_FormViewLicense.Dispose();
                    this.m_FormViewLicense = new ProductActivation.Form_ViewLicense("476A8926-B837-4D3E-96C6-3238FA0B7BC1", "476A8926-B837-4D3E-96C6-3238FA0B7BC1", "OPC-DSC", "1.0.2.0");
                }

                if (this.m_FormAbout != null)
                {
                    this.m_FormAbout.Close();
                    this.m_FormAbout.Dispose();
                }

                m_FormChangeValue.Close();
                m_FormSystemConfiguration.Close();

                // The timer is stopped before the modal dialog so it cannot tick again while the
                // user reads it.
                this.GUI_Timer_DEMO_Version.Stop();

                // OPC_Stop has no license check, so it still runs in the expired state and sets
                // the stopped flag and buttons.
                this.OPC_Stop();

                this.OPC_HideForm();

                this.OPC_LOG(enumImageLOG.Error, "OPC Server", "DEMO version timeout has expired.");

                Message frmMsg = new Message(false, this.m_FormViewLicense);
                frmMsg.setLayout_DEMOversionExpired();
                frmMsg.ShowDialog();

                frmMsg.Dispose();

                // The license is read again after the dialog. Zero closes the main form. Otherwise
                // ManagerLicense moves the state from DEMOversionExpired to Licensed, and
                // OPC_Start then passes its isStateLicense check.
                if (this.m_FormViewLicense.getLicenseMaxCamere() == 0)
                {
                    this.Close();
                }
                else
                {
                    this.ManagerLicense();
                    this.OPC_Start();
                }

                lockTimerDEMOversion = false;
            }
        }

        private void OPC_Register()
        {
            // The registered executable path is fixed to OPC-DSC.exe in the application's startup
            // folder.
            string filename = System.Windows.Forms.Application.StartupPath + "\\OPC-DSC.exe";

            // Registers the server in the registry under GUID_S4S_OPC_DSC with the configured name
            // and description. The outcome is only logged: Info on success, Error on failure.
            if (WtOPCsvr_DLL.UpdateRegistry(GUID_S4S_OPC_DSC.ToByteArray(), this.OPCInterface.objOPC_Property.strOPC_name, this.OPCInterface.objOPC_Property.strOPC_description, filename))
            {
              string eventMsg = "Registration: ";
              eventMsg += OPCInterface.objOPC_Property.strOPC_name;
              OPC_LOG(enumImageLOG.Info, "WTOPCSvr", eventMsg);
            }
            else
            {
              string eventMsg = "ERROR Registration: ";
              eventMsg += OPCInterface.objOPC_Property.strOPC_name;
              OPC_LOG(enumImageLOG.Error, "WTOPCSvr", eventMsg);
            }
        }

        private void OPC_UnRegister()
        {
            // Removes the registration made by OPC_Register, using the same GUID and name; a
            // success is logged as Attention, a failure as Error.
            if (WtOPCsvr_DLL.UnregisterServer(GUID_S4S_OPC_DSC.ToByteArray(), this.OPCInterface.objOPC_Property.strOPC_name))
            {
              string eventMsg = "Delete registration: ";
              eventMsg += OPCInterface.objOPC_Property.strOPC_name;
              this.OPC_LOG(enumImageLOG.Attention, "WTOPCSvr", eventMsg);
            }
            else
            {
              string eventMsg = "ERROR Delete registration: ";
              eventMsg += OPCInterface.objOPC_Property.strOPC_name;
              this.OPC_LOG(enumImageLOG.Error, "WTOPCSvr", eventMsg);
            }
        }

        private void OPC_Disconnect()
        {
            // Any exception from the disconnect request is caught and logged as an Event, so a
            // reload that forces a tag rebuild continues.
            this.OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Server Application to request that all Clients gracefully disconnect.");
            try
            {
              // Ask all Client to disconnect ...
              WtOPCsvr_DLL.RequestDisconnect();
            }
            catch (Exception)
            {
              this.OPC_LOG(enumImageLOG.Event, "WTOPCSvr", "Failed request Disconnect.");
            }
        }

        private void OPC_Close()
        {
            this.Close();
        }

        private void OPC_Start()
        {
            // Does nothing unless isStateLicense holds, so neither demo startup nor the expired
            // state can restart updates.
            if (!isStateLicense()) return;

            // Clearing this flag lets the connection, status and hour timers resume their update
            // work on their next ticks.
            this.OPC_isStoppedUpdate = false;

            // Start and stop controls are swapped so only the action that applies to the current
            // state is visible, in the form buttons and in both menus.
            this.GUI_Button_Start.Visible = false;
            this.GUI_Button_Pause.Visible = true;
            this.GUI_startServerToolStripMenuItem.Visible = false;
            this.GUI_stopServerToolStripMenuItem.Visible = true;
            this.GUI_startToolStripMenuItem.Visible = false;
            this.GUI_stopToolStripMenuItem.Visible = true;

            this.OPC_LOG(enumImageLOG.Info, "OPC Server", "Started... OPC server starts to update the status of DSC SUBSYSTEM  and OPC TAGs");
        }

        private void OPC_Stop()
        {
            // Setting the flag makes the connection and status timers skip their work and the hour
            // timer show a moving start time instead of uptime.
            this.OPC_isStoppedUpdate = true;

            this.GUI_Button_Start.Visible = true;
            this.GUI_Button_Pause.Visible = false;
            this.GUI_startServerToolStripMenuItem.Visible = true;
            this.GUI_stopServerToolStripMenuItem.Visible = false;
            this.GUI_startToolStripMenuItem.Visible = true;
            this.GUI_stopToolStripMenuItem.Visible = false;

            this.OPC_LOG(enumImageLOG.Attention, "OPC Server", "Stopped... OPC server stops to update the status of DSC SUBSYSTEM  and OPC TAGs");
        }

        private void OPC_Tags_Delete()
        {
            // Removes the tag at each handle TagHandle[0] to TagHandle[listTags.Count - 1]. A
            // failure on one handle is logged, and the loop goes on to the next.
            for (uint i = 0; i < OPCInterface.listTags.Count; i++)
            {
              try
              {
                  WtOPCsvr_DLL.RemoveTag(TagHandle[i]);
              }
              catch (Exception)
              {
                  OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Delete OPC TAG(s)successfully.");
              }
            }

            OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Delete OPC TAG(s)successfully.");
        }

        private void OPC_Initialization()
        {
            // One-time session setup: it trims subsystems beyond the configured maximum, starts
            // the OPC core and makes the full set of tags.
            OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC Server Session Initialization");

            int numberSUBSYSTEMConfigured = XMLInterface.listSUBSYSTEM.Count;
            // Convert.ToInt16 throws on non-numeric or out-of-range text, so the maximum in the
            // XML must be a valid 16-bit number.
            int numberSUBSYSTEMMax = System.Convert.ToInt16(XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured);

            string eventMsg;

            if (LOGdetail == enumLOGdetail.High)
            {
                eventMsg = "Number SUBSYSTEM Configured = " + numberSUBSYSTEMConfigured.ToString() + ", Max. Number SUBSYSTEM = " + numberSUBSYSTEMMax.ToString() + ".";
                OPC_LOG(enumImageLOG.Info, "OPC Server", eventMsg);
            }

            // The count comes from the XML list while entries are removed from
            // OPCInterface.listSUBSYSTEM, so both lists are expected to hold the same entries
            // here.
            if (numberSUBSYSTEMConfigured > numberSUBSYSTEMMax)
            {
              for (int i = 0; i < numberSUBSYSTEMConfigured; i++)
              {
                  if (i >= numberSUBSYSTEMMax)
                  {
                      // Removing always at index numberSUBSYSTEMMax works because each removal
                      // shifts the rest down. Example: 10 configured, max 8 → i = 8 and 9 each
                      // remove index 8, leaving 8, and the log reports subsystems 9 and 10
                      // deleted.
                      OPCInterface.listSUBSYSTEM.RemoveAt(numberSUBSYSTEMMax);
                      eventMsg = "Delete SUBSYSTEM " + (i + 1).ToString() + ", is possible to manage only " + numberSUBSYSTEMMax.ToString() + " SUBSYSTEM(s).";
                      OPC_LOG(enumImageLOG.Attention, "OPC Server", eventMsg);
                  }
              }

              numberSUBSYSTEMConfigured = OPCInterface.listSUBSYSTEM.Count;
              eventMsg = "Managed " + numberSUBSYSTEMConfigured.ToString() + " SUBSYSTEM(s).";
              OPC_LOG(enumImageLOG.Attention, "OPC Server", eventMsg);
            }

            // From here on, XML reloads compare the maximum subsystem count against the running
            // one and carry tag indexes over instead of treating the load as the first.
            OPC_FirstAccess = false;

            //------- Initialization of officer -----
            WtOPCsvr_DLL.SetVendorInfo("BRADATO OPC Server - DSC");
            // The OPC core is initialized with the server GUID before write notification is
            // enabled and before any tag is created.
            WtOPCsvr_DLL.InitWTOPCsvr(GUID_S4S_OPC_DSC.ToByteArray(), 250u); // how often the OPC core should check for data updates

            if (LOGdetail == enumLOGdetail.High)
            {
                OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Initiating OPC comunication.");
            }
            // Registers WriteCallback so that writes from OPC clients to tags reach the
            // application.
            WtOPCsvr_DLL.EnableWriteNotification(WriteCallback, true);

            // Initialitation All TAG
            this.OPC_Tags_Maker(true, false);

            this.OPC_LOG(enumImageLOG.Info, "OPC Server", "Starting Update System Status");
        }

        /// <summary>
        /// Reloads without asking: a change in the maximum subsystem count forces a disconnect and
        /// tag rebuild. Any exception that escapes is logged, and the bool result is dropped.
        /// </summary>
        public void OPC_Update_XMLdata_to_OPCdataWithOutControl()
        {
            try
            {
                this.OPC_Update_XMLdata_to_OPCdata(false);
            }
            catch (Exception e)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Failed Update XML data.");
            }
        }

        /// <summary>
        /// Reloads with the confirmation dialog for a changed maximum subsystem count; any
        /// exception that escapes is logged, and the bool result is dropped.
        /// </summary>
        public void OPC_Update_XMLdata_to_OPCdataWithControl()
        {
            try
            {
                this.OPC_Update_XMLdata_to_OPCdata(true);
            }
            catch (Exception e)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Failed Update XML data.");
            }
        }

        /// <summary>
        /// Returns false only when the load fails inside the try. Declining the confirmation
        /// returns true with nothing changed. Callers must not expect the timers stopped
        /// afterwards: every path restarts them.
        /// </summary>
        private bool OPC_Update_XMLdata_to_OPCdata(bool withControl)
        {
            bool result = true;
            bool forceDisconnectionAllClient = false;
            // Without a rebuild the tags stay where they were created, so the new objects take
            // over the tag indexes of the ones they replace (OPC_CopyIndexTAG below). A load that
            // fails puts the old ones back (catch).
            OPC_Settings objOldSettings = this.OPCInterface.objSettings;
            OPC_Property objOldOPC_Property = this.OPCInterface.objOPC_Property;
            // ToArray keeps the old subsystem objects reachable after listSUBSYSTEM.Clear() below,
            // for copying tag indexes or for restoring on failure.
            OPC_SUBSYSTEM[] listOldSUBSYSTEM = this.OPCInterface.listSUBSYSTEM.ToArray();
            try
            {
              // Both timers are stopped so their ticks do not touch the subsystem list while it is
              // cleared and rebuilt below. They are started again near the end, or in the catch.
              GUI_Timer_Connection.Stop();
              GUI_Timer_Status.Stop();
  
              /// Clear Message buffer
              listMessagesRecieved.Clear();

              if (LOGdetail == enumLOGdetail.High)
              {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Connection Management");
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Stopping Timer Status Management");
              }

              OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML data - Started. XML path:<" + XMLInterface.strPathXMLFile + ">");

              // Everything below reads from the freshly loaded XMLInterface; an exception from the
              // load goes to the catch, which restores the old configuration.
              XMLInterface.loadXML();


              // A rebuild is needed only when the maximum subsystem count changes, because that
              // count fixes how many tags exist. Example: running max 4, XML max 6 → rebuild. The
              // first load is skipped because OPC_Initialization makes the tags.
              if (!this.OPC_FirstAccess && (Convert.ToInt16(XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured) != this.OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured))
              {
                if (withControl)
                {
                  DialogResult dr = MessageBox.Show("ATTENTION! The new configuration includes the change of parameters needed to create the static number of opc tags. If you load the new configuration, the system will stop the server and recreate the tags, then re-enable the functionality. Are you sure you want to change the configuration?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                  // Declining leaves the running configuration untouched, its timers running
                  // again, and still reports success.
                  if (dr == DialogResult.No)
                  {
                      GUI_Timer_Connection.Start();
                      if (this.OPCInterface.objSettings.intStatusUpdate_s != -1) GUI_Timer_Status.Start();
                      return true;
                  }

                  // Whether or not the user was asked, going on means clients are disconnected and
                  // every tag is rebuilt.
                  forceDisconnectionAllClient = true;
                }
                else
                {
                  forceDisconnectionAllClient = true;
                }

              }

              ////////// OPC Interface impostazioni  ///////////////////
              this.OPCInterface.dateXMLUploaded = XMLInterface.dateXMLUploaded;
              this.OPCInterface.strPathXMLFile = XMLInterface.strPathXMLFile;

              /// Find information about the system in which the server is running
              OPCInterface.HostName = Dns.GetHostName();
              // Picks the first IPv4 address of this host; if there is none, HostIPaddress keeps
              // its earlier value.
              OPCInterface.HostIP = Dns.GetHostAddresses(Dns.GetHostName());
              for (int i = 0; i < OPCInterface.HostIP.Length; i++)
              {
                // AddressFamily and ProtocolFamily are compared by their names, which are both
                // "InterNetwork" for IPv4.
                if ((OPCInterface.HostIP[i].AddressFamily).ToString() == ProtocolFamily.InterNetwork.ToString())
                {
                  OPCInterface.HostIPaddress = OPCInterface.HostIP[i].ToString();
                  break;
                }
              }

              /// Settings 
              this.OPCInterface.objSettings = new OPC_Settings(XMLInterface.objSettings.strReconnectionFrequency, XMLInterface.objSettings.strStatusUpdate_s, XMLInterface.objSettings.strNumPOLLmsgNoAck);

              /// OPC Property 
              this.OPCInterface.objOPC_Property = new OPC_Property(XMLInterface.objOPC_Property.strDelimiter, XMLInterface.objOPC_Property.strOPC_name,
                                                                 XMLInterface.objOPC_Property.strOPC_description, XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured);

              // The new detail level is applied before the following log calls, so their detail
              // checks already use it.
              this.LOGdetail = XMLInterface.objSettings.DetailLog;
              if (LOGdetail == enumLOGdetail.Low)
              {
                GUI_comboBox_Detail_LOG.Text = "LOW";
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: LOW detail.");
              }
              else if (LOGdetail == enumLOGdetail.Medium)
              {
                GUI_comboBox_Detail_LOG.Text = "MEDIUM";
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: MEDIUM detail.");
              }
              if (LOGdetail == enumLOGdetail.High)
              {
                GUI_comboBox_Detail_LOG.Text = "HIGH";
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Changed the level of detail of the Log: HIGH detail.");
              }
              
              if (LOGdetail == enumLOGdetail.High)
              {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Loaded and initialized: SETTINGS, successfully.");
              }

              switch (LOGdetail)
              {
                case enumLOGdetail.High:
                  OPC_LOG(enumImageLOG.Info, "OPC Server", "Detail LOG: High");
                  break;
                case enumLOGdetail.Low:
                  OPC_LOG(enumImageLOG.Info, "OPC Server", "Detail LOG: Low");
                  break;
                case enumLOGdetail.Medium:
                  OPC_LOG(enumImageLOG.Info, "OPC Server", "Detail LOG: Medium");
                  break;
              }

              String[] comPortsAvailable = SerialPort.GetPortNames();

              // ***********************
              // SET SUBSYSTEM
              // ***********************
              // Verify the current number of SUBSYSTEM Configured

              /// Stop and clear SerialPortConfigured
              for (int i = 0; i < this.OPCInterface.listSUBSYSTEM.Count; i++)
              {
                  try
                  {
                      this.OPCInterface.listSUBSYSTEM[i].serialPort.Close();
                      this.OPCInterface.listSUBSYSTEM[i].setStateSUBSYSTEMToDisconnect();
                  }
                  catch (Exception e)
                  {
                      this.OPCInterface.listSUBSYSTEM[i].setStateSUBSYSTEMToDisconnect();
                  }
              }

              // Delete current list of SUBSYSTEM
              this.OPCInterface.listSUBSYSTEM.Clear();

              for (int countSUBSYSTEMConfigured = 0; countSUBSYSTEMConfigured < XMLInterface.listSUBSYSTEM.Count; countSUBSYSTEMConfigured++)
              {
                  SUBSYSTEMConfigured SUBSYSTEMconfigured;
                  // An entry described as "EXAMPLE" is marked NotConfigured unless it is the
                  // first. Example: [EXAMPLE, A, EXAMPLE] → Configured, Configured, NotConfigured.
                  if ((XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strDescription == "EXAMPLE") && countSUBSYSTEMConfigured != 0)
                  {
                      SUBSYSTEMconfigured = SUBSYSTEMConfigured.NotConfigured;
                  }
                  else
                  {
                      SUBSYSTEMconfigured = SUBSYSTEMConfigured.Configured;
                  }
                  //--------------------------------------
                  // Configuration OPC_SUBSYSTEM SERIE
                  //--------------------------------------
                  OPC_SUBSYSTEM objSUBSYSTEM = new OPC_SUBSYSTEM(SUBSYSTEMconfigured,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strID,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strDescription,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strDataInterfaceModule,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strUserCode,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_baudRate,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_parity,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_stopBits,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_dataBits,
                                                                 XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_portName
                                                                 );
                  this.OPCInterface.listSUBSYSTEM.Add(objSUBSYSTEM);
                  // Indexing by the loop counter works because the list was cleared above, so the
                  // entry just added sits at that index.
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].setStateSUBSYSTEMToDisconnect();


                  // Partition and zone counts come from numPartition and numZone of the new
                  // subsystem object.
                  for (int i = 0; i < this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].numPartition; i++)
                  {
                      this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listPartition.Add(new OPC_Partition(this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].numPartition));
                  }

                  for (int i = 0; i < this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].numZone; i++)
                  {
                      this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listZone.Add(new OPC_Zone());
                  }

                  /// Set Timer when Interface Complete its Initialization
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].dateLastUpdate = DateTime.Now;

                  /// Write to Log
                  this.OPC_LOG(enumImageLOG.Load, "OPC Server", "Configured SUBSYSTEM ID " + OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].intID + " [" + OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strDescription + "] with [" + OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listPartition.Count + "] Partitions and [" + OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listZone.Count + "] Zones ");

                  ///////// SERIE PORT //////////////////////
                  /// Check if the port is already assigned ans is open...close
                  if (this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.IsOpen)
                  {
                      try
                      {
                          this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.Close();
                          this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].setStateSUBSYSTEMToDisconnect();
                      }
                      catch (Exception e)
                      {
                          this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].setStateSUBSYSTEMToDisconnect();
                      }
                  }

                  // Int32.Parse and Enum.Parse throw on bad text, which sends the reload to the
                  // catch. Enum parsing ignores case, so "one" and "ONE" both give StopBits.One.
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.BaudRate = Int32.Parse(XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_baudRate);
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.DataBits = Int32.Parse(XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_dataBits);
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.StopBits = (StopBits)(Enum.Parse(typeof(StopBits), XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_stopBits, true));
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.Parity = (Parity)(Enum.Parse(typeof(Parity), XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_parity, true));
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.PortName = XMLInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].strSerialPort_portName;
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.Handshake = System.IO.Ports.Handshake.None;
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.DtrEnable = true;

                  // Data, error and pin events of each new port are routed to the form's shared
                  // handlers.
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort_ErrorReceived);
                  this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].serialPort.PinChanged += new SerialPinChangedEventHandler(serialPort_PinChanged);
              }

              // Pads the list up to intNumberSUBSYSTEMMaxConfigured with default subsystems of
              // fixed partition and zone counts, so the tag layout depends only on the maximum.
              // Example: 2 loaded, max 4 → entries 2 and 3 are added.
              for (int countSUBSYSTEMConfigured = this.OPCInterface.listSUBSYSTEM.Count; countSUBSYSTEMConfigured < this.OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured; countSUBSYSTEMConfigured++)
              {
                  this.OPCInterface.listSUBSYSTEM.Add(new OPC_SUBSYSTEM());

                  for (int i = 0; i < Config._PC4401_NUM_PARTITION; i++)
                  {
                      this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listPartition.Add(new OPC_Partition(this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].numPartition));
                  }

                  for (int i = 0; i < Config._PC4401_NUM_ZONE; i++)
                  {
                      this.OPCInterface.listSUBSYSTEM[countSUBSYSTEMConfigured].listZone.Add(new OPC_Zone());
                  }
              }              

              // Indexes are carried over only when the existing tags are reused. The Math.Min
              // bounds stop at the shorter of the old and new lists.
              if (!this.OPC_FirstAccess && !forceDisconnectionAllClient)
              {
                  OPC_CopyIndexTAG(objOldSettings, this.OPCInterface.objSettings);
                  OPC_CopyIndexTAG(objOldOPC_Property, this.OPCInterface.objOPC_Property);
                  for (int i = 0; i < Math.Min(listOldSUBSYSTEM.Length, this.OPCInterface.listSUBSYSTEM.Count); i++)
                  {
                      OPC_CopyIndexTAG(listOldSUBSYSTEM[i], this.OPCInterface.listSUBSYSTEM[i]);
                      for (int j = 0; j < Math.Min(listOldSUBSYSTEM[i].listPartition.Count, this.OPCInterface.listSUBSYSTEM[i].listPartition.Count); j++)
                          OPC_CopyIndexTAG(listOldSUBSYSTEM[i].listPartition[j], this.OPCInterface.listSUBSYSTEM[i].listPartition[j]);
                      for (int j = 0; j < Math.Min(listOldSUBSYSTEM[i].listZone.Count, this.OPCInterface.listSUBSYSTEM[i].listZone.Count); j++)
                          OPC_CopyIndexTAG(listOldSUBSYSTEM[i].listZone[j], this.OPCInterface.listSUBSYSTEM[i].listZone[j]);
                  }
              }

              // Connection is attempted at once, rather than waiting a full reconnection interval
              // for the first tick.
              DSC_Connection();


              // --------------------------------
              // Timer Initialization
              // --------------------------------
              GUI_Timer_Connection.Interval = this.OPCInterface.objSettings.intReconnectionFrequency * 1000;
              // A status update value of -1 turns periodic status requests off; the timer then
              // stays stopped here and below.
              if (this.OPCInterface.objSettings.intStatusUpdate_s == -1)
              {
                  GUI_Timer_Status.Stop();
              }
              else
              {
                  GUI_Timer_Status.Interval = this.OPCInterface.objSettings.intStatusUpdate_s * 1000;
              }         

              // Rebuild order matters: clients are asked to disconnect before their tags are
              // removed, new tags are made for the new maximum, and the tree is rebuilt to match
              // them.
              if (forceDisconnectionAllClient)
              {
                // Disconenct all client
                this.OPC_Disconnect();

                // Delete all old Tag
                this.OPC_Tags_Delete();

                // Make all new Tag
                this.OPC_Tags_Maker(true, false);

                // Update the TreeView
                this.OPC_TreeView_Maker();
              }

              // Timers are restarted only after the new intervals are set and any tag rebuild is
              // finished.
              GUI_Timer_Connection.Start();
              if (this.OPCInterface.objSettings.intStatusUpdate_s != -1)
              {
                  GUI_Timer_Status.Start();
              }

              if (LOGdetail == enumLOGdetail.High)
              {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Starting Timer Connection Management");
                if (this.OPCInterface.objSettings.intStatusUpdate_s != -1)
                {
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Starting Timer Status Management");
                }
              }

              OPC_LOG(enumImageLOG.Load, "OPC Server", "Update XML data - Completed. XML path:<" + XMLInterface.strPathXMLFile + ">");

            }
            catch (Exception e)
            {
              OPC_LOG(enumImageLOG.Error, "OPC Server", "Update XML data - Failed. XML path:<" + XMLInterface.strPathXMLFile + ">");
              result = false;
              // The running configuration stays in force, its ports (closed above) open again on
              // the next connection tick, and the timers stopped above run again. On first access
              // there is none: the subsystems loaded so far are kept.
              if (!this.OPC_FirstAccess)
              {
                  this.OPCInterface.objSettings = objOldSettings;
                  this.OPCInterface.objOPC_Property = objOldOPC_Property;
                  this.OPCInterface.listSUBSYSTEM.Clear();
                  this.OPCInterface.listSUBSYSTEM.AddRange(listOldSUBSYSTEM);
              }
              GUI_Timer_Connection.Start();
              // The status timer is restarted only when the restored (or partly loaded) settings
              // have not turned it off.
              if (this.OPCInterface.objSettings.intStatusUpdate_s != -1) GUI_Timer_Status.Start();
            }

            return result;
        }

        /// <summary>
        /// Copies every indexTAG_ field (the index of the tag that publishes a value) from the old
        /// object to the new one of the same class.
        /// </summary>
        private static void OPC_CopyIndexTAG(object objOld, object objNew)
        {
            // Uses the public fields of objNew's type. GetValue needs objOld to be an instance of
            // that type, which holds for each pair passed from the reload. Example:
            // indexTAG_intReconnectionFrequency is copied, so the new settings object publishes to
            // the old tag.
            foreach (System.Reflection.FieldInfo field in objNew.GetType().GetFields())
            {
                if (field.Name.StartsWith("indexTAG_")) field.SetValue(objNew, field.GetValue(objOld));
            }
        }

        private void OPC_LoadConfiguration()
        {
            GUI_openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath;

            // Cancelling the dialog leaves the path and the running configuration unchanged.
            if (GUI_openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = GUI_openFileDialog1.FileName;

                this.OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML Configuration File - File Path Selected :" + filename);

                // The chosen path becomes the current XML path before reloading with the
                // confirmation dialog.
                XMLInterface.strPathXMLFile = filename;
                this.OPC_Update_XMLdata_to_OPCdata(true);
            }
        }

        private void OPC_ExportConfiguration()
        {
            

            
            GUI_saveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (GUI_saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = GUI_saveFileDialog1.FileName;
                this.OPC_LOG(enumImageLOG.Info, "OPC Server", "Export XML Configuration File - File Path Selected :" + filename);

                // Only settings and OPC properties are copied from the running configuration, as
                // strings; the subsystem entries are saved as XMLInterface last held them.
                XMLInterface.strPathXMLFile = filename;
                XMLInterface.objSettings.strReconnectionFrequency = this.OPCInterface.objSettings.intReconnectionFrequency.ToString();
                XMLInterface.objSettings.strStatusUpdate_s = this.OPCInterface.objSettings.intStatusUpdate_s.ToString();
                 XMLInterface.objSettings.strNumPOLLmsgNoAck = this.OPCInterface.objSettings.intNumPOLLmsgNoAck.ToString();
                

                XMLInterface.objOPC_Property.strDelimiter = this.OPCInterface.objOPC_Property.strDelimiter;
                XMLInterface.objOPC_Property.strNumberSUBSYSTEMMaxConfigured = this.OPCInterface.objOPC_Property.intNumberSUBSYSTEMMaxConfigured.ToString();
                XMLInterface.objOPC_Property.strOPC_description = this.OPCInterface.objOPC_Property.strOPC_description;
                XMLInterface.objOPC_Property.strOPC_name = this.OPCInterface.objOPC_Property.strOPC_name;

                XMLInterface.saveXML();
            }

        }

        public void OPC_CommandChangeReconnectionFrequency(int NewValue)
        {
            try
            {
                // The timer is stopped while its interval changes and restarted below on every
                // path, including an invalid value or an exception.
                GUI_Timer_Connection.Stop();

                // The accepted range is 1 to 36000 seconds.
                if (NewValue >= Config._NUM_MIN_SUBSYSTEM_RECONNECTION_FREQUENCY && NewValue <= Config._NUM_MAX_SUBSYSTEM_RECONNECTION_FREQUENCY)
                {
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "COMMAND: Change Reconnection frequency from " + OPCInterface.objSettings.intReconnectionFrequency + "s to " + NewValue + "s.");
                    OPCInterface.objSettings.intReconnectionFrequency = NewValue;
                    GUI_Timer_Connection.Interval = OPCInterface.objSettings.intReconnectionFrequency * 1000;
                }
                else
                {
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_SUBSYSTEM_RECONNECTION_FREQUENCY + " to " + Config._NUM_MAX_SUBSYSTEM_RECONNECTION_FREQUENCY + "].");
                }
            }
            catch (Exception e)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_SUBSYSTEM_RECONNECTION_FREQUENCY + " to " + Config._NUM_MAX_SUBSYSTEM_RECONNECTION_FREQUENCY + "].");
            }

            // The tag always publishes the frequency in force. Example: a NewValue of 0 is
            // rejected, and the tag republishes the previous value, such as 30.
            GUI_Timer_Connection.Start();

            this.OPC_TAG_Update(OPCInterface.objSettings.indexTAG_intReconnectionFrequency, OPCInterface.objSettings.intReconnectionFrequency);
            this.OPC_TreeView_Update();  // Change the color of leaf to grey (dirty function)
    }


  } // Classe
} // Namespace

//========= End of File ===================================================
