/*
 * Holds the state of a test jig as parsed from text replies, and shared handles to it. JigInfo
 * cuts firmware and library info out of fixed-position strings and parses hex values for chip ID
 * and speeds. JigRelay turns a hex relay byte into flags and can pack those flags back into a hex
 * string. In every hex parser, bad input is caught and logged, and the old value is kept.
 * GlobalVariables holds one instance of each, plus display callbacks and a monitor-log switch.
 */
using System;
using ADLib;

namespace Class
{
    /// <summary>
    /// Both delegate fields start null, so a caller must assign a handler or check for null before
    /// invoking, or a NullReferenceException follows.
    /// </summary>
    class GlobalVariables
    {
        public Data.JigRelay Relay = new Data.JigRelay();
        public Data.JigInfo JI = new Data.JigInfo();
        public delegate void DelDisplaySpeed(UInt16 speed);
        public DelDisplaySpeed delDisplaySpeed = null;
        public delegate void DelDisplayMonInverval(UInt16 speed);
        public DelDisplayMonInverval delDisplayMonInterval = null;
        public bool gMonLogEnabled = false;
    }
}

namespace Class.Data
{
    class JigInfo
    {
        string m_sFWVer = "";
        string m_sMakeDate = "";
        string m_sFWTargetIC = "";
        byte m_iChipID;
        int m_iMonDataUpSpeed;
        bool m_bNewJig = false;
        string m_sFWLibVer = "";
        string m_sFWLibMakeDate = "";
        int m_iJigI2CSpd;

        /// <summary>
        /// Firmware info layout: version in chars 0–4, make date in chars 5–12, target IC from char
        /// 13 to the end.
        /// </summary>
        const int C_OFFSET_FW_VER = 0;
        const int C_OFFSET_FW_MKDATE = 5;
        const int C_OFFSET_FW_TARGETIC = C_OFFSET_FW_MKDATE + C_SZ_FW_MKDATE;

        const int C_SZ_FW_VER = 5;
        const int C_SZ_FW_MKDATE = 8;

        public string Version { get { return m_sFWVer; } set { m_sFWVer = value; } }
        public string MakeDate { get { return m_sMakeDate; } set { m_sMakeDate = value; } }
        public string TargetIC { get { return m_sFWTargetIC; } set { m_sFWTargetIC = value; } }
        public byte ChipID { get { return m_iChipID; } set { m_iChipID = value; } }
        public int MonDataUpSpeed { get { return m_iMonDataUpSpeed; } set { m_iMonDataUpSpeed = value; } }
        public bool IsNewJig { get { return m_bNewJig; } set { m_bNewJig = value; } }

        /// <summary>
        /// The library info uses the same first two fields as the firmware info but has no target
        /// IC part.
        /// </summary>
        const int C_OFFSET_FWLIB_VER = 0;
        const int C_OFFSET_FWLIB_MKDATE = 5;

        const int C_SZ_FWLIB_VER = 5;
        const int C_SZ_FWLIB_MKDATE = 8;

        public string LibVersion { get { return m_sFWLibVer; } set { m_sFWLibVer = value; } }
        public string LibMakeDate { get { return m_sFWLibMakeDate; } set { m_sFWLibMakeDate = value; } }

        public int JigI2CSpd { get { return m_iJigI2CSpd; } set { m_iJigI2CSpd = value; } }

        public JigInfo()
        {
            Clear();
        }
        /// <summary>
        /// Copies every field from ji through Set, so a null ji throws.
        /// </summary>
        public JigInfo(JigInfo ji)
        {
            Set(ji);
        }
        public void Clear()
        {
            m_sFWVer = "";
            m_sMakeDate = "";
            m_sFWTargetIC = "";
            // The chip ID is reset to 0x58, not to zero, so a cleared object still carries a
            // usable default.
            m_iChipID = 0x58;
            m_iMonDataUpSpeed = 0;
            m_bNewJig = false;
            m_sFWLibVer = "";
            m_sFWLibMakeDate = "";
            m_iJigI2CSpd = 0;
        }

        public void Set(JigInfo ji)
        {
            m_sFWVer = ji.m_sFWVer;
            m_sMakeDate = ji.m_sMakeDate;
            m_sFWTargetIC = ji.m_sFWTargetIC;
            m_iChipID = ji.m_iChipID;
            m_iMonDataUpSpeed = ji.m_iMonDataUpSpeed;
            m_bNewJig = ji.m_bNewJig;
            m_sFWLibVer = ji.m_sFWLibVer;
            m_sFWLibMakeDate = ji.m_sFWLibMakeDate;
            m_iJigI2CSpd = ji.m_iJigI2CSpd;
        }

        /// <summary>
        /// Exceptions are not caught here. Input shorter than 13 characters throws
        /// ArgumentOutOfRangeException. Input of exactly 13 characters gives an empty target IC.
        /// </summary>
        public void SetFWInfo(string data)
        {
            m_sFWVer = data.Substring(C_OFFSET_FW_VER, C_SZ_FW_VER);
            m_sMakeDate = data.Substring(C_OFFSET_FW_MKDATE, C_SZ_FW_MKDATE);
            m_sFWTargetIC = data.Substring(C_OFFSET_FW_TARGETIC);
        }

        /// <summary>
        /// Needs at least 13 characters. Anything after character 12 is ignored.
        /// </summary>
        public void SetFWLibInfo(string data)
        {
            m_sFWLibVer = data.Substring(C_OFFSET_FWLIB_VER, C_SZ_FWLIB_VER);
            m_sFWLibMakeDate = data.Substring(C_OFFSET_FWLIB_MKDATE, C_SZ_FWLIB_MKDATE);
        }

        /// <summary>
        /// Parses a hex byte: "58" becomes 0x58. Non-hex text or a value above FF throws, is
        /// logged, and leaves the previous chip ID in place.
        /// </summary>
        public void SetJigChipID(string data)
        {
            try
            {
                m_iChipID = Convert.ToByte(data, 16);
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }
        /// <summary>
        /// Parses up to four hex digits as a signed 16-bit value. "0190" gives 400, while values
        /// from 8000 to FFFF come back negative ("FFFF" gives -1).
        /// </summary>
        public void SetJigI2cSpeed(string data)
        {
            try
            {
                m_iJigI2CSpd = Convert.ToInt16(data, 16);
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }
        public void SetMonDataUpSpeed(string data)
        {
            try
            {
                // Same hex rules as the I2C speed: on failure the previous value stays.
                m_iMonDataUpSpeed = Convert.ToInt16(data, 16);
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }
    }

    class JigRelay
    {
        /// <summary>
        /// Single-bit masks into the relay status byte. Each flag below is read from, or written
        /// to, one of these bits.
        /// </summary>
        const int ALL_RELAY_OFF = 0;
        const int C_12V_VAL = 0x01;
        const int C_5V_VAL = 0x02;
        const int C_I2C_VAL = 0x04;
        const int C_RST_VAL = 0x08;
        const int C_IS_NEW_JIG = 0x80;


        bool m_b12V = false;
        bool m_b5V = false;
        bool m_bI2C = false;
        bool m_bReset = false;
        bool m_bRelay = false;
        bool m_bNewJig = false;

        public bool HW12V { get { return m_b12V; } set { m_b12V = value; } }
        public bool HW5V { get { return m_b5V; } set { m_b5V = value; } }
        public bool HWI2C { get { return m_bI2C; } set { m_bI2C = value; } }
        public bool HWReset { get { return m_bReset; } set { m_bReset = value; } }
        public bool IsRelay { get { return m_bRelay; } set { m_bRelay = value; } }
        public bool NewJig { get { return m_bNewJig; } set { m_bNewJig = value; } }

        public JigRelay()
        {
            Clear();
        }

        public JigRelay(JigRelay hwinfo)
        {
            Set(hwinfo);
        }

        public void Clear()
        {
            m_b12V = false;
            m_b5V = false;
            m_bI2C = false;
            m_bReset = false;
            m_bRelay = false;
            m_bNewJig = false;
        }

        public void Set(JigRelay hwinfo)
        {
            m_b12V = hwinfo.m_b12V;
            m_b5V = hwinfo.m_b5V;
            m_bI2C = hwinfo.m_bI2C;
            m_bReset = hwinfo.m_bReset;
            m_bRelay = hwinfo.m_bRelay;
            m_bNewJig = hwinfo.m_bNewJig;
        }

        /// <summary>
        /// Parses a hex status: "8B" is 0x8B, which sets 12V, 5V, reset and new-jig, and leaves I2C
        /// false. IsRelay is never changed by this call. A parse failure is logged and keeps all
        /// old flags.
        /// </summary>
        public void Set(string data)
        {
            try
            {
                int val = Convert.ToInt16(data, 16);
                m_b12V = (val & C_12V_VAL) == C_12V_VAL;
                m_b5V = (val & C_5V_VAL) == C_5V_VAL;
                m_bI2C = (val & C_I2C_VAL) == C_I2C_VAL;
                m_bReset = (val & C_RST_VAL) == C_RST_VAL;
                m_bNewJig = (val & C_IS_NEW_JIG) == C_IS_NEW_JIG;
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }

        /// <summary>
        /// Packs only the four supply and line flags. The new-jig bit and IsRelay are not encoded.
        /// With 12V, 5V and reset set, the value is 0x0B and the result is "0B", always two
        /// uppercase hex digits.
        /// </summary>
        public string GetHWStr()
        {
            int val = 0;

            val |= m_b12V ? C_12V_VAL : 0;
            val |= m_b5V ? C_5V_VAL : 0;
            val |= m_bI2C ? C_I2C_VAL : 0;
            val |= m_bReset ? C_RST_VAL : 0;

            return val.ToString("X2");
        }
    }
}
