/*
 * Logs messages to a capped on-screen grid and, when the log detail level allows, to a
 * size-limited text file, and handles the menu commands of the form. Both OPC_LOG overloads move
 * themselves onto the grid's UI thread, call OPC_LOGOnFile, drop the oldest rows, then add the new
 * row and select it. OPC_LOGOnFile shares the LOGfileStreamer field and LOGfileNAME with the rest
 * of the form. The menu handlers forward to the OPC_* operations, and several first refuse to act
 * when OPC_LicenseState is DEMOversionExpired or none.
 */
namespace OPC_DSC
{
    using System;
    using System.Windows.Forms;
    using System.IO;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stamps the grid row with the current local time; the overload below takes the time from
        /// the caller instead.
        /// </summary>
        public void OPC_LOG(enumImageLOG type, string source, string messaggio)
        {
            if (GUI_dataGridView_LOG.InvokeRequired)
            {
                // Invoke blocks the calling thread until this same method has run on the UI
                // thread, and the return after it keeps the body from running a second time on the
                // wrong thread.
                GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOGnormal(OPC_LOG),
                                              new Object[3] 
                        {
                        type,
                        source,
                        messaggio });

                return;
            }
            // Every exception is swallowed here, so a logging failure never reaches the caller and
            // simply leaves no new row.
            try
            {
                //tolgo tutte le selezioni
                GUI_dataGridView_LOG.ClearSelection();
                DateTime now = System.DateTime.Now;
                string dateString = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                       now.Year, now.Month, now.Day);
                // D2 pads each part to two digits, so hour 9, minute 5, second 3 gives "09:05:03";
                // the date part likewise gives four-digit years and two-digit months and days.
                String timeString = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                       now.Hour, now.Minute, now.Second);
                // The file write runs before the grid changes, so its outcome does not depend on
                // whether the row is added.
                OPC_LOGOnFile(type, source, messaggio);
                //tengo fissa la larghezza della lista
                while (GUI_dataGridView_LOG.RowCount >= Config._NUM_MAX_ROWs_LOG)
                {
                    // Removing from index 0 drops the oldest rows until the count is below the
                    // cap, so after the Add the grid holds at most the cap; with a cap of 100 and
                    // 100 rows, one row goes and one comes in.
                    GUI_dataGridView_LOG.Rows.RemoveAt(0);

                }
                // The image is chosen by the enum's integer value, so an enum value with no
                // matching image in the list throws and, through the catch, adds no row.
                GUI_dataGridView_LOG.Rows.Add(GUI_imageList_LOG.Images[((int)type)], dateString, timeString, source, messaggio);
                // With a single row there is no row at Count-2, so scrolling and moving the
                // selection only happen once a previous row exists.
                if (GUI_dataGridView_LOG.Rows.Count > 1)
                {
                    GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = (GUI_dataGridView_LOG.Rows.Count) - 1;
                    GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                    GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                }


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only the grid uses dateTime; OPC_LOGOnFile stamps the file line with the current time.
        /// </summary>
        public void OPC_LOG(DateTime dateTime,enumImageLOG type, string source, string messaggio)
        {
            if (GUI_dataGridView_LOG.InvokeRequired)
            {
                // The array must list the arguments in the same order as this overload's
                // parameters for Invoke to call it.
                GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOG(OPC_LOG),
                                              new Object[4] 
                        {
                        dateTime,
                        type,
                        source,
                        messaggio });

                return;
            }
            try
            {
                //tolgo tutte le selezioni
                GUI_dataGridView_LOG.ClearSelection();
                DateTime now = dateTime;
                string dateString = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                       now.Year, now.Month, now.Day);
                String timeString = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                       now.Hour, now.Minute, now.Second);
                OPC_LOGOnFile(type, source, messaggio);
                //tengo fissa la larghezza della lista
                while (GUI_dataGridView_LOG.RowCount >= Config._NUM_MAX_ROWs_LOG)
                {
                    GUI_dataGridView_LOG.Rows.RemoveAt(0);

                }
                GUI_dataGridView_LOG.Rows.Add(GUI_imageList_LOG.Images[((int)type)], dateString, timeString, source, messaggio);
                if (GUI_dataGridView_LOG.Rows.Count > 1)
                {
                    GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = (GUI_dataGridView_LOG.Rows.Count) - 1;
                    GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                    GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                }

                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes only the timestamp and messaggio to the file; type and source are not written.
        /// </summary>
        public void OPC_LOGOnFile(enumImageLOG type, string source, string messaggio)
        {
            try
            {
                DateTime now = System.DateTime.Now;
                string dateString = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                       now.Year, now.Month, now.Day);
                String timeString = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                       now.Hour, now.Minute, now.Second);
                // At any other detail level the method returns without touching the disk.
                if ((LOGdetail == enumLOGdetail.Medium) 
                    || (LOGdetail == enumLOGdetail.High))
                {
                    // Read before the folder is created, so the "Creation Directory" line below
                    // is written only on the call that created it.
                    Boolean logDirectoryExists = Directory.Exists("C://OPC-DSC//LOG");
                    try
                    {
                        try
                        {
                            //verifico se esiste la cartella, se non esiste la creo
                            if (!logDirectoryExists)
                            {
                                Directory.CreateDirectory("C://OPC-DSC//LOG");

                            }
                            // FileInfo.Length throws when the file does not exist yet, and
                            // Convert.ToInt32 throws above Int32.MaxValue; the inner catch turns
                            // both into skipping the size check, and the append below then runs.
                            FileInfo fInfo = new FileInfo(LOGfileNAME);
                            FileAttributes fAttribute = fInfo.Attributes;
                            // With a cap of 2048000 bytes, a file of 2100000 bytes is cut to zero
                            // and restarted with the clear notice.
                            if (Convert.ToInt32(fInfo.Length) > Config._MAX_BYTE_LOG_FILE) //se il file tenta di occupare più di una certa soglia
                            { //1024*2000=~2MB,, quindi se il file supera i 2MB svuoto il file di log
                                // FileMode.Create truncates the file to 0 bytes. The clear notice
                                // becomes its first line, and the message is appended after it
                                // below.
                                FileStream fileStream = new FileStream(LOGfileNAME, FileMode.Create); //apro il file in modalità create cosi da troncarlo a 0
                                LOGfileStreamer = new StreamWriter(fileStream);
                                LOGfileStreamer.WriteLine(dateString + " " + timeString + " : " +
                                    "Clear File Log. The file space occupied was " + fInfo.Length + " byte " + "Max space is " + Config._MAX_BYTE_LOG_FILE + " byte.");
                                LOGfileStreamer.Close();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // AppendText creates the file when it is missing and otherwise writes
                        // after its existing content, including the notice from a truncation
                        // above.
                        LOGfileStreamer = File.AppendText(LOGfileNAME);
                        // Uses the flag read before CreateDirectory, so this line appears only in
                        // the first file written after the folder was made.
                        if (!logDirectoryExists)
                        {
                            LOGfileStreamer.WriteLine(dateString + " " + timeString + " : " + "Creation Directory: C://OPC-DSC//LOG");

                        }
                        LOGfileStreamer.WriteLine(dateString + " " + timeString + " : " +
                                                       messaggio);
                        LOGfileStreamer.Close();

                    }
                    catch (Exception)
                    {
                        // Any failure while appending ends with this dialog, shown on whichever
                        // thread called the method, before the shared writer is closed.
                        MessageBox.Show("Creation directory log.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        LOGfileStreamer.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks for confirmation, and the closing entry is logged before OPC_Close is called.
        /// </summary>
        private void GUI_closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to close the application?",
                "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Close Application");
                OPC_Close();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// This handler and the next six forward with no license check, unlike the handlers further
        /// down that return early for an expired or missing license.
        /// </summary>
        private void GUI_registerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_Register();
        }

        private void GUI_unRegisterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_UnRegister();
        }

        private void GUI_startToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_Start();
        }

        private void GUI_stopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_Stop();
        }

        private void GUI_updateConfigurationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_LoadConfiguration();
        }

        private void GUI_exportConfigurationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_ExportConfiguration();
        }

        private void GUI_informationAboutOPCMilestoneToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_Form_About_Open();
        }

        private void GUI_SystemConfigurationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OPC_Form_ConfigurationSystem();
        }

        /// <summary>
        /// Both About menu entries pass through this license check, so the dialog never opens
        /// without a valid license state.
        /// </summary>
        private void OPC_Form_About_Open()
        {
            //se la licenza è scaduta non visualizzo la form
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            // A new About is built around m_FormViewLicense on each call and disposed once the
            // modal dialog closes.
            m_FormAbout = new About(this.m_FormViewLicense);
            m_FormAbout.ShowDialog();
            m_FormAbout.Dispose();
            // The license, the tags and the tree view are refreshed only after the modal dialog
            // has returned.
            ManagerLicense();
            OPC_Tags_Update(true);
            OPC_TreeView_Update();
        }

        /// <summary>
        /// The same m_FormSystemConfiguration instance is reused and is not disposed; its text
        /// boxes are refilled on every call, so it shows current values.
        /// </summary>
        private void OPC_Form_ConfigurationSystem()
        {
            //se la licenza è scaduta non visualizzo la form di configurazione
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            //segnalo il percorso dell programma
            m_FormSystemConfiguration.OPC_GUI_textBox_PathName.Text = Application.StartupPath;
            //segnalo il nome del server
            m_FormSystemConfiguration.OPC_GUI_textBox_NAME.Text = OPCInterface.objOPC_Property.strOPC_name;
            //segnalo la descrizione del server
            m_FormSystemConfiguration.OPC_GUI_textBox_DESCRIPTION.Text = OPCInterface.objOPC_Property.strOPC_description;
            //segnalo il nome del computer
            m_FormSystemConfiguration.OPC_GUI_textBox_HOST_NAME.Text = OPCInterface.HostName;
            //segnalo l'indirizzo IP del computer
            m_FormSystemConfiguration.OPC_GUI_textBox_IP_ADDRESS.Text = OPCInterface.HostIPaddress;
            // Shown modally, so the caller waits until the user closes it.
            m_FormSystemConfiguration.ShowDialog();
        }

        private void GUI_OPCServerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //se la licenza è scaduta non visualizzo la form
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            // Reached only when the license state is neither DEMOversionExpired nor none.
            OPC_ShowForm();
        }

        private void GUI_startServerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //se la licenza è scaduta non proseguo
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            // Starts the server behind the same license check; the plain start item above calls
            // OPC_Start without it.
            OPC_Start();
        }

        private void GUI_stopServerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //se la licenza è scaduta non proseguo
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            // Stops the server behind the same license check; the plain stop item above calls
            // OPC_Stop without it.
            OPC_Stop();
        }

        private void GUI_configurationSystemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Needs no check here, because OPC_Form_ConfigurationSystem makes its own license
            // check.
            OPC_Form_ConfigurationSystem();
        }

        private void GUI_OPCServerInfoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //se la licenza è scaduta non visualizzo la form
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            // The license is checked here and again inside OPC_Form_About_Open, so the second
            // check has no further effect.
            OPC_Form_About_Open();
        }

        /// <summary>
        /// Same confirmation and close sequence as GUI_closeToolStripMenuItem_Click, except that it
        /// is ignored while the license is expired or missing.
        /// </summary>
        private void OPC_closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //se la licenza è scaduta non proseguo
            if ((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.none))
            {
                return;
            }
            if (MessageBox.Show("Are you sure you want to close the application?",
                "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Close Application");
                OPC_Close();
            }
            else
            {
                return;
            }
        }

    }
}
