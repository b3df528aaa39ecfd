/*
 * Drives a test jig over a serial port: button handlers build commands with
 * Packet.GetSendPacketString and write them through Send, and answers return through two queues in
 * Define. On the UI thread, tmrSerial_Tick pushes raw text into Define.RecvDataQue. A
 * ReceiveThread worker runs on a background thread, and the tick drains parsed packets from
 * Define.RpkQue into HandlePacket. HandlePacket redraws controls from shared static state
 * (Define.GV, Define.RegControl, Define.ChipId, Define.MonData) rather than from the packet alone.
 * A port must be open before Send writes anything, and tmrSerial runs only while one is.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ADLib;

namespace UnitedUI
{
    partial class FormMain : Form
    {
        #region Class Var.
        /// <summary>
        /// Null whenever no port is open. Send and ClosePort test it, but tmrSerial_Tick reads it
        /// unchecked, so ClosePort must stop the timer before clearing it.
        /// </summary>
        SerialPort m_spPort;
        /// <summary>
        /// Created together with the port in btnOpen_Click and stopped in ClosePort.
        /// </summary>
        ReceiveThread m_rtRecv;
        /// <summary>
        /// Index i shows bit 7 - i, so mask 0x80 &gt;&gt; i: index 0 is bit 7 (0x80) and index 7 is
        /// bit 0 (0x01).
        /// </summary>
        CheckBox[] m_arrChkBit = new CheckBox[8];
        /// <summary>
        /// True while lbRegs_SelectedIndexChanged sets the bit boxes, so that chkBit_CheckedChanged
        /// ignores those changes instead of writing them back into the register and redrawing.
        /// </summary>
        bool m_bShowingBits;
        #endregion

        public FormMain()
        {
            InitializeComponent();
            Text = "MellaRio " + Define.T_Version + " [" + Define.LoginId + "]";
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            for (int i = 0; i < 8; i++)
            {
                // Boxes stack 24 pixels apart from y 150, so index 7 (bit 0) sits at y 318.
                m_arrChkBit[i] = new CheckBox { Size = new Size(200, 22), Location = new Point(170, 150 + i * 24) };
                m_arrChkBit[i].CheckedChanged += chkBit_CheckedChanged;
                Controls.Add(m_arrChkBit[i]);
            }
            // A fresh list has index -1, so ShowRegisters selects index 0, which can raise
            // lbRegs_SelectedIndexChanged and fill the bit boxes; that is why the loop above must
            // run first. On an empty register table, setting index 0 would throw.
            ShowRegisters();
            foreach (string col in new[] { "Channel", "Touch", "Percent", "Sense", "Reference" })
            {
                lvCh.Columns.Add(col, 70);
            }
            // Row index equals channel index, which tmrMon_Tick relies on when it addresses
            // lvCh.Items[ch].
            for (int ch = 0; ch < Define.MAX_CH_CNT; ch++)
            {
                // Labels use ch + 1 with no shift around the DM slot, so ch 3 is always "CH4".
                lvCh.Items.Add(new ListViewItem(new[] { ch == Define.CH_DM1_IDX ? "DM" : "CH" + (ch + 1), "", "", "", "" }));
            }
        }

        #region Serial link
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Closing first means a second Open never leaves an earlier port and worker running.
            ClosePort();
            // Stored before the open is tried, so Define.ComPort holds the name even when opening
            // fails.
            Define.ComPort = cbPort.Text.Trim();
            if (Define.ComPort == "")
            {
                MessageBox.Show("Enter or pick a port name.", Text);
                return;
            }
            // Only the name is set; baud rate, parity, data and stop bits stay at SerialPort's
            // defaults of 9600, none, 8 and one.
            SerialPort sp = new SerialPort(Define.ComPort);
            try
            {
                sp.Open();
            }
            catch (Exception ex)
            {
                SystemLog.ExceptionLog(ex);
                MessageBox.Show("Can't open " + Define.ComPort + ": " + ex.Message, Text);
                return;
            }
            // Assigned only after Open succeeds, so a failed attempt leaves m_spPort null and Send
            // refuses to write.
            m_spPort = sp;
            m_rtRecv = new ReceiveThread();
            // A background thread does not keep the process alive once the form has closed.
            new Thread(m_rtRecv.DoWork) { IsBackground = true }.Start();
            tmrSerial.Start();
            lblStatus.Text = Define.ComPort + " open";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ClosePort();
            lblStatus.Text = "Port closed";
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClosePort();
        }

        /// <summary>
        /// Called by both buttons and on form close. It returns at once when nothing is open, so a
        /// second call does nothing.
        /// </summary>
        void ClosePort()
        {
            if (m_spPort == null)
            {
                return;
            }
            // The timer stops first so that no tick reads a port that is closing or already null.
            tmrSerial.Stop();
            m_rtRecv.Stop();
            m_spPort.Close();
            m_spPort = null;
        }

        /// <summary>
        /// Sends Packet.GetSendPacketString(args) to the jig; the answer comes back through
        /// ReceiveThread and tmrSerial_Tick.
        /// </summary>
        public void Send(params object[] args)
        {
            if (m_spPort == null)
            {
                // Without a port nothing is written and no exception is raised; only the status
                // line reports it.
                lblStatus.Text = "The port is not open";
                return;
            }
            string packet = Packet.GetSendPacketString(args);
            // The string is written as text in the port's Encoding, ASCII unless changed.
            m_spPort.Write(packet);
            SystemLog.DBGOUT("[SEND][" + packet + "]");
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived, so what has arrived is polled here. Mono's
        /// ReadExisting waits when nothing has arrived, so it is only called when something has.
        /// </summary>
        private void tmrSerial_Tick(object sender, EventArgs e)
        {
            if (m_spPort.BytesToRead > 0)
            {
                // ReadExisting returns whatever has arrived, so one chunk may hold part of a
                // packet or several packets; splitting them belongs to whoever reads RecvDataQue.
                Define.RecvDataQue.Enqueue(m_spPort.ReadExisting());
            }
            // Every queued packet is handled in this tick on the UI thread, so HandlePacket may
            // touch controls directly.
            while (Define.RpkQue.Count > 0)
            {
                HandlePacket(Define.RpkQue.Dequeue());
            }
        }

        /// <summary>
        /// Redraws views from shared state; apart from the status line and VerifyResult, it copies
        /// nothing out of pk itself. An empty Succ shows as "answered".
        /// </summary>
        void HandlePacket(Packet pk)
        {
            lblStatus.Text = pk.Kind + ": " + (pk.Succ == "" ? "answered" : pk.Succ);
            switch (pk.Kind)
            {
                case Packet.Kinds.HwReadJigFwVer:
                    Define.GV.JI.Version = pk.FWVersion;
                    Define.GV.JI.MakeDate = pk.FWMakeDate;
                    Define.GV.JI.TargetIC = pk.FWTargetIC;
                    ShowJigInfo();
                    break;
                case Packet.Kinds.HwReadJigLibVer:
                    Define.GV.JI.SetFWLibInfo(pk.JigLibVer);
                    ShowJigInfo();
                    break;
                case Packet.Kinds.HwReadRelayStatus:
                    ShowRelay();
                    break;
                case Packet.Kinds.HwSetRelayStatus:
                    // The set answer triggers a read-back, so the relay boxes end up showing what
                    // the jig reports, not what was ticked.
                    Send(Packet.Kinds.HwReadRelayStatus);
                    break;
                case Packet.Kinds.RegRead:
                case Packet.Kinds.JigReadEeprom:
                case Packet.Kinds.RegSingleRead:
                    ShowRegisters();
                    break;
                case Packet.Kinds.RegWrite:
                    lblStatus.Text += " " + string.Join(" ", pk.VerifyResult);
                    break;
                case Packet.Kinds.RegReadChipId:
                case Packet.Kinds.RegWriteChipId:
                    tbChipId.Text = Define.ChipId;
                    break;
            }
        }
        #endregion

        #region Jig identity and setting dialogs
        private void btnFwVer_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.HwReadJigFwVer);
        }

        private void btnLibVer_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.HwReadJigLibVer);
        }

        private void btnI2cSpeed_Click(object sender, EventArgs e)
        {
            using (FormChangeI2cSpeed frm = new FormChangeI2cSpeed())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnMonInterval_Click(object sender, EventArgs e)
        {
            using (FormChangeMonInterval frm = new FormChangeMonInterval())
            {
                frm.ShowDialog(this);
            }
        }

        void ShowJigInfo()
        {
            Class.Data.JigInfo ji = Define.GV.JI;
            // With the values used in the tests this reads "FW V1.00 (20261201) IC TSM20  Lib
            // L1.00 (20261115)".
            lblJigInfo.Text = string.Format("FW {0} ({1}) IC {2}  Lib {3} ({4})", ji.Version, ji.MakeDate, ji.TargetIC, ji.LibVersion, ji.LibMakeDate);
        }
        #endregion

        #region Relay lines, chip ID, reset and base info
        private void btnRelayRead_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.HwReadRelayStatus);
        }

        private void btnRelaySet_Click(object sender, EventArgs e)
        {
            // The shared relay object is changed before the jig answers, so it holds the requested
            // state until a read-back replaces it. chkNewJig is shown but never sent.
            Class.Data.JigRelay relay = Define.GV.Relay;
            relay.HW12V = chk12V.Checked;
            relay.HW5V = chk5V.Checked;
            relay.HWI2C = chkI2C.Checked;
            relay.HWReset = chkReset.Checked;
            Send(Packet.Kinds.HwSetRelayStatus, relay.GetHWStr());
        }

        void ShowRelay()
        {
            Class.Data.JigRelay relay = Define.GV.Relay;
            chk12V.Checked = relay.HW12V;
            chk5V.Checked = relay.HW5V;
            chkI2C.Checked = relay.HWI2C;
            chkReset.Checked = relay.HWReset;
            chkNewJig.Checked = relay.NewJig;
        }

        private void btnChipRead_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegReadChipId);
        }

        private void btnChipWrite_Click(object sender, EventArgs e)
        {
            // The chip ID box text is sent as typed, with no check here.
            Send(Packet.Kinds.RegWriteChipId, tbChipId.Text);
        }

        private void btnSwReset_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegSwReset);
        }

        private void btnBaseInfo_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegReadBaseInfo);
        }
        #endregion

        #region Registers and EEPROM
        /// <summary>
        /// Maps the list row to the register at the same position in Registers, the order
        /// ShowRegisters adds them in. With no row selected, ElementAt gets -1 and throws.
        /// </summary>
        SingleRegister SelectedRegister
        {
            get { return Define.RegControl.Registers.ElementAt(lbRegs.SelectedIndex); }
        }

        /// <summary>
        /// Rebuilds every row, for example address "03" with value 0x0A as "03 : 0A". Clear drops
        /// the selection, so restoring it raises SelectedIndexChanged and refreshes the bit boxes.
        /// A missing selection (-1) becomes 0, and the scroll position is put back.
        /// </summary>
        void ShowRegisters()
        {
            int sel = Math.Max(lbRegs.SelectedIndex, 0);
            int top = lbRegs.TopIndex;
            lbRegs.BeginUpdate();
            lbRegs.Items.Clear();
            foreach (SingleRegister reg in Define.RegControl.Registers)
            {
                lbRegs.Items.Add(reg.Address + " : " + reg.Value.ToString("X2"));
            }
            lbRegs.SelectedIndex = sel;
            lbRegs.TopIndex = top;
            lbRegs.EndUpdate();
        }

        /// <summary>
        /// Shows the chosen register's bits, bit 7 first, each editable where BitEnabled allows.
        /// </summary>
        private void lbRegs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SingleRegister reg = SelectedRegister;
            m_bShowingBits = true;
            for (int i = 0; i < 8; i++)
            {
                // For example, with Value 0x05, boxes 5 and 7 (masks 0x04 and 0x01) are checked
                // and labelled "b2 ..." and "b0 ...". BitNames must hold at least eight names.
                m_arrChkBit[i].Text = "b" + (7 - i) + " " + reg.BitNames[i];
                m_arrChkBit[i].Enabled = reg.BitEnabled[i];
                m_arrChkBit[i].Checked = (reg.Value & (0x80 >> i)) != 0;
            }
            m_bShowingBits = false;
        }

        private void chkBit_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bShowingBits)
            {
                return;
            }
            SingleRegister reg = SelectedRegister;
            // The box's array index gives the mask: index 4 gives 0x80 >> 4 = 0x08, which is bit
            // 3.
            int bit = 0x80 >> Array.IndexOf(m_arrChkBit, sender);
            reg.Value = (byte)(((CheckBox)sender).Checked ? reg.Value | bit : reg.Value & ~bit);
            // This redraw sets the selection again, which re-enters lbRegs_SelectedIndexChanged;
            // m_bShowingBits keeps that from calling back into this handler.
            ShowRegisters();
        }

        private void btnRegReadAll_Click(object sender, EventArgs e)
        {
            // The count goes as two hex digits, so 31 registers send "1F".
            Send(Packet.Kinds.RegRead, Define.RegControl.TotalRegCnt.ToString("X2"));
        }

        private void btnRegWriteAll_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegWrite, Define.RegControl.GetVals());
        }

        private void btnRegReadOne_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.RegSingleRead, SelectedRegister.Address);
        }

        private void btnRegWriteOne_Click(object sender, EventArgs e)
        {
            // Address and value are joined with no separator: register "03" holding 0x0A sends
            // "030A".
            Send(Packet.Kinds.RegSingleWrite, SelectedRegister.Address + SelectedRegister.Value.ToString("X2"));
        }

        private void btnJigRead_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.JigReadEeprom);
        }

        private void btnJigWrite_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.JigWriteEeprom, Define.RegControl.GetVals());
        }

        private void btnIcWrite_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.IcWriteEeprom, Define.RegControl.GetVals());
        }

        private void btnIcVerify_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.IcVerifyEeprom, Define.RegControl.GetVals());
        }

        private void btnIcClear_Click(object sender, EventArgs e)
        {
            Send(Packet.Kinds.IcClearEeprom);
        }
        #endregion

        #region Monitoring
        /// <summary>
        /// Shared by the touch, percent and one-channel boxes; any sender other than chkTouch or
        /// chkPercent is taken to be the one-channel box.
        /// </summary>
        private void chkMon_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                // Clearing when monitoring turns on keeps values from an earlier run out of the
                // list.
                Define.MonData.Clear();
            }
            Send(chk == chkTouch ? Packet.Kinds.RegMonTouch : chk == chkPercent ? Packet.Kinds.RegMonPercent : Packet.Kinds.RegMonPercentOneCh, chk.Checked);

            // Either percent mode shows every column; touch alone shows only the Touch column;
            // with all three off, tmrMon stops and the rows keep their last text.
            if (chkPercent.Checked || chkOneCh.Checked)
            {
                Define.MonDataDisplay = Define.EMonDatatDisplay.ALL;
            }
            else
            {
                Define.MonDataDisplay = chkTouch.Checked ? Define.EMonDatatDisplay.Touch : Define.EMonDatatDisplay.None;
            }
            tmrMon.Enabled = Define.MonDataDisplay != Define.EMonDatatDisplay.None;
        }

        private void tmrMon_Tick(object sender, EventArgs e)
        {
            // Outside ALL mode the Percent, Sense and Reference columns are blanked every tick,
            // while Touch is always written.
            bool bAll = Define.MonDataDisplay == Define.EMonDatatDisplay.ALL;
            for (int ch = 0; ch < Define.MAX_CH_CNT; ch++)
            {
                ChannelData cd = Define.MonData.GetData(ch);
                ListViewItem item = lvCh.Items[ch];
                item.SubItems[1].Text = cd.Touch ? "ON" : "";
                item.SubItems[2].Text = bAll ? cd.Percent : "";
                // F0 rounds to a whole number, so 1980.6 shows as "1980".
                item.SubItems[3].Text = bAll ? cd.dSense.ToString("F0") : "";
                item.SubItems[4].Text = bAll ? cd.dReference.ToString("F0") : "";
            }
        }

        /// <summary>
        /// A new averaging count starts every channel's sums again, so that ChannelData's count
        /// meets the new figure.
        /// </summary>
        private void nudAvg_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fraction of the spin box's decimal value.
            Define.AvgCnt = (int)nudAvg.Value;
            Define.MonData.ClearPercent();
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            Define.GV.gMonLogEnabled = chkLog.Checked;
        }
        #endregion
    }
}
