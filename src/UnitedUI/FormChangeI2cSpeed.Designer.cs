namespace UnitedUI
{
    partial class FormChangeI2cSpeed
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
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.btnSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(12, 12);
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(90, 20);
            this.nudSpeed.TabIndex = 0;
            this.nudSpeed.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(110, 10);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 1;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // FormChangeI2cSpeed
            // 
            this.ClientSize = new System.Drawing.Size(200, 45);
            this.Controls.Add(this.nudSpeed);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormChangeI2cSpeed";
            this.Text = "I2C speed (kHz)";
            this.Load += new System.EventHandler(this.FormChangeI2cSpeed_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChangeI2cSpeed_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudSpeed;
        private System.Windows.Forms.Button btnSet;
    }
}
