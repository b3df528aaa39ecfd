namespace UnitedUI
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrSerial = new System.Windows.Forms.Timer(this.components);
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFwVer = new System.Windows.Forms.Button();
            this.btnLibVer = new System.Windows.Forms.Button();
            this.lblJigInfo = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tmrSerial
            // 
            this.tmrSerial.Interval = 20;
            this.tmrSerial.Tick += new System.EventHandler(this.tmrSerial_Tick);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(50, 12);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(140, 21);
            this.cbPort.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(200, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(280, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFwVer
            // 
            this.btnFwVer.Location = new System.Drawing.Point(12, 43);
            this.btnFwVer.Name = "btnFwVer";
            this.btnFwVer.Size = new System.Drawing.Size(75, 23);
            this.btnFwVer.TabIndex = 4;
            this.btnFwVer.Text = "Jig FW";
            this.btnFwVer.Click += new System.EventHandler(this.btnFwVer_Click);
            // 
            // btnLibVer
            // 
            this.btnLibVer.Location = new System.Drawing.Point(92, 43);
            this.btnLibVer.Name = "btnLibVer";
            this.btnLibVer.Size = new System.Drawing.Size(75, 23);
            this.btnLibVer.TabIndex = 5;
            this.btnLibVer.Text = "Jig lib";
            this.btnLibVer.Click += new System.EventHandler(this.btnLibVer_Click);
            // 
            // lblJigInfo
            // 
            this.lblJigInfo.AutoSize = true;
            this.lblJigInfo.Location = new System.Drawing.Point(180, 48);
            this.lblJigInfo.Name = "lblJigInfo";
            this.lblJigInfo.TabIndex = 6;
            this.lblJigInfo.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 610);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "";
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFwVer);
            this.Controls.Add(this.btnLibVer);
            this.Controls.Add(this.lblJigInfo);
            this.Controls.Add(this.lblStatus);
            this.Name = "FormMain";
            this.Text = "MellaRio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer tmrSerial;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFwVer;
        private System.Windows.Forms.Button btnLibVer;
        private System.Windows.Forms.Label lblJigInfo;
        private System.Windows.Forms.Label lblStatus;
    }
}
