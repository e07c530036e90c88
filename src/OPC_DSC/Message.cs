/*
 * Shows a borderless, always-on-top notice about the OPC server's DEMO licensing state. Callers
 * construct it and then apply one of two layouts, which set the two text lines, pick an icon from
 * imageListIcon and show or hide the Close and View License buttons. When the constructor flag is
 * set, a timer closes the form after 15 seconds. View License opens the shared license form
 * modally and switches to the information message if a nonzero camera limit is then reported.
 */
using System;
using System.Windows.Forms;
using ProductActivation;

namespace OPC_DSC
{
    public class Message : System.Windows.Forms.Form
    {
        /// <summary>
        /// 15000 ms is 15 seconds, which replaces the designer's 900000 ms interval when auto-close
        /// is on.
        /// </summary>
        public const int _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS = 15000;
        private ProductActivation.Form_ViewLicense m_FormViewLicense;
        private bool isTimerCloseEnabled = false;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label label_Text1;
        public System.Windows.Forms.Label label_Text2;
        public System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Timer timer_Expired;
        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button GUI_button_ViewLicense;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.ImageList imageListIcon;
        private System.Windows.Forms.Label label1;


        public Message(bool isTimerCloseEnabled, Form_ViewLicense m_FormViewLicense)
        {
            InitializeComponent();

            this.isTimerCloseEnabled = isTimerCloseEnabled;
            this.m_FormViewLicense = m_FormViewLicense;

            if (isTimerCloseEnabled)
            {
                // This must follow InitializeComponent, which sets the interval to 900000 and
                // would otherwise overwrite it.
                timer_Expired.Interval = _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS;
                timer_Expired.Start();
            }
        }

        public void setLayout_DEMOversionExpired()
        {
            label_Text1.Text = "DEMO version timeout has expired.";
            label_Text2.Text = "OPC-Server is shutting down.";

            button_OK.Visible = true;
            GUI_button_ViewLicense.Visible = true;

            // This form is TopMost, so making the license form TopMost too keeps it from opening
            // behind this one.
            m_FormViewLicense.TopMost = true;

            // Index 2 is the image keyed Alarm-Error-icon.png, 1 is warning-icon.png and 0 is
            // Information48x48.png.
            pictureBoxIcon.Image = imageListIcon.Images[2];
        }

        public void setLayout_DEMOversionStart()
        {
            label_Text1.Text = "Some required OPC-DSC licenses are not installed.";
            label_Text2.Text = "OPC-Server will run in DEMO version for 2 hour.";

            // With both buttons hidden, no border and no control box, this layout leaves closing
            // to the timer or the caller.
            button_OK.Visible = false;
            GUI_button_ViewLicense.Visible = false;

            pictureBoxIcon.Image = imageListIcon.Images[1];
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timer_Expired_Tick(object sender, System.EventArgs e)
        {
            if (isTimerCloseEnabled)
            {
                // Stopping before Close keeps the tick from firing a second time.
                timer_Expired.Stop();
                Close();
            }
        }

        private void GUI_button_ViewLicense_Click(object sender, EventArgs e)
        {
            m_FormViewLicense.ShowDialog();

            // ShowDialog blocks until the license form closes, so this reads the limit after the
            // user's changes; on zero the text and icon stay as they were.
            if (m_FormViewLicense.getLicenseMaxCamere() != 0)
            {
                    label_Text1.Text = "Product Licenses are installed correctly.";
                    label_Text2.Text = "Product Licensed by BRADATO.";

                    pictureBoxIcon.Image = imageListIcon.Images[0];
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer and image list were created in this container, so disposing it also
                // disposes them.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Message));
            this.label_Text1 = new System.Windows.Forms.Label();
            this.label_Text2 = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.timer_Expired = new System.Windows.Forms.Timer(this.components);
            this.GUI_button_ViewLicense = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Text1
            // 
            this.label_Text1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text1.Location = new System.Drawing.Point(144, 208);
            this.label_Text1.Name = "label_Text1";
            this.label_Text1.Size = new System.Drawing.Size(408, 48);
            this.label_Text1.TabIndex = 27;
            this.label_Text1.Text = "text 1";
            // 
            // label_Text2
            // 
            this.label_Text2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text2.Location = new System.Drawing.Point(144, 256);
            this.label_Text2.Name = "label_Text2";
            this.label_Text2.Size = new System.Drawing.Size(408, 39);
            this.label_Text2.TabIndex = 28;
            this.label_Text2.Text = "text 2";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxIcon.Location = new System.Drawing.Point(504, 142);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxIcon.TabIndex = 29;
            this.pictureBoxIcon.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.Location = new System.Drawing.Point(477, 307);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 30;
            this.button_OK.Text = "Close";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // timer_Expired
            // 
            this.timer_Expired.Interval = 900000;
            this.timer_Expired.Tick += new System.EventHandler(this.timer_Expired_Tick);
            // 
            // GUI_button_ViewLicense
            // 
            this.GUI_button_ViewLicense.Image = ((System.Drawing.Image)(resources.GetObject("GUI_button_ViewLicense.Image")));
            this.GUI_button_ViewLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GUI_button_ViewLicense.Location = new System.Drawing.Point(375, 307);
            this.GUI_button_ViewLicense.Name = "GUI_button_ViewLicense";
            this.GUI_button_ViewLicense.Size = new System.Drawing.Size(96, 23);
            this.GUI_button_ViewLicense.TabIndex = 31;
            this.GUI_button_ViewLicense.Text = "View License";
            this.GUI_button_ViewLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GUI_button_ViewLicense.UseVisualStyleBackColor = true;
            this.GUI_button_ViewLicense.Click += new System.EventHandler(this.GUI_button_ViewLicense_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 182);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(114, 131);
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(565, 136);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // imageListIcon
            // 
            this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
            this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcon.Images.SetKeyName(0, "Information48x48.png");
            this.imageListIcon.Images.SetKeyName(1, "warning-icon.png");
            this.imageListIcon.Images.SetKeyName(2, "Alarm-Error-icon.png");
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 37);
            this.label1.TabIndex = 36;
            this.label1.Text = "OPC SERVER for DSC";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Message
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 342);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.GUI_button_ViewLicense);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Text2);
            this.Controls.Add(this.label_Text1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Message";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC-DSC -- Attention";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    } // end class Message
} // end namespace OPC_DSC
