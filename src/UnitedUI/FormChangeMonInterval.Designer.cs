namespace UnitedUI
{
    partial class FormChangeMonInterval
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
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.btnSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(12, 12);
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(90, 20);
            this.nudInterval.TabIndex = 0;
            this.nudInterval.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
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
            // FormChangeMonInterval
            // 
            this.ClientSize = new System.Drawing.Size(200, 45);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormChangeMonInterval";
            this.Text = "Monitoring interval (ms)";
            this.Load += new System.EventHandler(this.FormChangeMonInterval_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChangeMonInterval_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Button btnSet;
    }
}
