/*
 * Shows a fixed, always-on-top dialog with read-only fields for the configuration path, the OPC
 * name and description, and the host name and IP address, all filled from outside through public
 * text boxes. The Close button returns Cancel, and a save handler returns OK only after the user
 * confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace OPC_DSC
{
	public class SystemConfiguration : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Public so other code can set its text; ReadOnly is set in InitializeComponent, so the
		/// user cannot edit it.
		/// </summary>
		public System.Windows.Forms.TextBox OPC_GUI_textBox_PathName;
		private System.Windows.Forms.GroupBox OPC_GUI_groupBoxOPC_Property;
		public System.Windows.Forms.TextBox OPC_GUI_textBox_DESCRIPTION;
		public System.Windows.Forms.TextBox OPC_GUI_textBox_NAME;
		private System.Windows.Forms.Label OPC_GUI_label_OPC_Description;
		private System.Windows.Forms.Label OPC_GUI_label_NAME;
		private System.Windows.Forms.Panel GUI_panel_Title;
		private System.Windows.Forms.Label OPC_GUI_label_Company;
		private System.Windows.Forms.Label OPC_GUI_label_Title;
		private System.Windows.Forms.Label OPC_GUI_label_Product;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button GUI_Button_Close;
		private System.Windows.Forms.GroupBox OPC_GUI_groupBox_SystemProperty;
		public System.Windows.Forms.TextBox OPC_GUI_textBox_IP_ADDRESS;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox OPC_GUI_textBox_HOST_NAME;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer timer1;

		public bool isActiveTimerDetection;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// components owns timer1, which was created with it, so this releases the timer as
				// well.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemConfiguration));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.OPC_GUI_textBox_PathName = new System.Windows.Forms.TextBox();
			this.OPC_GUI_groupBoxOPC_Property = new System.Windows.Forms.GroupBox();
			this.OPC_GUI_textBox_DESCRIPTION = new System.Windows.Forms.TextBox();
			this.OPC_GUI_textBox_NAME = new System.Windows.Forms.TextBox();
			this.OPC_GUI_label_OPC_Description = new System.Windows.Forms.Label();
			this.OPC_GUI_label_NAME = new System.Windows.Forms.Label();
			this.GUI_panel_Title = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.OPC_GUI_label_Company = new System.Windows.Forms.Label();
			this.OPC_GUI_label_Title = new System.Windows.Forms.Label();
			this.OPC_GUI_label_Product = new System.Windows.Forms.Label();
			this.GUI_Button_Close = new System.Windows.Forms.Button();
			this.OPC_GUI_groupBox_SystemProperty = new System.Windows.Forms.GroupBox();
			this.OPC_GUI_textBox_IP_ADDRESS = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.OPC_GUI_textBox_HOST_NAME = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.OPC_GUI_groupBoxOPC_Property.SuspendLayout();
			this.GUI_panel_Title.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.OPC_GUI_groupBox_SystemProperty.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.OPC_GUI_textBox_PathName);
			this.groupBox1.Location = new System.Drawing.Point(12, 94);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(561, 79);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Configuration File -- Execution Path:";
			// 
			// OPC_GUI_textBox_PathName
			// 
			this.OPC_GUI_textBox_PathName.BackColor = System.Drawing.SystemColors.Control;
			this.OPC_GUI_textBox_PathName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OPC_GUI_textBox_PathName.Location = new System.Drawing.Point(24, 19);
			this.OPC_GUI_textBox_PathName.Multiline = true;
			this.OPC_GUI_textBox_PathName.Name = "OPC_GUI_textBox_PathName";
			this.OPC_GUI_textBox_PathName.ReadOnly = true;
			this.OPC_GUI_textBox_PathName.Size = new System.Drawing.Size(525, 52);
			this.OPC_GUI_textBox_PathName.TabIndex = 17;
			// 
			// OPC_GUI_groupBoxOPC_Property
			// 
			this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_textBox_DESCRIPTION);
			this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_textBox_NAME);
			this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_label_OPC_Description);
			this.OPC_GUI_groupBoxOPC_Property.Controls.Add(this.OPC_GUI_label_NAME);
			this.OPC_GUI_groupBoxOPC_Property.Location = new System.Drawing.Point(12, 179);
			this.OPC_GUI_groupBoxOPC_Property.Name = "OPC_GUI_groupBoxOPC_Property";
			this.OPC_GUI_groupBoxOPC_Property.Size = new System.Drawing.Size(351, 70);
			this.OPC_GUI_groupBoxOPC_Property.TabIndex = 23;
			this.OPC_GUI_groupBoxOPC_Property.TabStop = false;
			this.OPC_GUI_groupBoxOPC_Property.Text = "OPC -- Property";
			// 
			// OPC_GUI_textBox_DESCRIPTION
			// 
			this.OPC_GUI_textBox_DESCRIPTION.Location = new System.Drawing.Point(80, 44);
			this.OPC_GUI_textBox_DESCRIPTION.Name = "OPC_GUI_textBox_DESCRIPTION";
			this.OPC_GUI_textBox_DESCRIPTION.ReadOnly = true;
			this.OPC_GUI_textBox_DESCRIPTION.Size = new System.Drawing.Size(263, 20);
			this.OPC_GUI_textBox_DESCRIPTION.TabIndex = 11;
			// 
			// OPC_GUI_textBox_NAME
			// 
			this.OPC_GUI_textBox_NAME.Location = new System.Drawing.Point(80, 20);
			this.OPC_GUI_textBox_NAME.Name = "OPC_GUI_textBox_NAME";
			this.OPC_GUI_textBox_NAME.ReadOnly = true;
			this.OPC_GUI_textBox_NAME.Size = new System.Drawing.Size(263, 20);
			this.OPC_GUI_textBox_NAME.TabIndex = 10;
			// 
			// OPC_GUI_label_OPC_Description
			// 
			this.OPC_GUI_label_OPC_Description.AutoSize = true;
			this.OPC_GUI_label_OPC_Description.Location = new System.Drawing.Point(6, 47);
			this.OPC_GUI_label_OPC_Description.Name = "OPC_GUI_label_OPC_Description";
			this.OPC_GUI_label_OPC_Description.Size = new System.Drawing.Size(63, 13);
			this.OPC_GUI_label_OPC_Description.TabIndex = 9;
			this.OPC_GUI_label_OPC_Description.Text = "Description:";
			// 
			// OPC_GUI_label_NAME
			// 
			this.OPC_GUI_label_NAME.AutoSize = true;
			this.OPC_GUI_label_NAME.Location = new System.Drawing.Point(8, 20);
			this.OPC_GUI_label_NAME.Name = "OPC_GUI_label_NAME";
			this.OPC_GUI_label_NAME.Size = new System.Drawing.Size(38, 13);
			this.OPC_GUI_label_NAME.TabIndex = 8;
			this.OPC_GUI_label_NAME.Text = "Name:";
			// 
			// GUI_panel_Title
			// 
			this.GUI_panel_Title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GUI_panel_Title.BackgroundImage")));
			this.GUI_panel_Title.Controls.Add(this.pictureBox1);
			this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Company);
			this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Title);
			this.GUI_panel_Title.Controls.Add(this.OPC_GUI_label_Product);
			this.GUI_panel_Title.Location = new System.Drawing.Point(0, 1);
			this.GUI_panel_Title.Name = "GUI_panel_Title";
			this.GUI_panel_Title.Size = new System.Drawing.Size(579, 86);
			this.GUI_panel_Title.TabIndex = 25;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(11, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// OPC_GUI_label_Company
			// 
			this.OPC_GUI_label_Company.AutoSize = true;
			this.OPC_GUI_label_Company.BackColor = System.Drawing.Color.Transparent;
			this.OPC_GUI_label_Company.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OPC_GUI_label_Company.ForeColor = System.Drawing.Color.White;
			this.OPC_GUI_label_Company.Location = new System.Drawing.Point(83, 9);
			this.OPC_GUI_label_Company.Name = "OPC_GUI_label_Company";
			this.OPC_GUI_label_Company.Size = new System.Drawing.Size(27, 14);
			this.OPC_GUI_label_Company.TabIndex = 1;
			this.OPC_GUI_label_Company.Text = "BRADATO";
			// 
			// OPC_GUI_label_Title
			// 
			this.OPC_GUI_label_Title.AutoSize = true;
			this.OPC_GUI_label_Title.BackColor = System.Drawing.Color.Transparent;
			this.OPC_GUI_label_Title.Font = new System.Drawing.Font("Arial", 18F);
			this.OPC_GUI_label_Title.ForeColor = System.Drawing.Color.White;
			this.OPC_GUI_label_Title.Location = new System.Drawing.Point(97, 50);
			this.OPC_GUI_label_Title.Name = "OPC_GUI_label_Title";
			this.OPC_GUI_label_Title.Size = new System.Drawing.Size(85, 27);
			this.OPC_GUI_label_Title.TabIndex = 1;
			this.OPC_GUI_label_Title.Text = "DSC";
			// 
			// OPC_GUI_label_Product
			// 
			this.OPC_GUI_label_Product.AutoSize = true;
			this.OPC_GUI_label_Product.BackColor = System.Drawing.Color.Transparent;
			this.OPC_GUI_label_Product.Font = new System.Drawing.Font("Arial", 18F);
			this.OPC_GUI_label_Product.ForeColor = System.Drawing.Color.White;
			this.OPC_GUI_label_Product.Location = new System.Drawing.Point(79, 24);
			this.OPC_GUI_label_Product.Name = "OPC_GUI_label_Product";
			this.OPC_GUI_label_Product.Size = new System.Drawing.Size(169, 27);
			this.OPC_GUI_label_Product.TabIndex = 0;
			this.OPC_GUI_label_Product.Text = "OPC-SERVER";
			// 
			// GUI_Button_Close
			// 
			this.GUI_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("GUI_Button_Close.Image")));
			this.GUI_Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.GUI_Button_Close.Location = new System.Drawing.Point(498, 255);
			this.GUI_Button_Close.Name = "GUI_Button_Close";
			this.GUI_Button_Close.Size = new System.Drawing.Size(75, 23);
			this.GUI_Button_Close.TabIndex = 26;
			this.GUI_Button_Close.Text = "Close";
			this.GUI_Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.GUI_Button_Close.UseVisualStyleBackColor = true;
			this.GUI_Button_Close.Click += new System.EventHandler(this.GUI_Button_Close_Click);
			// 
			// OPC_GUI_groupBox_SystemProperty
			// 
			this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.OPC_GUI_textBox_IP_ADDRESS);
			this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.label2);
			this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.OPC_GUI_textBox_HOST_NAME);
			this.OPC_GUI_groupBox_SystemProperty.Controls.Add(this.label1);
			this.OPC_GUI_groupBox_SystemProperty.Location = new System.Drawing.Point(369, 179);
			this.OPC_GUI_groupBox_SystemProperty.Name = "OPC_GUI_groupBox_SystemProperty";
			this.OPC_GUI_groupBox_SystemProperty.Size = new System.Drawing.Size(204, 70);
			this.OPC_GUI_groupBox_SystemProperty.TabIndex = 27;
			this.OPC_GUI_groupBox_SystemProperty.TabStop = false;
			this.OPC_GUI_groupBox_SystemProperty.Text = "SYSTEM -- Property";
			// 
			// OPC_GUI_textBox_IP_ADDRESS
			// 
			this.OPC_GUI_textBox_IP_ADDRESS.Location = new System.Drawing.Point(80, 40);
			this.OPC_GUI_textBox_IP_ADDRESS.Name = "OPC_GUI_textBox_IP_ADDRESS";
			this.OPC_GUI_textBox_IP_ADDRESS.ReadOnly = true;
			this.OPC_GUI_textBox_IP_ADDRESS.Size = new System.Drawing.Size(112, 20);
			this.OPC_GUI_textBox_IP_ADDRESS.TabIndex = 14;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "IP Address:";
			// 
			// OPC_GUI_textBox_HOST_NAME
			// 
			this.OPC_GUI_textBox_HOST_NAME.Location = new System.Drawing.Point(80, 17);
			this.OPC_GUI_textBox_HOST_NAME.Name = "OPC_GUI_textBox_HOST_NAME";
			this.OPC_GUI_textBox_HOST_NAME.ReadOnly = true;
			this.OPC_GUI_textBox_HOST_NAME.Size = new System.Drawing.Size(112, 20);
			this.OPC_GUI_textBox_HOST_NAME.TabIndex = 12;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Host Name:";
			// 
			// SystemConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(579, 295);
			this.Controls.Add(this.OPC_GUI_groupBox_SystemProperty);
			this.Controls.Add(this.GUI_Button_Close);
			this.Controls.Add(this.GUI_panel_Title);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.OPC_GUI_groupBoxOPC_Property);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SystemConfiguration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "OPC-DSC -- System Configuration";
			this.TopMost = true;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.OPC_GUI_groupBoxOPC_Property.ResumeLayout(false);
			this.OPC_GUI_groupBoxOPC_Property.PerformLayout();
			this.GUI_panel_Title.ResumeLayout(false);
			this.GUI_panel_Title.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.OPC_GUI_groupBox_SystemProperty.ResumeLayout(false);
			this.OPC_GUI_groupBox_SystemProperty.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run first, because every control field is null until it creates
		/// them.
		/// </summary>
		public SystemConfiguration()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		private void GUI_Button_Close_Click(object sender, System.EventArgs e)
		{
			// Under ShowDialog the caller receives Cancel.
			this.DialogResult = DialogResult.Cancel;
            this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Only a Yes answer sets OK and closes; No leaves the dialog open with its result
			// unchanged.
			if (MessageBox.Show("Are you sure you want Save new System Configuration?","Question",
				MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				
			}
		}
	}
}
