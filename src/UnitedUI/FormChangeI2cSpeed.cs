/*
 * Dialog that reads and sets the jig's I2C speed. On load it publishes itself and its DisplaySpeed
 * callback through shared Define state, then asks the jig for the current value. Set sends the
 * number shown in the box back to the jig.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormChangeI2cSpeed : Form
    {
        public FormChangeI2cSpeed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While open, this is Define.FrmChangeI2cSpeed and Packet hands it the jig's answers.
        /// </summary>
        private void FormChangeI2cSpeed_Load(object sender, EventArgs e)
        {
            Define.FrmChangeI2cSpeed = this;
            Define.GV.delDisplaySpeed = DisplaySpeed;
            Define.FrmMain.Send(Packet.Kinds.HwReadJigI2cSpeed);
        }

        private void FormChangeI2cSpeed_FormClosed(object sender, FormClosedEventArgs e)
        {
            Define.FrmChangeI2cSpeed = null;
        }

        void DisplaySpeed(UInt16 speed)
        {
            nudSpeed.Value = speed;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The value goes out as four uppercase hex digits, so 400 is sent as "0190".
            Define.FrmMain.Send(Packet.Kinds.HwSetJigI2cSpeed, ((int)nudSpeed.Value).ToString("X4"));
        }
    }
}
