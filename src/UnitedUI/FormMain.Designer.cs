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
            this.tmrMon = new System.Windows.Forms.Timer(this.components);
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnI2cSpeed = new System.Windows.Forms.Button();
            this.btnMonInterval = new System.Windows.Forms.Button();
            this.btnFwVer = new System.Windows.Forms.Button();
            this.btnLibVer = new System.Windows.Forms.Button();
            this.lblJigInfo = new System.Windows.Forms.Label();
            this.chk12V = new System.Windows.Forms.CheckBox();
            this.chk5V = new System.Windows.Forms.CheckBox();
            this.chkI2C = new System.Windows.Forms.CheckBox();
            this.chkReset = new System.Windows.Forms.CheckBox();
            this.chkNewJig = new System.Windows.Forms.CheckBox();
            this.btnRelayRead = new System.Windows.Forms.Button();
            this.btnRelaySet = new System.Windows.Forms.Button();
            this.lblChipId = new System.Windows.Forms.Label();
            this.tbChipId = new System.Windows.Forms.TextBox();
            this.btnChipRead = new System.Windows.Forms.Button();
            this.btnChipWrite = new System.Windows.Forms.Button();
            this.btnSwReset = new System.Windows.Forms.Button();
            this.btnBaseInfo = new System.Windows.Forms.Button();
            this.lbRegs = new System.Windows.Forms.ListBox();
            this.btnRegReadAll = new System.Windows.Forms.Button();
            this.btnRegWriteAll = new System.Windows.Forms.Button();
            this.btnRegReadOne = new System.Windows.Forms.Button();
            this.btnRegWriteOne = new System.Windows.Forms.Button();
            this.btnJigRead = new System.Windows.Forms.Button();
            this.btnJigWrite = new System.Windows.Forms.Button();
            this.btnIcWrite = new System.Windows.Forms.Button();
            this.btnIcVerify = new System.Windows.Forms.Button();
            this.btnIcClear = new System.Windows.Forms.Button();
            this.chkTouch = new System.Windows.Forms.CheckBox();
            this.chkPercent = new System.Windows.Forms.CheckBox();
            this.chkOneCh = new System.Windows.Forms.CheckBox();
            this.lblAvg = new System.Windows.Forms.Label();
            this.nudAvg = new System.Windows.Forms.NumericUpDown();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.lvCh = new System.Windows.Forms.ListView();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvg)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrSerial
            // 
            this.tmrSerial.Interval = 20;
            this.tmrSerial.Tick += new System.EventHandler(this.tmrSerial_Tick);
            // 
            // tmrMon
            // 
            this.tmrMon.Interval = 200;
            this.tmrMon.Tick += new System.EventHandler(this.tmrMon_Tick);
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
            // btnI2cSpeed
            // 
            this.btnI2cSpeed.Location = new System.Drawing.Point(400, 10);
            this.btnI2cSpeed.Name = "btnI2cSpeed";
            this.btnI2cSpeed.Size = new System.Drawing.Size(90, 23);
            this.btnI2cSpeed.TabIndex = 4;
            this.btnI2cSpeed.Text = "I2C speed";
            this.btnI2cSpeed.Click += new System.EventHandler(this.btnI2cSpeed_Click);
            // 
            // btnMonInterval
            // 
            this.btnMonInterval.Location = new System.Drawing.Point(495, 10);
            this.btnMonInterval.Name = "btnMonInterval";
            this.btnMonInterval.Size = new System.Drawing.Size(90, 23);
            this.btnMonInterval.TabIndex = 5;
            this.btnMonInterval.Text = "Mon. interval";
            this.btnMonInterval.Click += new System.EventHandler(this.btnMonInterval_Click);
            // 
            // btnFwVer
            // 
            this.btnFwVer.Location = new System.Drawing.Point(12, 43);
            this.btnFwVer.Name = "btnFwVer";
            this.btnFwVer.Size = new System.Drawing.Size(75, 23);
            this.btnFwVer.TabIndex = 6;
            this.btnFwVer.Text = "Jig FW";
            this.btnFwVer.Click += new System.EventHandler(this.btnFwVer_Click);
            // 
            // btnLibVer
            // 
            this.btnLibVer.Location = new System.Drawing.Point(92, 43);
            this.btnLibVer.Name = "btnLibVer";
            this.btnLibVer.Size = new System.Drawing.Size(75, 23);
            this.btnLibVer.TabIndex = 7;
            this.btnLibVer.Text = "Jig lib";
            this.btnLibVer.Click += new System.EventHandler(this.btnLibVer_Click);
            // 
            // lblJigInfo
            // 
            this.lblJigInfo.AutoSize = true;
            this.lblJigInfo.Location = new System.Drawing.Point(180, 48);
            this.lblJigInfo.Name = "lblJigInfo";
            this.lblJigInfo.TabIndex = 8;
            this.lblJigInfo.Text = "";
            // 
            // chk12V
            // 
            this.chk12V.AutoSize = true;
            this.chk12V.Location = new System.Drawing.Point(12, 80);
            this.chk12V.Name = "chk12V";
            this.chk12V.TabIndex = 9;
            this.chk12V.Text = "12V";
            // 
            // chk5V
            // 
            this.chk5V.AutoSize = true;
            this.chk5V.Location = new System.Drawing.Point(65, 80);
            this.chk5V.Name = "chk5V";
            this.chk5V.TabIndex = 10;
            this.chk5V.Text = "5V";
            // 
            // chkI2C
            // 
            this.chkI2C.AutoSize = true;
            this.chkI2C.Location = new System.Drawing.Point(115, 80);
            this.chkI2C.Name = "chkI2C";
            this.chkI2C.TabIndex = 11;
            this.chkI2C.Text = "I2C";
            // 
            // chkReset
            // 
            this.chkReset.AutoSize = true;
            this.chkReset.Location = new System.Drawing.Point(170, 80);
            this.chkReset.Name = "chkReset";
            this.chkReset.TabIndex = 12;
            this.chkReset.Text = "Reset";
            // 
            // chkNewJig
            // 
            this.chkNewJig.AutoSize = true;
            this.chkNewJig.Location = new System.Drawing.Point(235, 80);
            this.chkNewJig.Name = "chkNewJig";
            this.chkNewJig.TabIndex = 13;
            this.chkNewJig.Text = "New jig";
            this.chkNewJig.Enabled = false;
            // 
            // btnRelayRead
            // 
            this.btnRelayRead.Location = new System.Drawing.Point(320, 76);
            this.btnRelayRead.Name = "btnRelayRead";
            this.btnRelayRead.Size = new System.Drawing.Size(75, 23);
            this.btnRelayRead.TabIndex = 14;
            this.btnRelayRead.Text = "Read";
            this.btnRelayRead.Click += new System.EventHandler(this.btnRelayRead_Click);
            // 
            // btnRelaySet
            // 
            this.btnRelaySet.Location = new System.Drawing.Point(400, 76);
            this.btnRelaySet.Name = "btnRelaySet";
            this.btnRelaySet.Size = new System.Drawing.Size(75, 23);
            this.btnRelaySet.TabIndex = 15;
            this.btnRelaySet.Text = "Set";
            this.btnRelaySet.Click += new System.EventHandler(this.btnRelaySet_Click);
            // 
            // lblChipId
            // 
            this.lblChipId.AutoSize = true;
            this.lblChipId.Location = new System.Drawing.Point(12, 114);
            this.lblChipId.Name = "lblChipId";
            this.lblChipId.TabIndex = 16;
            this.lblChipId.Text = "Chip ID";
            // 
            // tbChipId
            // 
            this.tbChipId.Location = new System.Drawing.Point(65, 111);
            this.tbChipId.Name = "tbChipId";
            this.tbChipId.Size = new System.Drawing.Size(40, 20);
            this.tbChipId.TabIndex = 17;
            this.tbChipId.MaxLength = 2;
            // 
            // btnChipRead
            // 
            this.btnChipRead.Location = new System.Drawing.Point(115, 109);
            this.btnChipRead.Name = "btnChipRead";
            this.btnChipRead.Size = new System.Drawing.Size(75, 23);
            this.btnChipRead.TabIndex = 18;
            this.btnChipRead.Text = "Read";
            this.btnChipRead.Click += new System.EventHandler(this.btnChipRead_Click);
            // 
            // btnChipWrite
            // 
            this.btnChipWrite.Location = new System.Drawing.Point(195, 109);
            this.btnChipWrite.Name = "btnChipWrite";
            this.btnChipWrite.Size = new System.Drawing.Size(75, 23);
            this.btnChipWrite.TabIndex = 19;
            this.btnChipWrite.Text = "Write";
            this.btnChipWrite.Click += new System.EventHandler(this.btnChipWrite_Click);
            // 
            // btnSwReset
            // 
            this.btnSwReset.Location = new System.Drawing.Point(320, 109);
            this.btnSwReset.Name = "btnSwReset";
            this.btnSwReset.Size = new System.Drawing.Size(75, 23);
            this.btnSwReset.TabIndex = 20;
            this.btnSwReset.Text = "SW reset";
            this.btnSwReset.Click += new System.EventHandler(this.btnSwReset_Click);
            // 
            // btnBaseInfo
            // 
            this.btnBaseInfo.Location = new System.Drawing.Point(400, 109);
            this.btnBaseInfo.Name = "btnBaseInfo";
            this.btnBaseInfo.Size = new System.Drawing.Size(75, 23);
            this.btnBaseInfo.TabIndex = 21;
            this.btnBaseInfo.Text = "Base info";
            this.btnBaseInfo.Click += new System.EventHandler(this.btnBaseInfo_Click);
            // 
            // lbRegs
            // 
            this.lbRegs.Location = new System.Drawing.Point(12, 150);
            this.lbRegs.Name = "lbRegs";
            this.lbRegs.Size = new System.Drawing.Size(150, 420);
            this.lbRegs.TabIndex = 22;
            this.lbRegs.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.lbRegs.SelectedIndexChanged += new System.EventHandler(this.lbRegs_SelectedIndexChanged);
            // 
            // btnRegReadAll
            // 
            this.btnRegReadAll.Location = new System.Drawing.Point(380, 148);
            this.btnRegReadAll.Name = "btnRegReadAll";
            this.btnRegReadAll.Size = new System.Drawing.Size(80, 23);
            this.btnRegReadAll.TabIndex = 23;
            this.btnRegReadAll.Text = "Read all";
            this.btnRegReadAll.Click += new System.EventHandler(this.btnRegReadAll_Click);
            // 
            // btnRegWriteAll
            // 
            this.btnRegWriteAll.Location = new System.Drawing.Point(380, 177);
            this.btnRegWriteAll.Name = "btnRegWriteAll";
            this.btnRegWriteAll.Size = new System.Drawing.Size(80, 23);
            this.btnRegWriteAll.TabIndex = 24;
            this.btnRegWriteAll.Text = "Write all";
            this.btnRegWriteAll.Click += new System.EventHandler(this.btnRegWriteAll_Click);
            // 
            // btnRegReadOne
            // 
            this.btnRegReadOne.Location = new System.Drawing.Point(380, 206);
            this.btnRegReadOne.Name = "btnRegReadOne";
            this.btnRegReadOne.Size = new System.Drawing.Size(80, 23);
            this.btnRegReadOne.TabIndex = 25;
            this.btnRegReadOne.Text = "Read one";
            this.btnRegReadOne.Click += new System.EventHandler(this.btnRegReadOne_Click);
            // 
            // btnRegWriteOne
            // 
            this.btnRegWriteOne.Location = new System.Drawing.Point(380, 235);
            this.btnRegWriteOne.Name = "btnRegWriteOne";
            this.btnRegWriteOne.Size = new System.Drawing.Size(80, 23);
            this.btnRegWriteOne.TabIndex = 26;
            this.btnRegWriteOne.Text = "Write one";
            this.btnRegWriteOne.Click += new System.EventHandler(this.btnRegWriteOne_Click);
            // 
            // btnJigRead
            // 
            this.btnJigRead.Location = new System.Drawing.Point(380, 280);
            this.btnJigRead.Name = "btnJigRead";
            this.btnJigRead.Size = new System.Drawing.Size(80, 23);
            this.btnJigRead.TabIndex = 27;
            this.btnJigRead.Text = "Jig read";
            this.btnJigRead.Click += new System.EventHandler(this.btnJigRead_Click);
            // 
            // btnJigWrite
            // 
            this.btnJigWrite.Location = new System.Drawing.Point(380, 309);
            this.btnJigWrite.Name = "btnJigWrite";
            this.btnJigWrite.Size = new System.Drawing.Size(80, 23);
            this.btnJigWrite.TabIndex = 28;
            this.btnJigWrite.Text = "Jig write";
            this.btnJigWrite.Click += new System.EventHandler(this.btnJigWrite_Click);
            // 
            // btnIcWrite
            // 
            this.btnIcWrite.Location = new System.Drawing.Point(380, 338);
            this.btnIcWrite.Name = "btnIcWrite";
            this.btnIcWrite.Size = new System.Drawing.Size(80, 23);
            this.btnIcWrite.TabIndex = 29;
            this.btnIcWrite.Text = "IC write";
            this.btnIcWrite.Click += new System.EventHandler(this.btnIcWrite_Click);
            // 
            // btnIcVerify
            // 
            this.btnIcVerify.Location = new System.Drawing.Point(380, 367);
            this.btnIcVerify.Name = "btnIcVerify";
            this.btnIcVerify.Size = new System.Drawing.Size(80, 23);
            this.btnIcVerify.TabIndex = 30;
            this.btnIcVerify.Text = "IC verify";
            this.btnIcVerify.Click += new System.EventHandler(this.btnIcVerify_Click);
            // 
            // btnIcClear
            // 
            this.btnIcClear.Location = new System.Drawing.Point(380, 396);
            this.btnIcClear.Name = "btnIcClear";
            this.btnIcClear.Size = new System.Drawing.Size(80, 23);
            this.btnIcClear.TabIndex = 31;
            this.btnIcClear.Text = "IC clear";
            this.btnIcClear.Click += new System.EventHandler(this.btnIcClear_Click);
            // 
            // chkTouch
            // 
            this.chkTouch.AutoSize = true;
            this.chkTouch.Location = new System.Drawing.Point(500, 150);
            this.chkTouch.Name = "chkTouch";
            this.chkTouch.TabIndex = 32;
            this.chkTouch.Text = "Touch";
            this.chkTouch.CheckedChanged += new System.EventHandler(this.chkMon_CheckedChanged);
            // 
            // chkPercent
            // 
            this.chkPercent.AutoSize = true;
            this.chkPercent.Location = new System.Drawing.Point(570, 150);
            this.chkPercent.Name = "chkPercent";
            this.chkPercent.TabIndex = 33;
            this.chkPercent.Text = "Percent";
            this.chkPercent.CheckedChanged += new System.EventHandler(this.chkMon_CheckedChanged);
            // 
            // chkOneCh
            // 
            this.chkOneCh.AutoSize = true;
            this.chkOneCh.Location = new System.Drawing.Point(650, 150);
            this.chkOneCh.Name = "chkOneCh";
            this.chkOneCh.TabIndex = 34;
            this.chkOneCh.Text = "One channel (28)";
            this.chkOneCh.CheckedChanged += new System.EventHandler(this.chkMon_CheckedChanged);
            // 
            // lblAvg
            // 
            this.lblAvg.AutoSize = true;
            this.lblAvg.Location = new System.Drawing.Point(500, 180);
            this.lblAvg.Name = "lblAvg";
            this.lblAvg.TabIndex = 35;
            this.lblAvg.Text = "Average";
            // 
            // nudAvg
            // 
            this.nudAvg.Location = new System.Drawing.Point(560, 178);
            this.nudAvg.Name = "nudAvg";
            this.nudAvg.Size = new System.Drawing.Size(50, 20);
            this.nudAvg.TabIndex = 36;
            this.nudAvg.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAvg.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudAvg.ValueChanged += new System.EventHandler(this.nudAvg_ValueChanged);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(630, 180);
            this.chkLog.Name = "chkLog";
            this.chkLog.TabIndex = 37;
            this.chkLog.Text = "Log";
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // lvCh
            // 
            this.lvCh.Location = new System.Drawing.Point(500, 205);
            this.lvCh.Name = "lvCh";
            this.lvCh.Size = new System.Drawing.Size(380, 390);
            this.lvCh.TabIndex = 38;
            this.lvCh.View = System.Windows.Forms.View.Details;
            this.lvCh.FullRowSelect = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 610);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 39;
            this.lblStatus.Text = "";
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnI2cSpeed);
            this.Controls.Add(this.btnMonInterval);
            this.Controls.Add(this.btnFwVer);
            this.Controls.Add(this.btnLibVer);
            this.Controls.Add(this.lblJigInfo);
            this.Controls.Add(this.chk12V);
            this.Controls.Add(this.chk5V);
            this.Controls.Add(this.chkI2C);
            this.Controls.Add(this.chkReset);
            this.Controls.Add(this.chkNewJig);
            this.Controls.Add(this.btnRelayRead);
            this.Controls.Add(this.btnRelaySet);
            this.Controls.Add(this.lblChipId);
            this.Controls.Add(this.tbChipId);
            this.Controls.Add(this.btnChipRead);
            this.Controls.Add(this.btnChipWrite);
            this.Controls.Add(this.btnSwReset);
            this.Controls.Add(this.btnBaseInfo);
            this.Controls.Add(this.lbRegs);
            this.Controls.Add(this.btnRegReadAll);
            this.Controls.Add(this.btnRegWriteAll);
            this.Controls.Add(this.btnRegReadOne);
            this.Controls.Add(this.btnRegWriteOne);
            this.Controls.Add(this.btnJigRead);
            this.Controls.Add(this.btnJigWrite);
            this.Controls.Add(this.btnIcWrite);
            this.Controls.Add(this.btnIcVerify);
            this.Controls.Add(this.btnIcClear);
            this.Controls.Add(this.chkTouch);
            this.Controls.Add(this.chkPercent);
            this.Controls.Add(this.chkOneCh);
            this.Controls.Add(this.lblAvg);
            this.Controls.Add(this.nudAvg);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.lvCh);
            this.Controls.Add(this.lblStatus);
            this.Name = "FormMain";
            this.Text = "MellaRio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudAvg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer tmrSerial;
        private System.Windows.Forms.Timer tmrMon;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnI2cSpeed;
        private System.Windows.Forms.Button btnMonInterval;
        private System.Windows.Forms.Button btnFwVer;
        private System.Windows.Forms.Button btnLibVer;
        private System.Windows.Forms.Label lblJigInfo;
        private System.Windows.Forms.CheckBox chk12V;
        private System.Windows.Forms.CheckBox chk5V;
        private System.Windows.Forms.CheckBox chkI2C;
        private System.Windows.Forms.CheckBox chkReset;
        private System.Windows.Forms.CheckBox chkNewJig;
        private System.Windows.Forms.Button btnRelayRead;
        private System.Windows.Forms.Button btnRelaySet;
        private System.Windows.Forms.Label lblChipId;
        private System.Windows.Forms.TextBox tbChipId;
        private System.Windows.Forms.Button btnChipRead;
        private System.Windows.Forms.Button btnChipWrite;
        private System.Windows.Forms.Button btnSwReset;
        private System.Windows.Forms.Button btnBaseInfo;
        private System.Windows.Forms.ListBox lbRegs;
        private System.Windows.Forms.Button btnRegReadAll;
        private System.Windows.Forms.Button btnRegWriteAll;
        private System.Windows.Forms.Button btnRegReadOne;
        private System.Windows.Forms.Button btnRegWriteOne;
        private System.Windows.Forms.Button btnJigRead;
        private System.Windows.Forms.Button btnJigWrite;
        private System.Windows.Forms.Button btnIcWrite;
        private System.Windows.Forms.Button btnIcVerify;
        private System.Windows.Forms.Button btnIcClear;
        private System.Windows.Forms.CheckBox chkTouch;
        private System.Windows.Forms.CheckBox chkPercent;
        private System.Windows.Forms.CheckBox chkOneCh;
        private System.Windows.Forms.Label lblAvg;
        private System.Windows.Forms.NumericUpDown nudAvg;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.ListView lvCh;
        private System.Windows.Forms.Label lblStatus;
    }
}
