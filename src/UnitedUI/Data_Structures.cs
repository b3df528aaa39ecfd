/*
 * Turns the jig's received text stream into packets and keeps per-channel monitor data.
 * ReceiveThread drains Define.RecvDataQue into a buffer and frames packets from '$' to '#'. It
 * hands touch and percent packets to Define.MonData, and register and EEPROM reads to
 * Define.RegControl. Every other valid packet, including register reads, also goes to
 * Define.RpkQue. MonitorData keeps one ChannelData per channel, maps a packet's channel field to a
 * list index, and writes touch and detail logs while monitor logging is on. ChannelData averages
 * raw sense and reference counts over Define.AvgCnt samples into a percentage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ADLib;

namespace UnitedUI
{
    /// <summary>
    /// The published averages and percent change only when a block of Define.AvgCnt samples
    /// completes. Until then, the properties keep showing the previous block's result.
    /// </summary>
    class ChannelData
    {
        int m_iDCnt;

        double m_dSumSen;
        double m_dSumRef;

        double m_dAvgSen;
        double m_dAvgRef;
        double m_dPercent;

        bool m_bTouch;

        /// <summary>
        /// Two-decimal text, so a percent of 10 reads as "10.00".
        /// </summary>
        public string Percent { get { return m_dPercent.ToString("F2"); } }
        public double dPercent { get { return m_dPercent; } }
        public double dReference { get { return m_dAvgRef; } }
        public double dSense { get { return m_dAvgSen; } }

        public bool Touch { get { return m_bTouch; } set { m_bTouch = value; } }

        public ChannelData()
        {
            Clear();
        }

        public void Clear()
        {
            ClearPercent();
            ClearTouch();
        }
        public void ClearTouch()
        {
            m_bTouch = false;
        }
        /// <summary>
        /// Discards the partly filled block as well as the published values, so the next average
        /// starts from a fresh set of samples.
        /// </summary>
        public void ClearPercent()
        {
            m_iDCnt = 0;

            m_dSumSen = 0.0;
            m_dSumRef = 0.0;

            m_dAvgSen = 0.0;
            m_dAvgRef = 0.0;

            m_dPercent = 0.0;
        }

        /// <summary>
        /// Both counts are parsed as hex ("03E8" gives 1000) before anything is added. If either
        /// string is bad, the exception is logged and neither sum nor the count changes.
        /// </summary>
        public void SetPercent(string Sen, string Ref)
        {
            try
            {
                double sen = Convert.ToInt16(Sen, 16);
                double re = Convert.ToInt16(Ref, 16);

                m_dSumSen += sen;
                m_dSumRef += re;
                m_iDCnt++;

                // Average resets the count to zero, so this equality fires once per block and the
                // blocks repeat.
                if (m_iDCnt == Define.AvgCnt)
                {
                    Average();
                }
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }

        /// <summary>
        /// Example: average reference 1000 and average sense 900 give (1000 − 900) / 1000 × 100 =
        /// 10. A sense above the reference gives a negative percent. A zero reference yields 0
        /// instead of dividing by zero.
        /// </summary>
        private void Average()
        {
            m_dAvgSen = m_dSumSen / Define.AvgCnt;
            m_dAvgRef = m_dSumRef / Define.AvgCnt;

            if (m_dAvgRef != 0)
            {
                m_dPercent = (m_dAvgRef - m_dAvgSen) / m_dAvgRef * 100;
            }
            else
            {
                m_dPercent = 0.0;
            }

            m_iDCnt = 0;
            m_dSumSen = 0.0;
            m_dSumRef = 0.0;
        }
    }

    class MonitorData
    {
        List<ChannelData> m_listChData = new List<ChannelData>();
        /// <summary>
        /// Looked up by exact string match on the packet's channel field. Unknown fields are
        /// ignored by SetPercent. The indexes are not in key order: "020000" maps to 20.
        /// </summary>
        static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>()
                                                                                {
                                                                                    {"020000", 20},
                                                                                    {"040000",  0},
                                                                                    {"080000",  1},
                                                                                    {"100000",  2},
                                                                                    {"200000",  3},
                                                                                    {"400000",  4},
                                                                                    {"800000",  5},
                                                                                    {"000100",  6},
                                                                                    {"000400",  7},
                                                                                    {"000800",  8},
                                                                                    {"001000",  9},
                                                                                    {"002000", 10},
                                                                                    {"004000", 11},
                                                                                    {"008000", 12},
                                                                                    {"000001", 13},
                                                                                    {"000002", 14},
                                                                                    {"000004", 15},
                                                                                    {"000008", 16},
                                                                                    {"000010", 17},
                                                                                    {"000020", 18},
                                                                                    {"000040", 19}
                                                                                };

        MonitoringLog[] m_detailsLog = new MonitoringLog[Define.MAX_CH_CNT];
        MonitoringLog m_touchLog = new MonitoringLog();

        public MonitorData()
        {
            m_touchLog.Path = Application.StartupPath + @"\log\touch\";
            m_touchLog.PrefixFileName = "TOUCH_OUTPUT";
            for(int i=0; i<Define.MAX_CH_CNT; i++)
            {
                m_listChData.Add(new ChannelData());
                m_detailsLog[i] = new MonitoringLog();
                // Appends columns to whatever header a new MonitoringLog starts with.
                m_detailsLog[i].HeaderText += @" PERCENT(%) SEN_CNT REF_CNT";
                m_detailsLog[i].Path = Application.StartupPath + @"\log\details\";
                // The channel at CH_DM1_IDX gets its own detail file name and no column in the
                // touch header. Other channels are numbered from 1, so index 0 logs as CH_1.
                if(i == Define.CH_DM1_IDX)
                {
                    m_detailsLog[i].PrefixFileName = "DETAILS_CH_DM";
                }
                else
                {
                    m_touchLog.HeaderText += string.Format(" CH_{0}", (i + 1));
                    m_detailsLog[i].PrefixFileName = string.Format("DETAILS_CH_{0}", (i + 1));
                }
            }
        }
        public void Clear()
        {
            for(int ch=0; ch<Define.MAX_CH_CNT; ch++)
            {
                m_listChData[ch].Clear();
            }
        }
        public void ClearTouch()
        {
            for (int ch = 0; ch < Define.MAX_CH_CNT; ch++)
            {
                m_listChData[ch].ClearTouch();
            }
        }
        public void ClearPercent()
        {
            for (int ch = 0; ch < Define.MAX_CH_CNT; ch++)
            {
                m_listChData[ch].ClearPercent();
            }
        }

        /// <summary>
        /// Each sample is logged, but the percent and averages written are the last completed
        /// block's values, so the same numbers repeat until the next block finishes.
        /// </summary>
        public void SetPercent(Packet rp)
        {
            if(!C_DIC_CHANNEL_IDX.ContainsKey(rp.Channel))
            {
                return;
            }
            int idx = C_DIC_CHANNEL_IDX[rp.Channel];
            m_listChData[idx].SetPercent(rp.SenCnt, rp.RefCnt);

            if(Define.GV.gMonLogEnabled)
            {
                string strLog = string.Format(" {0} {1:F0} {2:F0}", m_listChData[idx].Percent, m_listChData[idx].dSense, m_listChData[idx].dReference);
                m_detailsLog[idx].Print(strLog);
            }
        }

        /// <summary>
        /// No range check is made here, so an invalid channel makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ChannelData GetData(int channel)
        {
            return m_listChData[channel];
        }

        /// <summary>
        /// Reads three two-hex-digit bytes from the start of touchStr and fills 20 touch flags.
        /// Entries 0–6 of the first byte go to channels 0–6. All 8 entries of the second go to
        /// channels 7–14. Entries 0–4 of the third go to channels 15–19. A string under 6
        /// characters throws after the earlier bytes were already applied, and the error is only
        /// logged.
        /// </summary>
        public void SetTouch(string touchStr)
        {
            try
            {
                for (int idx = 0; idx < 3; idx++)
                {
                    bool[] val = new bool[8];
                    ADLib.Function.IntToBinArr(Convert.ToInt16(touchStr.Substring(idx * 2, 2), 16), val);

                    if (idx == 0)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            m_listChData[i].Touch = val[i];
                        }
                    }
                    else if (idx == 1)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            m_listChData[7 + i].Touch = val[i];
                        }
                    }
                    else if (idx == 2)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            m_listChData[15 + i].Touch = val[i];
                        }
                    }
                }
                // Writes one line of 20 " 1"/" 0" flags, in channel order.
                if(Define.GV.gMonLogEnabled)
                {
                    string strLog = "";
                    for (int i = 0; i < 20; i++)
                    {
                        strLog += m_listChData[i].Touch ? " 1" : " 0";
                    }
                    m_touchLog.Print(strLog);
                }
            }
            catch(Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }
    }

    /// <summary>
    /// DoWork is meant to run on its own thread. Stop only sets a volatile flag, so the loop ends
    /// after its current pass, leaving any unparsed text in the buffer.
    /// </summary>
    class ReceiveThread
    {
        volatile bool m_bStop;
        volatile string m_sRData = "";
        public void Stop()
        {
            m_bStop = true;
        }

        public void DoWork()
        {
            while (!m_bStop)
            {
                // Polls once a millisecond while nothing has arrived.
                if (Define.RecvDataQue.Count == 0)
                {
                    System.Threading.Thread.Sleep(1);
                    continue;
                }

                // Appends instead of replacing, so a packet split across several queue items is
                // completed on a later pass.
                m_sRData += Define.RecvDataQue.Dequeue();

                while (m_sRData.Length > 0)
                {
                    int sidx = m_sRData.IndexOf('$');

                    // Drops any text before the first '$'. If there is no '$' at all, the text is
                    // still cut up to the '#' and handled as a bad packet.
                    if (sidx > 0)
                    {
                        m_sRData = m_sRData.Substring(sidx);
                    }

                    int eidx = m_sRData.IndexOf('#');

                    // No end marker yet: keep the partial text and wait for more data.
                    if (eidx == -1)
                    {
                        break;
                    }

                    string recv = m_sRData.Substring(0, eidx + 1);
                    // If several '$' appear before the '#', only the last start is kept. For
                    // example, "$AB$CD#" is handled as "$CD#".
                    int lidx = recv.LastIndexOf('$');

                    if (lidx > 0)
                    {
                        recv = recv.Substring(lidx);
                    }

                    Packet rpk = new Packet(recv);

                    // Relay status replies are not echoed to debug output. All other received
                    // packets are.
                    if (rpk.Kind != Packet.Kinds.HwReadRelayStatus)
                    {
                        SystemLog.DBGOUT("[RECV][" + recv + "]");
                    }

                    if (rpk.IsPacket)
                    {
                        switch (rpk.Kind)
                        {
                            case Packet.Kinds.RegRead:
                                Define.RegControl.SetVals(rpk.RCount, rpk.RegData);
                                break;
                            case Packet.Kinds.JigReadEeprom:
                                if (rpk.RCount > 0)
                                {
                                    Define.RegControl.SetVals(rpk.RCount, rpk.RegData);
                                }
                                break;
                            case Packet.Kinds.RegMonTouch:
                                Define.MonData.SetTouch(rpk.Touch);
                                break;
                            case Packet.Kinds.RegMonPercent:
                                Define.MonData.SetPercent(rpk);
                                break;
                            case Packet.Kinds.RegReadChipId:
                            case Packet.Kinds.RegWriteChipId:
                                Define.ChipId = rpk.ChipID;
                                break;
                        }
                        // Monitor packets are used only here. Every other valid packet is also
                        // queued for whatever code reads Define.RpkQue.
                        if (rpk.Kind != Packet.Kinds.RegMonTouch && rpk.Kind != Packet.Kinds.RegMonPercent)
                        {
                            Define.RpkQue.Enqueue(rpk);
                        }
                    }
                    else
                    {
                        SystemLog.ERROUT("[RECV][ERROR PACKET][" + recv + "]");
                    }
                    // Removes the handled text, up to and including '#', whether the packet was
                    // valid or not. This way a bad packet is not parsed again.
                    m_sRData = m_sRData.Substring(eidx + 1);
                }
            }
        }
    }
}
