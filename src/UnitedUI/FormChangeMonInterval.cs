/*
 * Dialog that reads and sets the monitoring interval. On load it registers itself and its
 * DisplayMonInterval callback in shared Define state, then requests the current interval. Set
 * writes the chosen number back through FrmMain.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormChangeMonInterval : Form
    {
        public FormChangeMonInterval()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While open, this is Define.FrmChangeMonInterval and Packet hands it the jig's answers.
        /// </summary>
        private void FormChangeMonInterval_Load(object sender, EventArgs e)
        {
            Define.FrmChangeMonInterval = this;
            // The callback is assigned before the read request is sent, so the display method is
            // in place when the answer is handled.
            Define.GV.delDisplayMonInterval = DisplayMonInterval;
            Define.FrmMain.Send(Packet.Kinds.MonReadMonInterval);
        }

        private void FormChangeMonInterval_FormClosed(object sender, FormClosedEventArgs e)
        {
            Define.FrmChangeMonInterval = null;
        }

        void DisplayMonInterval(UInt16 interval)
        {
            nudInterval.Value = interval;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The value is encoded as four uppercase hex digits, so 1000 is sent as "03E8".
            Define.FrmMain.Send(Packet.Kinds.MonSetMonInterval, ((int)nudInterval.Value).ToString("X4"));
        }
    }
}
