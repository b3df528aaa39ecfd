/*
 * Parses one received frame into a typed packet and builds outgoing request frames. RecvSet splits
 * the text into a two-character header and data, _set_pkkind maps the header to a Kind, and then
 * _set_pk slices the data by kind into the properties. Some kinds also write into shared state on
 * Define: the register controller, the relay status, and the I2C speed and monitor interval forms.
 * GetSendPacketString goes the other way and looks up a header by the kind's position in
 * m_dicPacket. The copy constructor duplicates every field of a packet that is already parsed.
 */
using System.Linq;
using System.Collections.Generic;

namespace UnitedUI
{
    class Packet
    {
        #region Class Var.
        /// <summary>
        /// Set by _set_pkkind and cleared again when the header is unknown or _set_pk throws;
        /// exposed as IsPacket.
        /// </summary>
        private bool m_bPKData;
        private string m_sRecv, m_sHead, m_sData, m_sTouch;
        private string m_sChStr, m_senCnt, m_refCnt;
        private int m_iRCnt;
        private string m_sRegData, m_sChipID, m_sSucc;
        private bool m_b12V, m_b5V, m_bI2C, m_bReset;
        private string m_sFWVer, m_sMakeDate, m_sFWTargetIC;
        private string m_jigLibVer;
        private ushort m_jigI2cSpeed;
        private ushort m_monInterval;
        #endregion

        #region Class Set/Get
        public string SenCnt { set { m_senCnt = value; } get { return m_senCnt; } }
        public string RefCnt { set { m_refCnt = value; } get { return m_refCnt; } }
        public string JigLibVer { set { m_jigLibVer = value; } get { return m_jigLibVer; } }

        public  bool   IsPacket   { get { return m_bPKData; } }
        public  Kinds  Kind       { get { return m_PKKind; } }
        public string Channel    { get { return m_sChStr; } }
        public  int    RCount     { get { return m_iRCnt; } }
        public string RegData    { get { return m_sRegData; } }
        public string ChipID     { get { return m_sChipID; } }
        public string Succ       { get { return m_sSucc; } }
        public string Touch      { get { return m_sTouch; } }

        public string FWVersion   { get { return m_sFWVer; } }
        public string FWMakeDate  { get { return m_sMakeDate; } }
        public string FWTargetIC  { get { return m_sFWTargetIC; } }
        /// <summary>
        /// Filled only by RegWrite replies: three two-character fields taken after the
        /// one-character success flag.
        /// </summary>
        public string[] VerifyResult { get; } = new string[3];
        #endregion


        #region packet enum
        private Kinds m_PKKind;
        public enum Kinds
        {
            PK_NONE = -1,
            RegReadBaseInfo = 0,   // [ RA ]
            RegReadChipId,         // [ RC ]
            RegWriteChipId,        // [ RH ]
            RegSwReset,            // [ RI ]
            JigReadEeprom,         // [ RJ ]
            JigWriteEeprom,        // [ RK ]
            IcWriteEeprom,         // [ RL ]
            IcClearEeprom,         // [ RN ]
            RegMonPercentOneCh,    // [ RO ]
            RegMonPercent,         // [ RP ]
            RegRead,               // [ RR ]
            RegMonTouch,           // [ RT ]
            IcVerifyEeprom,        // [ RV ]
            RegWrite,              // [ RW ]
            RegSingleRead,         // [ RX ]
            RegSingleWrite,        // [ RY ]
            MonReadMonInterval,    // [ MR ]
            MonSetMonInterval,     // [ MW ]
            HwReadRelayStatus,     // [ HR ]
            HwSetRelayStatus,      // [ HW ]
            HwReadJigFwVer,        // [ HF ]
            HwReadJigLibVer,       // [ HL ]
            HwReadJigI2cSpeed,     // [ HD ]
            HwSetJigI2cSpeed,      // [ HP ]
        }

        #endregion

        #region Methods
        /// <summary>
        /// Starts with every text field empty and Kind at PK_NONE, so a frame that fails the length
        /// check reads as no packet.
        /// </summary>
        public Packet()
        {
            m_bPKData = false;
            m_PKKind = Kinds.PK_NONE;
            m_sRecv = "";
            m_sHead = "";
            m_sData = "";
            m_sTouch = "";
            m_sChStr = "";
            m_iRCnt = 0;
            m_sRegData = "";
            m_sChipID = "";
            m_sSucc = "";
            m_b12V = m_b5V = m_bI2C = m_bReset = false;

            m_sFWVer = m_sMakeDate = m_sFWTargetIC = "";
        }

        public Packet(string recvdata) : this()
        {
            RecvSet(recvdata);
        }

        /// <summary>
        /// Does not chain to the default constructor; RecvSet(Packet) overwrites every field
        /// instead. The VerifyResult array is still created by its initializer, so its contents are
        /// copied, not shared.
        /// </summary>
        public Packet(Packet pk)
        {
            RecvSet(pk);
        }

        public virtual void RecvSet(string recvdata)
        {
            // A frame is '@', a two-character header, the data, then one closing character. Text
            // shorter than 4 characters is no frame and leaves the packet invalid.
            m_sRecv = recvdata;
            if (m_sRecv.Length < 4)
            {
                return;
            }
            m_sHead = m_sRecv.Substring(1, 2);
            _set_pkkind();

            // Data is everything between the header and the closing character. For "@RT1234#"
            // (length 8) this is Substring(3, 4) = "1234", and a 4-character frame gives empty
            // data.
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2);
            _set_pk();
        }

        public virtual void RecvSet(Packet pk)
        {
            m_bPKData = pk.m_bPKData;
            m_PKKind = pk.m_PKKind;
            m_sRecv = pk.m_sRecv;
            m_sHead = pk.m_sHead;
            m_sData = pk.m_sData;
            m_sTouch = pk.m_sTouch;
            m_sChStr = pk.m_sChStr;
            m_iRCnt = pk.m_iRCnt;
            m_sRegData = pk.m_sRegData;
            m_sChipID = pk.m_sChipID;
            m_sSucc = pk.m_sSucc;
            m_b12V = pk.m_b12V;
            m_b5V = pk.m_b5V;
            m_bI2C = pk.m_bI2C;
            m_bReset = pk.m_bReset;

            m_sFWVer = pk.m_sFWVer;
            m_sMakeDate = pk.m_sMakeDate;
            m_sFWTargetIC = pk.m_sFWTargetIC;

            m_senCnt = pk.m_senCnt;
            m_refCnt = pk.m_refCnt;
            m_jigLibVer = pk.m_jigLibVer;
            m_jigI2cSpeed = pk.m_jigI2cSpeed;
            m_monInterval = pk.m_monInterval;
            pk.VerifyResult.CopyTo(VerifyResult, 0);
        }

        private void _set_pkkind()
        {
            // Assumed valid first, and only the default branch clears it. That branch leaves Kind
            // at PK_NONE from the constructor, so _set_pk then matches no case.
            m_bPKData = true;
            switch (m_sHead)
            {
                case "RT": m_PKKind = Kinds.RegMonTouch; break;
                case "RP": m_PKKind = Kinds.RegMonPercent; break;
                case "RO": m_PKKind = Kinds.RegMonPercentOneCh; break;
                case "RR": m_PKKind = Kinds.RegRead; break;
                case "RW": m_PKKind = Kinds.RegWrite; break;
                case "RC": m_PKKind = Kinds.RegReadChipId; break;
                case "RH": m_PKKind = Kinds.RegWriteChipId; break;
                case "RA": m_PKKind = Kinds.RegReadBaseInfo; break;
                case "RI": m_PKKind = Kinds.RegSwReset; break;
                case "RV": m_PKKind = Kinds.IcVerifyEeprom; break;
                case "RX": m_PKKind = Kinds.RegSingleRead; break;
                case "RY": m_PKKind = Kinds.RegSingleWrite; break;
                case "RJ": m_PKKind = Kinds.JigReadEeprom; break;
                case "RK": m_PKKind = Kinds.JigWriteEeprom; break;
                case "RL": m_PKKind = Kinds.IcWriteEeprom; break;
                case "RN": m_PKKind = Kinds.IcClearEeprom; break;
                case "MR":  m_PKKind = Kinds.MonReadMonInterval; break;
                case "MW":  m_PKKind = Kinds.MonSetMonInterval; break;
                case "HR": m_PKKind = Kinds.HwReadRelayStatus; break;
                case "HW": m_PKKind = Kinds.HwSetRelayStatus; break;
                case "HF": m_PKKind = Kinds.HwReadJigFwVer; break;
                case "HL": m_PKKind = Kinds.HwReadJigLibVer; break;
                case "HD": m_PKKind = Kinds.HwReadJigI2cSpeed; break;
                case "HP": m_PKKind = Kinds.HwSetJigI2cSpeed; break;
                default: m_bPKData = false; break;
            }
        }

        private void _set_pk()
        {
            int idx = 0;
            // Each slice below throws if the data is shorter than the layout it expects, and so
            // does a hex parse that fails; the catch turns either into an invalid packet.
            try
            {
                // Kinds with no case here (RegSwReset, RegMonPercentOneCh, RegSingleWrite,
                // HwSetRelayStatus, PK_NONE) keep only their Kind.
                switch (m_PKKind)
                {
                    case Kinds.RegMonTouch:
                        m_sTouch = m_sData;
                        break;
                    case Kinds.RegMonPercent:
                        // Layout is 6 channel characters, then 4 sensor-count and 4
                        // reference-count characters: data "000001ABCD1234" gives Channel
                        // "000001", SenCnt "ABCD", RefCnt "1234".
                        m_sChStr = m_sData.Substring(idx, 6); idx += 6;
                        m_senCnt = m_sData.Substring( idx, 4 ); idx += 4;
                        m_refCnt = m_sData.Substring( idx, 4 ); idx += 4;
                        break;
                    case Kinds.RegRead:
                    case Kinds.JigReadEeprom:
                        // The first two characters are a hex byte count: "03A1B2C3" gives RCount
                        // 3, Succ "S" and RegData "A1B2C3". Both "FF" (255) and "00" count as
                        // failure and set RCount to -1 and Succ to "F".
                        m_iRCnt = System.Convert.ToInt16(m_sData.Substring(0, 2), 16);
                        if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                        {
                            m_iRCnt = -1;
                            m_sSucc = "F";
                        }
                        if (m_iRCnt > 0)
                        {
                            m_sSucc = "S";
                            m_sRegData = m_sData.Substring(2);
                        }
                        break;
                    case Kinds.RegReadBaseInfo:
                        m_sSucc = "S";
                        break;

                    case Kinds.RegSingleRead:
                        m_sSucc = "S";
                        // Data is a two-character address followed by a two-character value. Both
                        // are pushed straight into the shared register controller instead of being
                        // kept on the packet.
                        Define.RegControl.OneByteAddr = m_sData.Substring( 0, 2 );
                        Define.RegControl.OneByteVal = m_sData.Substring( 2, 2 );
                        Define.RegControl.ForceSetVal( Define.RegControl.OneByteAddr, Define.RegControl.OneByteVal );
                        break;

                    case Kinds.RegWrite:
                        // Needs at least 7 characters: one success character, then three
                        // two-character verify fields.
                        m_sSucc = m_sData.Substring(0, 1);
                        VerifyResult[0] = m_sData.Substring(1, 2);
                        VerifyResult[1] = m_sData.Substring(3, 2);
                        VerifyResult[2] = m_sData.Substring(5, 2);
                        break;

                    case Kinds.RegReadChipId:
                    case Kinds.RegWriteChipId:
                        // Chip ID replies carry the ID as the whole data, both for reading and for
                        // writing.
                        m_sChipID = m_sData;
                        break;

                    case Kinds.JigWriteEeprom:
                    case Kinds.IcWriteEeprom:
                    case Kinds.IcClearEeprom:
                    case Kinds.IcVerifyEeprom:
                        // The EEPROM write, clear and verify replies carry their result text as
                        // the whole data.
                        m_sSucc = m_sData;
                        break;
                       
                    case Kinds.HwReadRelayStatus:
                        // Relay status is handed whole to the shared relay object, and the packet
                        // keeps nothing of it.
                        Define.GV.Relay.Set(m_sData);
                        break;

                    case Kinds.HwReadJigFwVer:
                        // Fixed layout: 5 characters of version, 8 of make date, and the rest as
                        // the target IC.
                        m_sFWVer = m_sData.Substring( 0, 5 );
                        m_sMakeDate = m_sData.Substring( 5, 8 );
                        m_sFWTargetIC = m_sData.Substring( 13 );
                        break;

                    case Kinds.HwReadJigLibVer:
                        m_jigLibVer = m_sData;
                        break;

                    case Kinds.HwReadJigI2cSpeed:
                    case Kinds.HwSetJigI2cSpeed:
                        // The data is a hex number, so "0190" gives 400. The display delegate runs
                        // through the form's Invoke only while that form is set in Define.
                        m_jigI2cSpeed = System.Convert.ToUInt16( m_sData, 16 );
                        if( Define.FrmChangeI2cSpeed != null )
                        {
                            Define.FrmChangeI2cSpeed.Invoke( Define.GV.delDisplaySpeed, m_jigI2cSpeed );
                        }
                        break;

                    case Kinds.MonReadMonInterval:
                    case Kinds.MonSetMonInterval:
                        // Same hex parse and form hand-off as the I2C speed case, here for the
                        // monitor interval.
                        m_monInterval = System.Convert.ToUInt16( m_sData, 16 );
                        if( Define.FrmChangeMonInterval != null )
                        {
                            Define.FrmChangeMonInterval.Invoke( Define.GV.delDisplayMonInterval, m_monInterval );
                        }
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logs the data that failed and marks the packet invalid; any fields assigned
                // before the failing step keep their values.
                ADLib.SystemLog.ERROUT(string.Format("[Packet][_set_pk() : {0}]", m_sData));
                ADLib.SystemLog.ExceptionLog(e);
                m_bPKData = false;
            }
        }

        /// <summary>
        /// Entries must stay in the same order as the Kinds values from 0 upward, because
        /// GetSendPacketString picks a header by position. RegRead is 10, so its header is the
        /// eleventh entry, "RR".
        /// </summary>
        private static Dictionary<string, Kinds> m_dicPacket = new Dictionary<string, Kinds>
        {
            {"RA", Kinds.RegReadBaseInfo },
            {"RC", Kinds.RegReadChipId },
            {"RH", Kinds.RegWriteChipId },
            {"RI", Kinds.RegSwReset },
            {"RJ", Kinds.JigReadEeprom },
            {"RK", Kinds.JigWriteEeprom },
            {"RL", Kinds.IcWriteEeprom },
            {"RN", Kinds.IcClearEeprom },
            {"RO", Kinds.RegMonPercentOneCh },
            {"RP", Kinds.RegMonPercent },
            {"RR", Kinds.RegRead},
            {"RT", Kinds.RegMonTouch },
            {"RV", Kinds.IcVerifyEeprom },
            {"RW", Kinds.RegWrite },
            {"RX", Kinds.RegSingleRead },
            {"RY", Kinds.RegSingleWrite },

            { "MR", Kinds.MonReadMonInterval },
            { "MW", Kinds.MonSetMonInterval },
            { "HR", Kinds.HwReadRelayStatus },
            { "HW", Kinds.HwSetRelayStatus },
            { "HF", Kinds.HwReadJigFwVer },
            { "HL", Kinds.HwReadJigLibVer },
            { "HD", Kinds.HwReadJigI2cSpeed },
            { "HP", Kinds.HwSetJigI2cSpeed },
        };

        public static string GetSendPacketString( params object[] args )
        {
            string sRetPacket = "";
            // args[0] must be a Kinds value. PK_NONE gives index -1, and ElementAt throws
            // ArgumentOutOfRangeException.
            string sReqPacket = m_dicPacket.ElementAt( (int)args[0] ).Key;
            switch ((Kinds)args[0])
            {
                case Kinds.RegWriteChipId:
                case Kinds.JigWriteEeprom:
                case Kinds.IcWriteEeprom:
                case Kinds.RegRead:
                case Kinds.IcVerifyEeprom:
                case Kinds.RegWrite:
                case Kinds.RegSingleRead:
                case Kinds.RegSingleWrite:
                case Kinds.MonSetMonInterval:
                case Kinds.HwSetRelayStatus:
                case Kinds.HwSetJigI2cSpeed:
                    // These kinds take args[1] as a ready-made payload string, so (RegRead,
                    // "0005") builds "@RR0005#".
                    sRetPacket = (string)args[1];
                    break;

                case Kinds.RegMonPercentOneCh:
                case Kinds.RegMonPercent:
                case Kinds.RegMonTouch:
                    // Monitor kinds take args[1] as a bool: true appends "E" and false appends
                    // "D", so (RegMonTouch, true) builds "@RTE#".
                    sRetPacket = (bool)args[1] ? "E" : "D";
                    break;

                // Kinds without a case, these two included, send the header alone and ignore any
                // further arguments.
                case Kinds.RegReadBaseInfo:
                    break;
                case Kinds.RegReadChipId:
                    break;
            }

            string sSendPacket = "@" + sReqPacket + sRetPacket + "#";

            return sSendPacket;
        }
        #endregion
    }
}
