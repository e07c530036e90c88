using System;
using System.Windows.Forms;
using ProductActivation;

namespace OPC_DSC
{
    /// <summary>
    /// The product's name, description, version, company and copyright from Config, and the
    /// licence view, from which the licence may be changed.
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        private ProductActivation.Form_ViewLicense m_FormViewLicense;

        private System.Windows.Forms.Label label_Product;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.Label label_Copyright;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button GUI_button_ViewLicense;

        public About(Form_ViewLicense m_FormViewLicense)
        {
            InitializeComponent();

            this.m_FormViewLicense = m_FormViewLicense;

            this.Text = "About " + Config._Title;
            label_Product.Text = Config._Product;
            label_Description.Text = Config._Description;
            label_Version.Text = "Version " + Config._Version;
            label_Company.Text = Config._Company;
            label_Copyright.Text = Config._Copyright;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GUI_button_ViewLicense_Click(object sender, EventArgs e)
        {
            m_FormViewLicense.ShowDialog();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_Product = new System.Windows.Forms.Label();
            this.label_Description = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_Company = new System.Windows.Forms.Label();
            this.label_Copyright = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.GUI_button_ViewLicense = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Product
            // 
            this.label_Product.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Product.Location = new System.Drawing.Point(12, 12);
            this.label_Product.Name = "label_Product";
            this.label_Product.Size = new System.Drawing.Size(336, 24);
            // 
            // label_Description
            // 
            this.label_Description.Location = new System.Drawing.Point(12, 44);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(336, 18);
            // 
            // label_Version
            // 
            this.label_Version.Location = new System.Drawing.Point(12, 66);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(336, 18);
            // 
            // label_Company
            // 
            this.label_Company.Location = new System.Drawing.Point(12, 88);
            this.label_Company.Name = "label_Company";
            this.label_Company.Size = new System.Drawing.Size(336, 18);
            // 
            // label_Copyright
            // 
            this.label_Copyright.Location = new System.Drawing.Point(12, 110);
            this.label_Copyright.Name = "label_Copyright";
            this.label_Copyright.Size = new System.Drawing.Size(336, 18);
            // 
            // GUI_button_ViewLicense
            // 
            this.GUI_button_ViewLicense.Location = new System.Drawing.Point(12, 142);
            this.GUI_button_ViewLicense.Name = "GUI_button_ViewLicense";
            this.GUI_button_ViewLicense.Size = new System.Drawing.Size(110, 26);
            this.GUI_button_ViewLicense.Text = "View License";
            this.GUI_button_ViewLicense.Click += new System.EventHandler(this.GUI_button_ViewLicense_Click);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(268, 142);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 26);
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // About
            // 
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.Controls.Add(this.label_Product);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label_Company);
            this.Controls.Add(this.label_Copyright);
            this.Controls.Add(this.GUI_button_ViewLicense);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
