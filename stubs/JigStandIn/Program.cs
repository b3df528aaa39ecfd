// Stand-in for the touch-sensor test jig, a device: it answers the jig's serial commands from its
// own state over standard input and output, so that socat can put it on a pseudo-terminal.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace JigStandIn
{
    class Program
    {
        // Register addresses in order: 00-17, then 23-29.
        static readonly int[] C_REG_ADDR = Enumerable.Range(0x00, 0x18).Concat(Enumerable.Range(0x23, 7)).ToArray();
        const int C_READ_ONLY_ADDR = 0x29;
        const int C_CH_SEL_ADDR = 0x28;
        // Channel masks of the percent packets: DM, then CH1 to CH20.
        static readonly string[] C_CH_MASK =
        {
            "020000", "040000", "080000", "100000", "200000", "400000", "800000", "000100", "000400", "000800", "001000",
            "002000", "004000", "008000", "000001", "000002", "000004", "000008", "000010", "000020", "000040",
        };
        const int C_FINGER_REST = 20;

        static readonly object m_oLock = new object();
        static Stream m_stOut;
        static byte[] m_arrReg = new byte[C_REG_ADDR.Length];
        static string m_sChipId = "F4";
        static string m_sJigEeprom = null;
        static string m_sIcEeprom = null;
        static int m_iInterval = 100;
        static int m_iRelay = 0x80;
        static int m_iI2cSpeed = 400;
        static bool m_bTouch, m_bPercent, m_bOneCh;

        static void Main()
        {
            m_stOut = Console.OpenStandardOutput();
            new Thread(StreamMonitoring) { IsBackground = true }.Start();

            Stream input = Console.OpenStandardInput();
            StringBuilder sb = null;
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                char c = (char)b;
                if (c == '@')
                {
                    sb = new StringBuilder();
                }
                else if (c == '#' && sb != null && sb.Length >= 2)
                {
                    string s = sb.ToString();
                    lock (m_oLock)
                    {
                        string answer = Answer(s.Substring(0, 2), s.Substring(2));
                        if (answer != null)
                        {
                            Send(s.Substring(0, 2), answer);
                        }
                    }
                    sb = null;
                }
                else if (sb != null)
                {
                    sb.Append(c);
                }
            }
        }

        static void Send(string head, string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes("$" + head + data + "#");
            lock (m_oLock)
            {
                m_stOut.Write(bytes, 0, bytes.Length);
                m_stOut.Flush();
            }
        }

        static string Block(int count)
        {
            return count.ToString("X2") + string.Concat(m_arrReg.Take(count).Select(v => v.ToString("X2")));
        }

        /// <summary>
        /// The values of a register block, or null when it is not a well-formed one.
        /// </summary>
        static byte[] ParseBlock(string data)
        {
            try
            {
                int count = Convert.ToInt32(data.Substring(0, 2), 16);
                if (count < 1 || count > m_arrReg.Length || data.Length != 2 + count * 2)
                {
                    return null;
                }
                return Enumerable.Range(0, count).Select(i => Convert.ToByte(data.Substring(2 + i * 2, 2), 16)).ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }

        static int RegIndex(string addr)
        {
            try
            {
                return Array.IndexOf(C_REG_ADDR, Convert.ToInt32(addr, 16));
            }
            catch (Exception)
            {
                return -1;
            }
        }

        static bool IsHex(string s, int len)
        {
            return s.Length == len && s.All(Uri.IsHexDigit);
        }

        static string Answer(string head, string data)
        {
            byte[] block;
            int idx;
            switch (head)
            {
                case "RA":
                    return "";
                case "RC":
                    return m_sChipId;
                case "RH":
                    if (IsHex(data, 2))
                    {
                        m_sChipId = data.ToUpperInvariant();
                    }
                    return m_sChipId;
                case "RI":
                    Array.Clear(m_arrReg, 0, m_arrReg.Length);
                    m_bTouch = m_bPercent = m_bOneCh = false;
                    return "";
                case "RR":
                    idx = IsHex(data, 2) ? Convert.ToInt32(data, 16) : 0;
                    return (idx == 0 || idx > m_arrReg.Length) ? "FF" : Block(idx);
                case "RW":
                    block = ParseBlock(data);
                    if (block == null)
                    {
                        return "F0000FF";
                    }
                    int diff = 0, first = -1;
                    for (int i = 0; i < block.Length; i++)
                    {
                        if (C_REG_ADDR[i] != C_READ_ONLY_ADDR)
                        {
                            m_arrReg[i] = block[i];
                        }
                        if (m_arrReg[i] != block[i])
                        {
                            diff++;
                            first = first < 0 ? C_REG_ADDR[i] : first;
                        }
                    }
                    return (diff == 0 ? "S" : "F") + block.Length.ToString("X2") + diff.ToString("X2") + (first < 0 ? "FF" : first.ToString("X2"));
                case "RX":
                    idx = RegIndex(data);
                    return data + (idx < 0 ? "00" : m_arrReg[idx].ToString("X2"));
                case "RY":
                    idx = IsHex(data, 4) ? RegIndex(data.Substring(0, 2)) : -1;
                    if (idx < 0)
                    {
                        return data;
                    }
                    if (C_REG_ADDR[idx] != C_READ_ONLY_ADDR)
                    {
                        m_arrReg[idx] = Convert.ToByte(data.Substring(2), 16);
                    }
                    return data.Substring(0, 2) + m_arrReg[idx].ToString("X2");
                case "RJ":
                    return m_sJigEeprom ?? "00";
                case "RK":
                    if (ParseBlock(data) == null)
                    {
                        return "F";
                    }
                    m_sJigEeprom = data;
                    return "S";
                case "RL":
                    if (ParseBlock(data) == null)
                    {
                        return "F";
                    }
                    m_sIcEeprom = data;
                    return "S";
                case "RN":
                    m_sIcEeprom = null;
                    return "S";
                case "RV":
                    return data == m_sIcEeprom ? "S" : "F";
                case "RT":
                    m_bTouch = data == "E";
                    return null;
                case "RP":
                    m_bPercent = data == "E";
                    return null;
                case "RO":
                    m_bOneCh = data == "E";
                    return null;
                case "MW":
                    m_iInterval = IsHex(data, 4) && Convert.ToInt32(data, 16) > 0 ? Convert.ToInt32(data, 16) : m_iInterval;
                    return m_iInterval.ToString("X4");
                case "MR":
                    return m_iInterval.ToString("X4");
                case "HW":
                    m_iRelay = IsHex(data, 2) ? Convert.ToInt32(data, 16) | 0x80 : m_iRelay;
                    return m_iRelay.ToString("X2");
                case "HR":
                    return m_iRelay.ToString("X2");
                case "HF":
                    return "S1.02" + "20261201" + "TS20SIM";
                case "HL":
                    return "L0.93" + "20261115";
                case "HP":
                    m_iI2cSpeed = IsHex(data, 4) ? Convert.ToInt32(data, 16) : m_iI2cSpeed;
                    return m_iI2cSpeed.ToString("X4");
                case "HD":
                    return m_iI2cSpeed.ToString("X4");
            }
            return null;
        }

        /// <summary>
        /// Sends the monitoring packets every interval while monitoring is on. A simulated finger
        /// rests on one channel (CH1 to CH20 in turn) for C_FINGER_REST intervals.
        /// </summary>
        static void StreamMonitoring()
        {
            for (long tick = 0; ; tick++)
            {
                Thread.Sleep(m_iInterval);
                int finger = (int)(tick / C_FINGER_REST % 20) + 1;
                if (m_bTouch)
                {
                    int bits = 1 << (finger <= 7 ? finger - 1 : finger);
                    Send("RT", (bits & 0xFF).ToString("X2") + ((bits >> 8) & 0xFF).ToString("X2") + ((bits >> 16) & 0xFF).ToString("X2"));
                }
                for (int ch = 0; ch <= 20; ch++)
                {
                    if (m_bPercent || (m_bOneCh && m_arrReg[Array.IndexOf(C_REG_ADDR, C_CH_SEL_ADDR)] == ch))
                    {
                        int re = 2000 + 100 * ch;
                        int sen = re - (ch == finger ? re / 10 : re / 100);
                        Send("RP", C_CH_MASK[ch] + sen.ToString("X4") + re.ToString("X4"));
                    }
                }
            }
        }
    }
}
