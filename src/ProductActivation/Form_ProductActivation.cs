/*
 * Runs the product activation window for a server product. A user code comes from
 * S4SGenCodeInfo_DLL and appears in a read-only text box. The user can save that code, with
 * contact details and the requested tag and control-unit counts, to a text file, or send it in an
 * email draft. A returned license file is read, its embedded GUID is checked against the one given
 * to the constructor, and two fixed-width slices of it are written under
 * HKLM\SOFTWARE\Classes\CLSID\{GUID}\Key and then read back through the DLL to confirm them. The
 * buttons only open the file dialogs; the real save and load work happens in their FileOk
 * handlers, which the designer wires up.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using S4SGenCodeInfoLibrary;

/// <summary>
/// Gestione licenza prodotti
/// </summary>
namespace ProductActivation
{
    public partial class Form_ProductActivation : System.Windows.Forms.Form
    {
        // Nome chiavi di registro per la lettura del file di licenza delle OPC-DSC S4S
        private string m_KeyRegName_MaxCamera = "Key1";
        /// <summary>
        /// Names of the two string values written under the Key subkey when a license is loaded:
        /// Key1 gets characters 0–47 of the license file and Key2 gets characters 48–95.
        /// </summary>
        private string m_KeyRegName_MaxGateway = "Key2";

        // Intervallo, espresso in millisecondi, dopo il quale il pulsante di generazione di un nuovo User Code viene riabilitato.
        private int m_timerIntervalGenerateNewUserCode = 2500;

        // Nome del file di richiesta licenza di esempio
        private string m_fileLICENSE_NAME = "S4S-USER-CODE_" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" +
            DateTime.Now.Year + "-" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" +
            DateTime.Now.Second + "_" + DateTime.Now.Millisecond;

        // Nome del prodotto relativo alla licenza chiamante
        private string m_productName = "";

        // Versione del prodotto relativo alla licenza chiamante
        private string m_productVersion = "";

        // Email di destinazione
        private string m_emailS4S = "orders@vendor.example";

        // Chiave GUID del server OPC DSC
        private string OPC_GUID1 = "";
        /// <summary>
        /// The constructor sets both GUIDs. OPC_GUID1 is the value the GUID taken from a license
        /// file must equal exactly (case-sensitive), and it also names the CLSID key that delete
        /// works under.
        /// </summary>
        private string OPC_GUID2 = "";

        // Titolo email richiesta
        private string m_emailSubject = "S4S User Code";

        /// <summary>
        /// These three placeholders replace any contact field left blank, in both the saved
        /// user-code file and the email body, so neither ever shows an empty "User name:" line.
        /// </summary>
        private string email_username_default = "Please insert User Name";
        private string email_organization_default = "Please insert Organization";
        private string email_email_default = "Please insert E-mail";

        /// <summary>
        /// Messages shown to the user. In StringLicenseActivated, {0} receives the product name and
        /// {1} receives the camera/tag count the DLL returns after activation.
        /// </summary>
        private string StringQuestionNewUserCode = "No User Code has been generated. It was automatically generated a new User Code. Do you want to send the new User Code?";
        private string StringAttention = "Attention";
        private string StringQuestionSaveUserCodeFile = "Save User Code file.";
        private string StringLicenseActivated = "The license has been successfully activated. {0} - manages up to {1} TAG(s).";
        private string StringLicenseNoActivated = "The license has not been activated.";
        private string StringExceptionArgument = "Argument Exception - Activate S4S License.";
        private string StringExceptionSecurity = "Security Exception- Activate S4S License. OPC Server must be run as Administrator";
        private string StringExceptionObjectDisposed = "Object Disposed Exception- Activate S4S License.";
        private string StringExceptionUnauthorizedAccess = "Unauthorized Access Exception- Activate S4S License. OPC Server must be run as Administrator";
        private string StringUnauthorizedAccess = "Unauthorized Access - Activate S4S License.";
        private string StringExceptionActivate = "Exception- Activate S4S License.";
        private string StringAttentionDLLnoLoaded = "Attention Dll no loaded";
        private string StringErrorActivation = "Error Activation";
        private string StringActivation = "Activation";
        private string StringError = "Error";

        /// <summary>
        /// Section titles and field labels shared by the saved file and the mailto body; each label
        /// is joined to its value with a single space.
        /// </summary>
        private string StringEmail_title = "S4S LICENSE REQUEST FORM";
        private string StringEmail_ClientInfo = "Client Information";
        private string StringUserName = "User name:";
        private string StringOrganization = "Organization:";
        private string StringEMail = "E-Mail:";
        private string StringDetailsLicense = "License Details";
        private string StringProductName = "Product Name:";
        private string StringProductVersion = "Product Version:";
        private string StringUserCode = "User Code:";

        /// <summary>
        /// Shown if the mail client could not be launched; the form then closes.
        /// </summary>
        private string StringOpenEmail = "Open email";

        /// <summary>
        /// Lines for the server license request; the numbers that follow them come from the two
        /// numeric up-down controls when the text is built.
        /// </summary>
        private string StringOPC_Server_Request = "Request License  <OPC-Server>:";
        private string StringOPC_Server_NumberTags = "Max. number Tags:";
        private string StringOPC_Server_NumberCentralDefined = "Max. number Control Unit Defined:";

        /// <summary>
        /// Metodo Form_ProductActivation - costruttore della classe
        /// </summary>
        /// <param name="OPC_GUID1">Chiave registro</param>
        /// <param name="OPC_GUID2">Chiave registro</param>
        /// <param name="productName">Nome prodotto</param>
        /// <param name="productVersion">Versione prodotto</param>
        public Form_ProductActivation(string OPC_GUID1, string OPC_GUID2, string productName, string productVersion)
        {
            // InitializeComponent has to run first, because it creates label_Title and the other
            // controls. Setting label_Title.Text before it would dereference a null field.
            InitializeComponent();
            // Stored for the later GUID comparison and registry paths; the product name and
            // version are used only in the saved file and email text.
            this.OPC_GUID1 = OPC_GUID1;
            this.OPC_GUID2 = OPC_GUID2;
            m_productName = productName;
            m_productVersion = productVersion;
            label_Title.Text = productName;
        }

        /// <summary>
        /// Metodo button_Exit_Click - gestione eventi del pulsante Exit
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_Exit_Click(object sender, EventArgs e)
        {
            //Chiudiamo la form
            this.Close();
        }

        /// <summary>
        /// Metodo button_GenerateNewUserCode_Click - gestione eventi del pulsante GenerateNewUserCode
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_GenerateNewUserCode_Click(object sender, EventArgs e)
        {
            // Throttles regeneration: the button is disabled now, and the timer's Tick re-enables
            // it after m_timerIntervalGenerateNewUserCode (2500 ms). The Tick handler also stops
            // the timer, so it fires only once per click.
            button_GenerateNewUserCode.Enabled = false;
            timer_EnableGenerateNewUserCode.Interval = m_timerIntervalGenerateNewUserCode;
            timer_EnableGenerateNewUserCode.Start();
            // Runs after the timer starts, so the button still comes back even if generation is
            // slow. If the DLL fails, though, the process exits here.
            S4SgenerateUserCode();
        }

        /// <summary>
        /// Metodo button_SaveUserCode_Click - gestione eventi del pulsante SaveUserCode
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_SaveUserCode_Click(object sender, EventArgs e)
        {
            // Only a non-empty code is saved directly. An empty box means no code has been
            // generated yet in this form instance.
            if (textBox_UserCode.Text != "")
            {
                S4SsaveUserCode();
            }
            else
            {
                // The new code is generated before the question is asked. So the text box holds a
                // fresh code even if the user answers No, and a later click saves it without
                // asking.
                S4SgenerateUserCode();
                DialogResult answer = MessageBox.Show(this.StringQuestionNewUserCode, this.StringAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (answer == DialogResult.Yes)
                {
                    S4SsaveUserCode();
                }
            }
        }

        /// <summary>
        /// Metodo button_SendUserCodeEMail_Click - gestione eventi del pulsante SendUserCodeEMail
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_SendUserCodeEMail_Click(object sender, EventArgs e)
        {
            // Same pattern as saving: send at once if a code exists, otherwise generate one first
            // and then ask before opening the email draft.
            if (textBox_UserCode.Text != "")
            {
                S4SEmail(textBox_UserName.Text, textBox_Organization.Text, textBox_Email.Text, textBox_UserCode.Text);
            }
            else
            {
                S4SgenerateUserCode();
                DialogResult answer = MessageBox.Show(this.StringQuestionNewUserCode, this.StringAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (answer == DialogResult.Yes)
                {
                    // The text box is read again here instead of reused from earlier, so the email
                    // carries the code just generated.
                    S4SEmail(textBox_UserName.Text, textBox_Organization.Text, textBox_Email.Text, textBox_UserCode.Text);
                }
            }
        }

        /// <summary>
        /// Metodo button_LoadNewLicense_Click - gestione eventi del pulsante LoadNewLicense
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_LoadNewLicense_Click(object sender, EventArgs e)
        {
            // Only opens the file picker; activation itself runs in openFileDialog1_FileOk when
            // the user confirms a file.
            S4SopenLicense();
        }

        /// <summary>
        /// Metodo saveFileDialog1_FileOk - gestione eventi SaveUserCode 
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void saveFileDialog_UserCode_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs only when the user confirms a file name in the save dialog. Any failure shows
            // one generic error, and e.Cancel is left untouched so the dialog still closes.
            try
            {
                string userName = textBox_UserName.Text;
                string userOrganization = textBox_Organization.Text;
                string userEmail = textBox_Email.Text;
                string userCode = textBox_UserCode.Text;

                // Blank contact fields get the placeholder text, as in S4SEmail, so the saved file
                // and the email have the same content.
                if (userName == "")
                {
                    userName = email_username_default;
                }//end else ifif (userName == "")
                if (userOrganization == "")
                {
                    userOrganization = email_organization_default;
                }//end else ifif (userOrganization == "")
                if (userEmail == "")
                {
                    userEmail = email_email_default;
                }//end else ifif (userEmail == "")

                string emailUserName = this.StringUserName + " " + userName;
                string emailOrganization = this.StringOrganization + " " + userOrganization;
                string emailEmail = this.StringEMail + " " + userEmail;

                string emailProductName = this.StringProductName + " " + m_productName;
                string emailProductVersion = this.StringProductVersion + " " + m_productVersion;
                string emailUserCode = this.StringUserCode + " " + userCode;

                string emailStringOPC_Server_Request = this.StringOPC_Server_Request;
                // The tag count uses the control's decimal Value (limited to 0–100000 by the
                // designer), while the control-unit count below uses the control's displayed Text.
                string emailStringOPC_Server_NumberTags = this.StringOPC_Server_NumberTags + " " + numericUpDown_MaxCameraOPC.Value;
                string emailStringOPC_Server_NumberCentralDefined = this.StringOPC_Server_NumberCentralDefined + " " + numericUpDownCentral.Text;
                
                // Lines are joined with a bare "\n". The text ends with a trailing space and no
                // final newline.
                string filelicense =

                    this.StringEmail_ClientInfo + "\n"
                    + ">" + emailUserName + "\n"
                    + ">" + emailOrganization + "\n"
                    + emailEmail + "\n"
                    + this.StringDetailsLicense + "\n"
                    + ">" + emailProductName + "\n"
                    + ">" + emailProductVersion + "\n"
                    + ">" + emailUserCode + "\n"
                    + "\n"
                    + emailStringOPC_Server_Request + "\n"
                    + "-" + emailStringOPC_Server_NumberTags + "\n"
                    + "-" + emailStringOPC_Server_NumberCentralDefined + " ";
                
                // WriteAllText creates the file, or overwrites it if it exists, at the path the
                // user chose.
                System.IO.File.WriteAllText(saveFileDialog_UserCode.FileName, filelicense);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.StringQuestionSaveUserCodeFile, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Metodo openFileDialog1_FileOk - gestione eventi OpenFile
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult != DialogResult.Abort || DialogResult != DialogResult.Cancel || DialogResult != DialogResult.Ignore || DialogResult != DialogResult.No)
            {
                try
                {
                    // GetMACaddress is used as a gate that the native DLL is usable. If it returns
                    // false, the whole process ends instead of just closing the form.
                    if (!S4SGenCodeInfo_DLL.GetMACaddress())
                    {
                        MessageBox.Show(this.StringAttentionDLLnoLoaded);
                        Environment.Exit(0);
                    }
                    else
                    {
                        // The whole license file is read as text. The GUID extraction and both
                        // 48-character slices below use this same string.
                        String s = System.IO.File.ReadAllText(openFileDialog_S4SLicense.FileName);

                        StringBuilder UC_Version = new StringBuilder(666);
                        // Fills a buffer with capacity 666; its result s1 is not used further in
                        // this method.
                        S4SGenCodeInfo_DLL.GetVersionDll(UC_Version);
                        String s1 = UC_Version.ToString();

                        StringBuilder UC_ProgID = new StringBuilder(666);
                        // The DLL pulls the GUID out of the license text into s2. That GUID
                        // decides both whether the license is accepted and which CLSID key is
                        // written.
                        S4SGenCodeInfo_DLL.GetGUID(s, UC_ProgID);
                        String s2 = UC_ProgID.ToString();

                        // Plain string equality, so a difference in case or in the braces makes
                        // the license rejected.
                        if (s2 != OPC_GUID1) {
                            MessageBox.Show(this.StringUnauthorizedAccess, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            // Builds the path HKLM\SOFTWARE\Classes\CLSID\{GUID}. Writing under
                            // HKLM needs elevated rights, which is why the security messages
                            // mention running as Administrator.
                            string pathRegistry = @"SOFTWARE\Classes\CLSID\{";
                            pathRegistry += s2;
                            pathRegistry += "}";
                            RegistryKey rk;
                            try
                            {
                                // OpenSubKey returns null when the CLSID key does not exist. The
                                // CreateSubKey call then throws, and that sends control to the
                                // catch, which creates the key.
                                rk = Registry.LocalMachine.OpenSubKey(pathRegistry, true);
                                rk.CreateSubKey("Key");

                            }
                            catch (Exception ex)
                            {
                                // Fallback path: the {GUID} key is created under CLSID, then
                                // reopened, and Key is created under it. Exceptions thrown here
                                // are not caught locally and go to the outer catches.
                                rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\", true);
                                rk.CreateSubKey("{" + s2 + "}");
                                rk.Close();

                                pathRegistry = @"SOFTWARE\Classes\CLSID\{";
                                pathRegistry += s2;
                                pathRegistry += "}";

                                rk = Registry.LocalMachine.OpenSubKey(pathRegistry, true);
                                rk.CreateSubKey("Key");
                            }

                            // CreateSubKey opens Key if it already exists. So loading a license
                            // again reuses the same subkey and overwrites its two values.
                            rk.Close();

                            pathRegistry += @"\Key";
                            //scrivo il file di licenza nel registro di sistema

                            String StringMaxNrCam = s.Substring(0, 48);
                            // Fixed layout: for a 100-character file, characters 0–47 go to Key1,
                            // 48–95 go to Key2, and the last 4 are ignored. A file shorter than 96
                            // characters makes Substring throw ArgumentOutOfRangeException, which
                            // the outer ArgumentException catch handles by showing a message and
                            // exiting.
                            String StringMaxNrGtW = s.Substring(48, 48);
                            rk = Registry.LocalMachine.OpenSubKey(pathRegistry, true);
                            //attivo la licenza
                            rk.SetValue(m_KeyRegName_MaxCamera, StringMaxNrCam);
                            // Both values must be written before validation, because the DLL
                            // checks the license by reading what was just stored under the GUID.
                            rk.SetValue(m_KeyRegName_MaxGateway, StringMaxNrGtW);
                            rk.Close();

                            //verifico se le licenze sono valide
                            try
                            {
                                Int32 maxCamera, maxGateway;
                                // The DLL reads back the stored values for this GUID. A negative
                                // result from either call means it did not accept them.
                                maxCamera = S4SGenCodeInfo_DLL.GetNumberCamera(s2);
                                maxGateway = S4SGenCodeInfo_DLL.GetNumberGateway(s2);

                                // Zero is treated as valid; only negative counts reject the
                                // license. The values stay in the registry in both cases, because
                                // nothing here removes them on failure.
                                if (maxCamera >=0 && maxGateway >= 0)
                                {
                                    // valori della licenza
                                    string tmpLicenzaOk = "";
                                    // Only maxCamera appears in the message, as the tag count;
                                    // maxGateway is used only in the validity check.
                                    tmpLicenzaOk=string.Format(this.StringLicenseActivated, m_productName, maxCamera);

                                    MessageBox.Show(tmpLicenzaOk, this.StringActivation, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                    // On success the form closes. On a negative count it stays
                                    // open, so the user can pick another file.
                                    Close();
                                }//end if (maxCamera >=0 && maxGateway >=0)
                                else
                                {
                                    //la licenza indicata risulta in NON valida
                                    MessageBox.Show(this.StringLicenseNoActivated, this.StringErrorActivation, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                }//end else if (maxCamera >=0 && maxGateway >=0)
                            }//end try
                            catch (Exception ex)
                            {
                                //la licenza indicata risulta in NON valida
                                MessageBox.Show(this.StringLicenseNoActivated, this.StringErrorActivation, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                // An exception during validation ends the whole process, unlike a
                                // negative count, which only shows a message.
                                Environment.Exit(0);
                            }//end catch (Exception ex)
                        }//end else if (s2 != OPC_GUID1)
                    }//end else if(!S4SGenCodeInfo_DLL.GetMACaddress())      
                }//end try
                catch (System.ArgumentException)
                {
                    // Also catches ArgumentOutOfRangeException from the Substring calls when the
                    // license file is too short.
                    MessageBox.Show(this.StringExceptionArgument, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    Environment.Exit(0);
                }//end catch (System.ArgumentException)
                catch (System.Security.SecurityException)
                {
                    // Security and access errors show a message but keep the form open, so the
                    // user can retry after restarting with more rights. The other exception types
                    // end the process.
                    MessageBox.Show(this.StringExceptionSecurity, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }//end catch (System.Security.SecurityException)
                catch (System.ObjectDisposedException)
                {
                    MessageBox.Show(this.StringExceptionObjectDisposed, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    Environment.Exit(0);
                }//end catch (System.ObjectDisposedException)
                catch (System.UnauthorizedAccessException)
                {
                    MessageBox.Show(this.StringExceptionUnauthorizedAccess, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }//end catch (System.UnauthorizedAccessException)
                catch (System.Exception)
                {
                    MessageBox.Show(this.StringExceptionActivate, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    Environment.Exit(0);
                }//end catch (System.Exception)
            }//end if (DialogResult != DialogResult.Abort || DialogResult != DialogResult.Cancel || DialogResult != DialogResult.Ignore || DialogResult != DialogResult.No)
        }//end openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)

        /// <summary>
        /// Metodo button_Delete_Click - gestione eventi del pulsante Delete
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Removes the Key subkey that activation created. Every failure path in the delete
            // method ends the process.
            S4SdeleteUserCode();
        }

        /// <summary>
        /// Metodo delete_UserCode - Cancella un seriale dalla chiave di Registry
        /// </summary>
        public void S4SdeleteUserCode()
        {

            try
            {
                // Uses the constructor's OPC_GUID1, not a GUID from a file, so it always targets
                // the key this form instance was created for.
                string pathRegistry = @"SOFTWARE\Classes\CLSID\{";
                pathRegistry += OPC_GUID1;
                pathRegistry += "}";

                RegistryKey rk;
                // If the CLSID key is missing, rk is null and the next line throws
                // NullReferenceException. The generic catch then shows a message and exits.
                rk = Registry.LocalMachine.OpenSubKey(pathRegistry, true);
                // Without a second argument, DeleteSubKey throws ArgumentException when Key does
                // not exist. So deleting with no license installed ends in the ArgumentException
                // branch and exits.
                rk.DeleteSubKey("Key");
                rk.Close();
            }//end try
            catch (System.ArgumentException)
            {
                // These messages are inline literals, unlike the activation messages, which come
                // from the string fields at the top of the class.
                MessageBox.Show("Argument Exception - Delete S4S License.", this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }//end catch (System.ArgumentException)
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("Security Exception- Delete S4S License.", this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }//enc catch (System.Security.SecurityException)
            catch (System.ObjectDisposedException)
            {
                MessageBox.Show("Object Disposed Exception- Delete S4S License.", this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }//end catch (System.ObjectDisposedException)
            catch (System.UnauthorizedAccessException)
            {
                MessageBox.Show("Unauthorized Access Exception- Delete S4S License.", this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }//end catch (System.UnauthorizedAccessException)
            catch (System.Exception)
            {
                MessageBox.Show("Exception- Delete S4S License.", this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }//end catch (System.Exception)
        }

        // Seziona del codice con funzioni relative alle licenze

        /// <summary>
        /// Metodo generateUserCode - Genera un User Code e lo mostra nella casella di testo
        /// </summary>
        private void S4SgenerateUserCode()
        {
            try
            {
                // The same GetMACaddress gate as activation; a false result or any exception below
                // ends the process.
                if (S4SGenCodeInfo_DLL.GetMACaddress())
                {
                    // The DLL writes the user code into a buffer with capacity 666. Because the
                    // text box is read-only, this method is where its text is set.
                    StringBuilder vlaueKey = new StringBuilder(666);
                    S4SGenCodeInfo_DLL.GetVlaueKey(vlaueKey);

                    String ss = vlaueKey.ToString();
                    textBox_UserCode.Text = ss;
                }
                else
                {
                    MessageBox.Show(this.StringAttentionDLLnoLoaded);
                    Environment.Exit(0);
                }//end else if(!S4SGenCodeInfo_DLL.GetMACaddress())
            }//end try
            catch (Exception ex)
            {
                MessageBox.Show(this.StringAttentionDLLnoLoaded);
                Environment.Exit(0);
            }//end catch (Exception ex)
        }//end generateUserCode()

        /// <summary>
        /// Metodo saveUserCode - Salva UserCode in un file di testo
        /// </summary>
        private void S4SsaveUserCode()
        {
            // The default name is the timestamp built once when the form was created, so saving
            // several times in one session suggests the same name each time.
            saveFileDialog_UserCode.FileName = m_fileLICENSE_NAME;
            saveFileDialog_UserCode.Filter = "S4S User Code | *.txt";
            // The DialogResult is ignored: writing happens in saveFileDialog_UserCode_FileOk,
            // which runs only when the user confirms a name.
            saveFileDialog_UserCode.ShowDialog();
        }

        /// <summary>
        /// Metodo openLicense - Apre un file di licenza
        /// </summary>
        private void S4SopenLicense()
        {
            // Only *.s4s files are listed; loading happens in openFileDialog1_FileOk after the
            // user confirms a file.
            openFileDialog_S4SLicense.Filter = "S4S file | *.s4s";
            openFileDialog_S4SLicense.ShowDialog();
        }

        /// <summary>
        /// Metodo S4Semail - Invia una email
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <param name="organization">Organizzazione</param>
        /// <param name="email">Email</param>
        /// <param name="code">Codice</param>
        private void S4SEmail(string userName, string organization, string email, string code)
        {
            // Blank fields are replaced before the body is built, matching the saved file, so the
            // vendor always receives all three contact lines.
            if (userName == "")
            {
                userName = email_username_default;
            }//end else ifif (userName == "")
            if (organization == "")
            {
                organization = email_organization_default;
            }//end else ifif (organization == "")
            if (email == "")
            {
                email = email_email_default;
            }//end else ifif (email == "")

            // Any failure while building or launching the draft shows StringOpenEmail and closes
            // the form, but does not end the process.
            try
            {
                string emailUserName = this.StringUserName + " " + userName;
                string emailOrganization = this.StringOrganization + " " + organization;
                string emailEmail = this.StringEMail + " " + email;

                string emailProductName = this.StringProductName + " " + m_productName;
                string emailProductVersion = this.StringProductVersion + " " + m_productVersion;
                string emailUserCode = this.StringUserCode + " " + code;

                string emailStringOPC_Server_Request = this.StringOPC_Server_Request;
                // Like the saved file, the tag count comes from Value and the control-unit count
                // from Text.
                string emailStringOPC_Server_NumberTags = this.StringOPC_Server_NumberTags + " " + numericUpDown_MaxCameraOPC.Value;
                string emailStringOPC_Server_NumberCentralDefined = this.StringOPC_Server_NumberCentralDefined + " " + numericUpDownCentral.Text;

                // The whole mailto: URI goes into FileName, so Process.Start hands it to the
                // shell, which opens the default mail client with the recipient, subject and body
                // already filled in.
                Process process = new Process();
                process.StartInfo.FileName = "mailto:";
                process.StartInfo.FileName += m_emailS4S;
                process.StartInfo.FileName += "?subject=";
                process.StartInfo.FileName += m_emailSubject;
                process.StartInfo.FileName += "&body=";
                // %0A is the percent-encoded line feed that mailto bodies use for new lines;
                // "&body=" separates the body from the subject query parameter.
                process.StartInfo.FileName += "****************************************************************************%0A";
                process.StartInfo.FileName += "                             " + this.StringEmail_title + "%0A";
                process.StartInfo.FileName += "****************************************************************************%0A%0A";
                process.StartInfo.FileName += ">" + this.StringEmail_ClientInfo + "%0A%0A";
                process.StartInfo.FileName += "  " + emailUserName + "%0A";
                process.StartInfo.FileName += "  " + emailOrganization + "%0A";
                process.StartInfo.FileName += "  " + emailEmail + "%0A";
                process.StartInfo.FileName += " %0A";
                process.StartInfo.FileName += "****************************************************************************%0A";
                process.StartInfo.FileName += ">" + this.StringDetailsLicense + "%0A%0A";
                process.StartInfo.FileName += "  " + emailProductName + "%0A";
                process.StartInfo.FileName += "  " + emailProductVersion + "%0A";
                process.StartInfo.FileName += "  " + emailUserCode + "%0A";
                process.StartInfo.FileName += " %0A";
                process.StartInfo.FileName += "  " + emailStringOPC_Server_Request + "%0A";
                process.StartInfo.FileName += "  -" + emailStringOPC_Server_NumberTags + "%0A";
                process.StartInfo.FileName += "  -" + emailStringOPC_Server_NumberCentralDefined + "%0A";
                process.StartInfo.FileName += " %0A";
                process.StartInfo.FileName += "****************************************************************************%0A%0A";
                // The method returns once the mail client is launched; sending is left to the user
                // in that client.
                process.Start();
            }
            catch
            {
                MessageBox.Show(this.StringOpenEmail, this.StringError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Close();
            }
        }

        /// <summary>
        /// Metodo timer_EnableGenerateNewUserCode_Tick - gestione eventi del timer GenerateNewUserCode
        /// </summary>        
        /// <param name="sender">Oggetto</param>
        /// <param name="e">EventArgs</param>
        /// <returns></returns>
        private void timer_EnableGenerateNewUserCode_Tick(object sender, EventArgs e)
        {
            // Re-enables the button and stops the timer, so each generate click produces exactly
            // one Tick.
            button_GenerateNewUserCode.Enabled = true;
            timer_EnableGenerateNewUserCode.Stop();
        }

        /// <summary>
        /// Wired to Load by the designer; all setup is done in the constructor, so this handler is
        /// empty.
        /// </summary>
        private void Form_ProductActivation_Load(object sender, EventArgs e)
        {
        }
    }//end public class Form_ProductActivation : System.Windows.Forms.Form
}//end namespace ProductActivation
