namespace ProductActivation
{
	partial class Form_ProductActivation
	{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo per il supporto della finestra di progettazione. Il contenuto del metodo non deve essere 
		/// modificato con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ProductActivation));
			this.saveFileDialog_UserCode = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog_S4SLicense = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_LoadNewLicense = new System.Windows.Forms.Button();
			this.button_SendUserCodeEMail = new System.Windows.Forms.Button();
			this.button_GenerateNewUserCode = new System.Windows.Forms.Button();
			this.button_SaveUserCode = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.panel_Title = new System.Windows.Forms.Panel();
			this.textBox_GenerateLicense1 = new System.Windows.Forms.TextBox();
			this.textBox_GenerateLicense = new System.Windows.Forms.TextBox();
			this.label_Title = new System.Windows.Forms.Label();
			this.groupBoxProductActivation = new System.Windows.Forms.GroupBox();
			this.button_Delete = new System.Windows.Forms.Button();
			this.groupBox_UserCode = new System.Windows.Forms.GroupBox();
            this.groupBox_OPC_Server = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownCentral = new System.Windows.Forms.NumericUpDown();
            this.label_MaxNumberCameraAvailable = new System.Windows.Forms.Label();
            this.numericUpDown_MaxCameraOPC = new System.Windows.Forms.NumericUpDown();
			this.label_UserCode = new System.Windows.Forms.Label();
			this.label_Email = new System.Windows.Forms.Label();
			this.label_Organization = new System.Windows.Forms.Label();
			this.label_UserName = new System.Windows.Forms.Label();
			this.textBox_Email = new System.Windows.Forms.TextBox();
			this.textBox_Organization = new System.Windows.Forms.TextBox();
			this.textBox_UserName = new System.Windows.Forms.TextBox();
			this.label_OrderKey = new System.Windows.Forms.Label();
			this.textBox_UserCode = new System.Windows.Forms.TextBox();
			this.timer_EnableGenerateNewUserCode = new System.Windows.Forms.Timer(this.components);
			this.panel_Title.SuspendLayout();
			this.groupBoxProductActivation.SuspendLayout();
			this.groupBox_UserCode.SuspendLayout();
            this.groupBox_OPC_Server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCentral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxCameraOPC)).BeginInit();
            this.SuspendLayout();
			// 
			// saveFileDialog_UserCode
			// 
			this.saveFileDialog_UserCode.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_UserCode_FileOk);
			// 
			// openFileDialog_S4SLicense
			// 
			this.openFileDialog_S4SLicense.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// button_LoadNewLicense
			// 
			resources.ApplyResources(this.button_LoadNewLicense, "button_LoadNewLicense");
			this.button_LoadNewLicense.Name = "button_LoadNewLicense";
            this.toolTip1.SetToolTip(this.button_LoadNewLicense, resources.GetString("button_LoadNewLicense.ToolTip"));
			this.button_LoadNewLicense.UseVisualStyleBackColor = true;
			this.button_LoadNewLicense.Click += new System.EventHandler(this.button_LoadNewLicense_Click);
			// 
			// button_SendUserCodeEMail
			// 
			resources.ApplyResources(this.button_SendUserCodeEMail, "button_SendUserCodeEMail");
			this.button_SendUserCodeEMail.Name = "button_SendUserCodeEMail";
			this.toolTip1.SetToolTip(this.button_SendUserCodeEMail, resources.GetString("button_SendUserCodeEMail.ToolTip"));
			this.button_SendUserCodeEMail.UseVisualStyleBackColor = true;
			this.button_SendUserCodeEMail.Click += new System.EventHandler(this.button_SendUserCodeEMail_Click);
			// 
			// button_GenerateNewUserCode
			// 
			resources.ApplyResources(this.button_GenerateNewUserCode, "button_GenerateNewUserCode");
			this.button_GenerateNewUserCode.Name = "button_GenerateNewUserCode";
			this.toolTip1.SetToolTip(this.button_GenerateNewUserCode, resources.GetString("button_GenerateNewUserCode.ToolTip"));
			this.button_GenerateNewUserCode.UseVisualStyleBackColor = true;
			this.button_GenerateNewUserCode.Click += new System.EventHandler(this.button_GenerateNewUserCode_Click);
			// 
			// button_SaveUserCode
			// 
			resources.ApplyResources(this.button_SaveUserCode, "button_SaveUserCode");
			this.button_SaveUserCode.Name = "button_SaveUserCode";
			this.toolTip1.SetToolTip(this.button_SaveUserCode, resources.GetString("button_SaveUserCode.ToolTip"));
			this.button_SaveUserCode.UseVisualStyleBackColor = true;
			this.button_SaveUserCode.Click += new System.EventHandler(this.button_SaveUserCode_Click);
			// 
			// button_Close
			// 
			resources.ApplyResources(this.button_Close, "button_Close");
			this.button_Close.Name = "button_Close";
			this.toolTip1.SetToolTip(this.button_Close, resources.GetString("button_Close.ToolTip"));
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new System.EventHandler(this.button_Exit_Click);
			// 
			// panel_Title
			// 
			this.panel_Title.BackColor = System.Drawing.Color.White;
			this.panel_Title.Controls.Add(this.textBox_GenerateLicense1);
			this.panel_Title.Controls.Add(this.textBox_GenerateLicense);
			this.panel_Title.Controls.Add(this.label_Title);
			resources.ApplyResources(this.panel_Title, "panel_Title");
			this.panel_Title.Name = "panel_Title";
			// 
			// textBox_GenerateLicense1
			// 
			this.textBox_GenerateLicense1.BackColor = System.Drawing.Color.White;
			this.textBox_GenerateLicense1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_GenerateLicense1, "textBox_GenerateLicense1");
			this.textBox_GenerateLicense1.Name = "textBox_GenerateLicense1";
			this.textBox_GenerateLicense1.ReadOnly = true;
			// 
			// textBox_GenerateLicense
			// 
			this.textBox_GenerateLicense.BackColor = System.Drawing.Color.White;
			this.textBox_GenerateLicense.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox_GenerateLicense, "textBox_GenerateLicense");
			this.textBox_GenerateLicense.Name = "textBox_GenerateLicense";
			this.textBox_GenerateLicense.ReadOnly = true;
			// 
			// label_Title
			// 
			resources.ApplyResources(this.label_Title, "label_Title");
			this.label_Title.Name = "label_Title";
			// 
			// groupBoxProductActivation
			// 
			this.groupBoxProductActivation.Controls.Add(this.button_Delete);
			this.groupBoxProductActivation.Controls.Add(this.button_LoadNewLicense);
			resources.ApplyResources(this.groupBoxProductActivation, "groupBoxProductActivation");
			this.groupBoxProductActivation.Name = "groupBoxProductActivation";
			this.groupBoxProductActivation.TabStop = false;
			// 
			// button_Delete
			// 
			resources.ApplyResources(this.button_Delete, "button_Delete");
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.UseVisualStyleBackColor = true;
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// groupBox_UserCode
			// 
            this.groupBox_UserCode.Controls.Add(this.groupBox_OPC_Server);
			this.groupBox_UserCode.Controls.Add(this.label_UserCode);
			this.groupBox_UserCode.Controls.Add(this.label_Email);
			this.groupBox_UserCode.Controls.Add(this.label_Organization);
			this.groupBox_UserCode.Controls.Add(this.label_UserName);
			this.groupBox_UserCode.Controls.Add(this.textBox_Email);
			this.groupBox_UserCode.Controls.Add(this.textBox_Organization);
			this.groupBox_UserCode.Controls.Add(this.textBox_UserName);
			this.groupBox_UserCode.Controls.Add(this.label_OrderKey);
			this.groupBox_UserCode.Controls.Add(this.button_SendUserCodeEMail);
			this.groupBox_UserCode.Controls.Add(this.button_GenerateNewUserCode);
			this.groupBox_UserCode.Controls.Add(this.button_SaveUserCode);
			this.groupBox_UserCode.Controls.Add(this.textBox_UserCode);
			resources.ApplyResources(this.groupBox_UserCode, "groupBox_UserCode");
			this.groupBox_UserCode.Name = "groupBox_UserCode";
			this.groupBox_UserCode.TabStop = false;
			// 
            // groupBox_OPC_Server
            // 
            this.groupBox_OPC_Server.Controls.Add(this.label1);
            this.groupBox_OPC_Server.Controls.Add(this.numericUpDownCentral);
            this.groupBox_OPC_Server.Controls.Add(this.label_MaxNumberCameraAvailable);
            this.groupBox_OPC_Server.Controls.Add(this.numericUpDown_MaxCameraOPC);
            resources.ApplyResources(this.groupBox_OPC_Server, "groupBox_OPC_Server");
            this.groupBox_OPC_Server.Name = "groupBox_OPC_Server";
            this.groupBox_OPC_Server.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDownCentral
            // 
            resources.ApplyResources(this.numericUpDownCentral, "numericUpDownCentral");
            this.numericUpDownCentral.Name = "numericUpDownCentral";
            // 
            // label_MaxNumberCameraAvailable
            // 
            resources.ApplyResources(this.label_MaxNumberCameraAvailable, "label_MaxNumberCameraAvailable");
            this.label_MaxNumberCameraAvailable.Name = "label_MaxNumberCameraAvailable";
            // 
            // numericUpDown_MaxCameraOPC
            // 
            resources.ApplyResources(this.numericUpDown_MaxCameraOPC, "numericUpDown_MaxCameraOPC");
            this.numericUpDown_MaxCameraOPC.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_MaxCameraOPC.Name = "numericUpDown_MaxCameraOPC";
            // 
            // label_UserCode
            // 
            resources.ApplyResources(this.label_UserCode, "label_UserCode");
			this.label_UserCode.Name = "label_UserCode";
			// 
			// label_Email
			// 
			resources.ApplyResources(this.label_Email, "label_Email");
			this.label_Email.Name = "label_Email";
			// 
			// label_Organization
			// 
			resources.ApplyResources(this.label_Organization, "label_Organization");
			this.label_Organization.Name = "label_Organization";
			// 
			// label_UserName
			// 
			resources.ApplyResources(this.label_UserName, "label_UserName");
			this.label_UserName.Name = "label_UserName";
			// 
			// textBox_Email
			// 
			resources.ApplyResources(this.textBox_Email, "textBox_Email");
			this.textBox_Email.Name = "textBox_Email";
			// 
			// textBox_Organization
			// 
			resources.ApplyResources(this.textBox_Organization, "textBox_Organization");
			this.textBox_Organization.Name = "textBox_Organization";
			// 
			// textBox_UserName
			// 
			resources.ApplyResources(this.textBox_UserName, "textBox_UserName");
			this.textBox_UserName.Name = "textBox_UserName";
			// 
			// label_OrderKey
			// 
			resources.ApplyResources(this.label_OrderKey, "label_OrderKey");
			this.label_OrderKey.Name = "label_OrderKey";
			// 
			// textBox_UserCode
			// 
			resources.ApplyResources(this.textBox_UserCode, "textBox_UserCode");
			this.textBox_UserCode.Name = "textBox_UserCode";
			this.textBox_UserCode.ReadOnly = true;
			// 
			// timer_EnableGenerateNewUserCode
			// 
			this.timer_EnableGenerateNewUserCode.Tick += new System.EventHandler(this.timer_EnableGenerateNewUserCode_Tick);
			// 
			// Form_ProductActivation
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_Title);
			this.Controls.Add(this.groupBoxProductActivation);
			this.Controls.Add(this.groupBox_UserCode);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_ProductActivation";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_ProductActivation_Load);
			this.panel_Title.ResumeLayout(false);
			this.panel_Title.PerformLayout();
			this.groupBoxProductActivation.ResumeLayout(false);
			this.groupBox_UserCode.ResumeLayout(false);
			this.groupBox_UserCode.PerformLayout();
            this.groupBox_OPC_Server.ResumeLayout(false);
            this.groupBox_OPC_Server.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCentral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxCameraOPC)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.SaveFileDialog saveFileDialog_UserCode;
		private System.Windows.Forms.OpenFileDialog openFileDialog_S4SLicense;
		private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer_EnableGenerateNewUserCode;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.TextBox textBox_GenerateLicense1;
        private System.Windows.Forms.TextBox textBox_GenerateLicense;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.GroupBox groupBoxProductActivation;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_LoadNewLicense;
        private System.Windows.Forms.GroupBox groupBox_UserCode;
        private System.Windows.Forms.Label label_UserCode;
        private System.Windows.Forms.Label label_Email;
        private System.Windows.Forms.Label label_Organization;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox textBox_Email;
        private System.Windows.Forms.TextBox textBox_Organization;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_OrderKey;
        private System.Windows.Forms.Button button_SendUserCodeEMail;
        private System.Windows.Forms.Button button_GenerateNewUserCode;
        private System.Windows.Forms.Button button_SaveUserCode;
        private System.Windows.Forms.TextBox textBox_UserCode;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.GroupBox groupBox_OPC_Server;
        private System.Windows.Forms.Label label_MaxNumberCameraAvailable;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxCameraOPC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownCentral;
	}
}
