/*
 * Shows the product license in a fixed dialog. It reads a camera count and a gateway count from
 * S4SGenCodeInfo_DLL for OPC_GUID1 and shows both, plus a licensed or demo status line. The
 * constructor, the Load event, the update button and the return from the activation dialog all run
 * the same refresh, updateLicenseValue. Any exception from the library shows a message and ends
 * the whole process. OPC_GUID2 is only passed on to the activation form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProductActivation
{
    public class Form_ViewLicense : Form
    {
        string OPC_GUID1 = "";
        string OPC_GUID2 = "";

        string productName = "";
        string productVersion = "";

        /// <summary>
        /// Key1 holds the camera count and Key2 the gateway count from the last library query; both
        /// reset to 0 when a query fails.
        /// </summary>
        int licenseMaxKey1 = 0;
        int licenseMaxKey2 = 0;

        Hashtable LangHash = new Hashtable();

        /// <summary>
        /// The two status texts that updateLicenseValue picks between.
        /// </summary>
        string licenseDemoOPC = "This product is currently in DEMO version.";
        string licenseProductOPC = "Licensed Product by Contoso.";

        string StringExceptionDllNoLoaded = "Exception Dll no loaded";
        string StringExceptionLicenseDll = "Exception Licence Dll";

        public Form_ProductActivation m_Form_ProductActivation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Button button_ProductActivation;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox_Camera;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Label label_LICENSE_CAMERA;
        private System.Windows.Forms.TextBox textBox_License_MaxCamera;
        private System.Windows.Forms.TextBox textBox_License;
        private System.Windows.Forms.PictureBox pictureBox_Server;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_License_MaxGateway;

        /// <summary>
        /// InitializeComponent must run first because the refresh writes to the controls it
        /// creates. Any exception here shows the full exception text and exits with code 0.
        /// </summary>
        public Form_ViewLicense(string OPC_GUID1, string OPC_GUID2, string productName, string productVersion)
        {
            try
            {
                InitializeComponent();

                this.OPC_GUID1 = OPC_GUID1;
                this.OPC_GUID2 = OPC_GUID2;
                this.productName = productName;
                this.productVersion = productVersion;

                licenseMaxKey1 = 0;
                label_Title.Text = productName;
                updateLicenseValue();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                System.Environment.Exit(0);
            }
        }

        private void button_ProductActivation_Click(object sender, EventArgs e)
        {
            m_Form_ProductActivation = new Form_ProductActivation(OPC_GUID1, OPC_GUID2, productName, productVersion);
            m_Form_ProductActivation.ShowDialog();
            // Forms shown with ShowDialog are hidden, not disposed, when closed, so disposal is
            // explicit. The refresh that follows shows a new activation at once.
            m_Form_ProductActivation.Dispose();
            updateLicenseValue();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            updateLicenseValue();
        }

        /// <summary>
        /// Both counts are written to the read-only boxes. Only the camera count picks the status:
        /// 5 gives the green licensed text, while 0 or a negative value gives the black demo text.
        /// </summary>
        private void updateLicenseValue()
        {
            try
            {
                licenseMaxKey1 = S4SGenCodeInfoLibrary.S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);
                licenseMaxKey2 = S4SGenCodeInfoLibrary.S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID1);

                textBox_License_MaxCamera.Text = Convert.ToString(licenseMaxKey1);
                textBox_License_MaxGateway.Text = Convert.ToString(licenseMaxKey2);

                if (licenseMaxKey1 > 0)
                {
                    this.textBox_License.ForeColor = System.Drawing.Color.Green;
                    this.textBox_License.Text = licenseProductOPC;
                }
                else
                {
                    this.textBox_License.ForeColor = System.Drawing.Color.Black;
                    this.textBox_License.Text = licenseDemoOPC;
                }
            }
            catch (Exception)
            {
                licenseMaxKey1 = 0;
                licenseMaxKey2 = 0;
                MessageBox.Show(StringExceptionDllNoLoaded);
                System.Environment.Exit(0);
            }
        }


        public int getLicenseMaxCamere()
        {
            try
            {
                licenseMaxKey1 = S4SGenCodeInfoLibrary.S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);
                return (licenseMaxKey1);
            }
            catch (Exception)
            {
                // Environment.Exit does not return; the return 0 below only gives this path a
                // value.
                MessageBox.Show(StringExceptionLicenseDll);
                System.Environment.Exit(0);
                return (0);
            }
        }

        /// <summary>
        /// Same pattern as the camera getter, but it refreshes licenseMaxKey2 from
        /// GetNumberGateway.
        /// </summary>
        public int getLicenseMaxGateway()
        {
            try
            {
                licenseMaxKey2 = S4SGenCodeInfoLibrary.S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID1);
                return (licenseMaxKey2);
            }
            catch (Exception)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                System.Environment.Exit(0);
                return (0);
            }
        }

        private void Form_ViewLicense_Load(object sender, EventArgs e)
        {
            // The constructor has already refreshed, so opening the dialog queries the library
            // twice.
            updateLicenseValue();
        }

        private void Form_ViewLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The field keeps its reference after the activation button handler disposes that
            // dialog, so this branch runs whenever the dialog was opened from here.
            if (m_Form_ProductActivation != null)
            {
                m_Form_ProductActivation.Close();
                m_Form_ProductActivation.Dispose();
            }
        }

        /// <summary>
        /// This handler is the one InitializeComponent attaches to button_Update.
        /// </summary>
        private void button_Update_Click_1(object sender, EventArgs e)
        {
            updateLicenseValue();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip; it is released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the controls are created and nested, then resumes once. The
        /// first count box is labelled as tags and the second as control units. Click, Load and
        /// FormClosing handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ViewLicense));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_ProductActivation = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.textBox_License = new System.Windows.Forms.TextBox();
            this.label_Title = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_Camera = new System.Windows.Forms.PictureBox();
            this.button_Update = new System.Windows.Forms.Button();
            this.label_LICENSE_CAMERA = new System.Windows.Forms.Label();
            this.textBox_License_MaxCamera = new System.Windows.Forms.TextBox();
            this.pictureBox_Server = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_License_MaxGateway = new System.Windows.Forms.TextBox();
            this.panel_Title.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Camera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Server)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ProductActivation
            // 
            this.button_ProductActivation.Image = ((System.Drawing.Image)(resources.GetObject("button_ProductActivation.Image")));
            this.button_ProductActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ProductActivation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ProductActivation.Location = new System.Drawing.Point(123, 197);
            this.button_ProductActivation.Name = "button_ProductActivation";
            this.button_ProductActivation.Size = new System.Drawing.Size(156, 23);
            this.button_ProductActivation.TabIndex = 6;
            this.button_ProductActivation.Text = "Product Activation";
            this.button_ProductActivation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_ProductActivation, "Open Product Activation Section");
            this.button_ProductActivation.UseVisualStyleBackColor = true;
            this.button_ProductActivation.Click += new System.EventHandler(this.button_ProductActivation_Click);
            // 
            // button_Close
            // 
            this.button_Close.Image = ((System.Drawing.Image)(resources.GetObject("button_Close.Image")));
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(285, 197);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(73, 23);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "Close";
            this.button_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_Close, "Close");
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.White;
            this.panel_Title.Controls.Add(this.textBox_License);
            this.panel_Title.Controls.Add(this.label_Title);
            this.panel_Title.Location = new System.Drawing.Point(-2, 6);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(373, 65);
            this.panel_Title.TabIndex = 7;
            // 
            // textBox_License
            // 
            this.textBox_License.BackColor = System.Drawing.Color.White;
            this.textBox_License.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_License.Location = new System.Drawing.Point(14, 25);
            this.textBox_License.Multiline = true;
            this.textBox_License.Name = "textBox_License";
            this.textBox_License.ReadOnly = true;
            this.textBox_License.Size = new System.Drawing.Size(309, 31);
            this.textBox_License.TabIndex = 16;
            this.textBox_License.Text = "License type";
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Title.Location = new System.Drawing.Point(9, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(99, 13);
            this.label_Title.TabIndex = 13;
            this.label_Title.Text = "Product License";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_Server);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_License_MaxGateway);
            this.groupBox1.Controls.Add(this.pictureBox_Camera);
            this.groupBox1.Controls.Add(this.button_Update);
            this.groupBox1.Controls.Add(this.label_LICENSE_CAMERA);
            this.groupBox1.Controls.Add(this.textBox_License_MaxCamera);
            this.groupBox1.Location = new System.Drawing.Point(12, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 114);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "License";
            // 
            // pictureBox_Camera
            // 
            this.pictureBox_Camera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Camera.Image")));
            this.pictureBox_Camera.Location = new System.Drawing.Point(57, 23);
            this.pictureBox_Camera.Name = "pictureBox_Camera";
            this.pictureBox_Camera.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Camera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Camera.TabIndex = 15;
            this.pictureBox_Camera.TabStop = false;
            // 
            // button_Update
            // 
            this.button_Update.Image = ((System.Drawing.Image)(resources.GetObject("button_Update.Image")));
            this.button_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Update.Location = new System.Drawing.Point(313, 19);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(27, 23);
            this.button_Update.TabIndex = 3;
            this.button_Update.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click_1);
            // 
            // label_LICENSE_CAMERA
            // 
            this.label_LICENSE_CAMERA.AutoSize = true;
            this.label_LICENSE_CAMERA.Location = new System.Drawing.Point(104, 19);
            this.label_LICENSE_CAMERA.Name = "label_LICENSE_CAMERA";
            this.label_LICENSE_CAMERA.Size = new System.Drawing.Size(133, 13);
            this.label_LICENSE_CAMERA.TabIndex = 12;
            this.label_LICENSE_CAMERA.Text = "Maximum TAG(s) Available";
            // 
            // textBox_License_MaxCamera
            // 
            this.textBox_License_MaxCamera.Location = new System.Drawing.Point(134, 35);
            this.textBox_License_MaxCamera.Name = "textBox_License_MaxCamera";
            this.textBox_License_MaxCamera.ReadOnly = true;
            this.textBox_License_MaxCamera.Size = new System.Drawing.Size(72, 20);
            this.textBox_License_MaxCamera.TabIndex = 11;
            // 
            // pictureBox_Server
            // 
            this.pictureBox_Server.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Server.Image")));
            this.pictureBox_Server.Location = new System.Drawing.Point(57, 70);
            this.pictureBox_Server.Name = "pictureBox_Server";
            this.pictureBox_Server.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Server.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_Server.TabIndex = 19;
            this.pictureBox_Server.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(104, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(142, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Number Control Unit Defined";
            // 
            // textBox_License_MaxGateway
            // 
            this.textBox_License_MaxGateway.Location = new System.Drawing.Point(134, 86);
            this.textBox_License_MaxGateway.Name = "textBox_License_MaxGateway";
            this.textBox_License_MaxGateway.ReadOnly = true;
            this.textBox_License_MaxGateway.Size = new System.Drawing.Size(72, 20);
            this.textBox_License_MaxGateway.TabIndex = 17;
            // 
            // Form_ViewLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 232);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel_Title);
            this.Controls.Add(this.button_ProductActivation);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ViewLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product License";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ViewLicense_FormClosing);
            this.Load += new System.EventHandler(this.Form_ViewLicense_Load);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Camera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Server)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
