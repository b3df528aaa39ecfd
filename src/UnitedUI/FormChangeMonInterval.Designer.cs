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
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Name = "FormChangeMonInterval";
            this.Text = "FormChangeMonInterval";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
