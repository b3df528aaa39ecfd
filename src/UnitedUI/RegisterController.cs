/*
 * Builds the table of chip registers that the base controller works with and limits which bits a
 * non-admin user may edit. The constructor fills the table through RegistRegisters, which
 * registers each address with its eight bit names, calls SetBitEnabled and then records the
 * register count. SetBitEnabled reads Define.LoginId. Define builds its RegisterController in a
 * static initializer, so at construction LoginId still holds its default, Engineer, and the
 * non-admin masks are applied.
 */
using ADLib;

namespace UnitedUI
{
    class RegisterController : RegisterCotrollerBase
    {
        /// <summary>
        /// Registration follows the base constructor, so the base part is fully built before the
        /// table is filled.
        /// </summary>
        public RegisterController() : base()
        {
            RegistRegisters();
        }

        /// <summary>
        /// Each register is keyed by its two-character hex address and given eight bit names, with
        /// an empty name where a position has no field; addresses 18 to 22 are not registered.
        /// Assigning through the indexer means a repeated address replaces the earlier entry
        /// instead of throwing.
        /// </summary>
        public override void RegistRegisters()
        {
            // Sensor PWM values take 4 bits per channel and two channels per register, with the
            // higher channel in the first four names. Registers 00 to 0A cover channels 1 to 20,
            // and 03 and 0A hold a single channel in their last four names.
            m_dicReg["00"] = new SingleRegister( "00", false, false, "", "SEN_PWM_CH2_3", "SEN_PWM_CH2_2", "SEN_PWM_CH2_1", "SEN_PWM_CH2_0", "SEN_PWM_CH1_3", "SEN_PWM_CH1_2", "SEN_PWM_CH1_1", "SEN_PWM_CH1_0" );
            m_dicReg["01"] = new SingleRegister( "01", false, false, "", "SEN_PWM_CH4_3", "SEN_PWM_CH4_2", "SEN_PWM_CH4_1", "SEN_PWM_CH4_0", "SEN_PWM_CH3_3", "SEN_PWM_CH3_2", "SEN_PWM_CH3_1", "SEN_PWM_CH3_0" );
            m_dicReg["02"] = new SingleRegister( "02", false, false, "", "SEN_PWM_CH6_3", "SEN_PWM_CH6_2", "SEN_PWM_CH6_1", "SEN_PWM_CH6_0", "SEN_PWM_CH5_3", "SEN_PWM_CH5_2", "SEN_PWM_CH5_1", "SEN_PWM_CH5_0" );
            m_dicReg["03"] = new SingleRegister( "03", false, false, "", "", "", "", "", "SEN_PWM_CH7_3", "SEN_PWM_CH7_2", "SEN_PWM_CH7_1", "SEN_PWM_CH7_0" );
            m_dicReg["04"] = new SingleRegister( "04", false, false, "", "SEN_PWM_CH9_3", "SEN_PWM_CH9_2", "SEN_PWM_CH9_1", "SEN_PWM_CH9_0", "SEN_PWM_CH8_3", "SEN_PWM_CH8_2", "SEN_PWM_CH8_1", "SEN_PWM_CH8_0" );
            m_dicReg["05"] = new SingleRegister( "05", false, false, "", "SEN_PWM_CH11_3", "SEN_PWM_CH11_2", "SEN_PWM_CH11_1", "SEN_PWM_CH11_0", "SEN_PWM_CH10_3", "SEN_PWM_CH10_2", "SEN_PWM_CH10_1", "SEN_PWM_CH10_0" );
            m_dicReg["06"] = new SingleRegister( "06", false, false, "", "SEN_PWM_CH13_3", "SEN_PWM_CH13_2", "SEN_PWM_CH13_1", "SEN_PWM_CH13_0", "SEN_PWM_CH12_3", "SEN_PWM_CH12_2", "SEN_PWM_CH12_1", "SEN_PWM_CH12_0" );
            m_dicReg["07"] = new SingleRegister( "07", false, false, "", "SEN_PWM_CH15_3", "SEN_PWM_CH15_2", "SEN_PWM_CH15_1", "SEN_PWM_CH15_0", "SEN_PWM_CH14_3", "SEN_PWM_CH14_2", "SEN_PWM_CH14_1", "SEN_PWM_CH14_0" );
            m_dicReg["08"] = new SingleRegister( "08", false, false, "", "SEN_PWM_CH17_3", "SEN_PWM_CH17_2", "SEN_PWM_CH17_1", "SEN_PWM_CH17_0", "SEN_PWM_CH16_3", "SEN_PWM_CH16_2", "SEN_PWM_CH16_1", "SEN_PWM_CH16_0" );
            m_dicReg["09"] = new SingleRegister( "09", false, false, "", "SEN_PWM_CH19_3", "SEN_PWM_CH19_2", "SEN_PWM_CH19_1", "SEN_PWM_CH19_0", "SEN_PWM_CH18_3", "SEN_PWM_CH18_2", "SEN_PWM_CH18_1", "SEN_PWM_CH18_0" );
            m_dicReg["0A"] = new SingleRegister( "0A", false, false, "", "", "", "", "", "SEN_PWM_CH20_3", "SEN_PWM_CH20_2", "SEN_PWM_CH20_1", "SEN_PWM_CH20_0" );

            m_dicReg["0B"] = new SingleRegister( "0B", false, false, "", "", "SSC", "MS", "FTC_1", "FTC_0", "RTC_2", "RTC_1", "RTC_0" );
            m_dicReg["0C"] = new SingleRegister( "0C", false, false, "", "VPM", "", "S/M_SEL", "IMP_SEL", "SRST", "SLEEP", "RB_SEL_1", "RB_SEL_0" );

            m_dicReg["0D"] = new SingleRegister( "0D", false, false, "", "BF_UP_1", "BF_UP_0", "BF_DN_1", "BF_DN_0", "BS_UP_1", "BS_UP_0", "BS_DN_1", "BS_DN_0" );

            // Port control takes 2 bits per channel and four channels per register, for channels 1
            // to 20 across 0E to 13.
            m_dicReg["0E"] = new SingleRegister( "0E", false, false, "", "PORT_CTRL_CH4_1", "PORT_CTRL_CH4_0", "PORT_CTRL_CH3_1", "PORT_CTRL_CH3_0", "PORT_CTRL_CH2_1", "PORT_CTRL_CH2_0", "PORT_CTRL_CH1_1", "PORT_CTRL_CH1_0" );
            m_dicReg["0F"] = new SingleRegister( "0F", false, false, "", "", "", "PORT_CTRL_CH7_1", "PORT_CTRL_CH7_0", "PORT_CTRL_CH6_1", "PORT_CTRL_CH6_0", "PORT_CTRL_CH5_1", "PORT_CTRL_CH5_0" );
            m_dicReg["10"] = new SingleRegister( "10", false, false, "", "PORT_CTRL_CH11_1", "PORT_CTRL_CH11_0", "PORT_CTRL_CH10_1", "PORT_CTRL_CH10_0", "PORT_CTRL_CH9_1", "PORT_CTRL_CH9_0", "PORT_CTRL_CH8_1", "PORT_CTRL_CH8_0" );
            m_dicReg["11"] = new SingleRegister( "11", false, false, "", "PORT_CTRL_CH15_1", "PORT_CTRL_CH15_0", "PORT_CTRL_CH14_1", "PORT_CTRL_CH14_0", "PORT_CTRL_CH13_1", "PORT_CTRL_CH13_0", "PORT_CTRL_CH12_1", "PORT_CTRL_CH12_0" );
            m_dicReg["12"] = new SingleRegister( "12", false, false, "", "PORT_CTRL_CH19_1", "PORT_CTRL_CH19_0", "PORT_CTRL_CH18_1", "PORT_CTRL_CH18_0", "PORT_CTRL_CH17_1", "PORT_CTRL_CH17_0", "PORT_CTRL_CH16_1", "PORT_CTRL_CH16_0" );
            m_dicReg["13"] = new SingleRegister( "13", false, false, "", "", "", "", "", "", "", "PORT_CTRL_CH20_1", "PORT_CTRL_CH20_0" );

            // Calibration hold flags: the DM flag is the last name of 14, followed by one flag per
            // channel up to channel 20 in 16.
            m_dicReg["14"] = new SingleRegister( "14", false, false, "", "CAL_HOLD_CH7", "CAL_HOLD_CH6", "CAL_HOLD_CH5", "CAL_HOLD_CH4", "CAL_HOLD_CH3", "CAL_HOLD_CH2", "CAL_HOLD_CH1", "CAL_HOLD_DM" );
            m_dicReg["15"] = new SingleRegister( "15", false, false, "", "CAL_HOLD_CH14", "CAL_HOLD_CH13", "CAL_HOLD_CH12", "CAL_HOLD_CH11", "CAL_HOLD_CH10", "CAL_HOLD_CH9", "CAL_HOLD_CH8", "" );
            m_dicReg["16"] = new SingleRegister( "16", false, false, "", "", "", "CAL_HOLD_CH20", "CAL_HOLD_CH19", "CAL_HOLD_CH18", "CAL_HOLD_CH17", "CAL_HOLD_CH16", "CAL_HOLD_CH15" );

            m_dicReg["17"] = new SingleRegister( "17", false, false, "", "", "", "", "ERR_CNT_2", "ERR_CNT_1", "ERR_CNT_0", "ERR_PERCENT_1", "ERR_PERCENT_0" );

            // The reference count is 14 bits: six names in 23 (bits 13 to 8) and all eight in 24.
            m_dicReg["23"] = new SingleRegister( "23", false, false, "", "", "", "REF_CNT_13", "REF_CNT_12", "REF_CNT_11", "REF_CNT_10", "REF_CNT_9", "REF_CNT_8" );
            m_dicReg["24"] = new SingleRegister( "24", false, false, "", "REF_CNT_7", "REF_CNT_6", "REF_CNT_5", "REF_CNT_4", "REF_CNT_3", "REF_CNT_2", "REF_CNT_1", "REF_CNT_0" );
            m_dicReg["25"] = new SingleRegister( "25", false, false, "", "REF_WR_CH6", "REF_WR_CH5", "REF_WR_CH4", "REF_WR_CH3", "REF_WR_CH2", "REF_WR_CH1", "REF_WR_DM", "" );
            m_dicReg["26"] = new SingleRegister( "26", false, false, "", "REF_WR_CH13", "REF_WR_CH12", "REF_WR_CH11", "REF_WR_CH10", "REF_WR_CH9", "REF_WR_CH8", "", "REF_WR_CH7" );
            m_dicReg["27"] = new SingleRegister( "27", false, false, "", "REF_WR_CH_CTRL", "REF_WR_CH20", "REF_WR_CH19", "REF_WR_CH18", "REF_WR_CH17", "REF_WR_CH16", "REF_WR_CH15", "REF_WR_CH14" );

            m_dicReg["28"] = new SingleRegister( "28", false, false, "", "", "", "", "SEN_RD_CH_4", "SEN_RD_CH_3", "SEN_RD_CH_2", "SEN_RD_CH_1", "SEN_RD_CH_0" );
            m_dicReg["29"] = new SingleRegister( "29", false, false, "", "SEN_DATA_7", "SEN_DATA_6", "SEN_DATA_5", "SEN_DATA_4", "SEN_DATA_3", "SEN_DATA_2", "SEN_DATA_1", "SEN_DATA_0" );

            // Masks are applied after every register exists, since SetBitEnabled indexes the table
            // directly and would throw KeyNotFoundException for a missing address.
            SetBitEnabled();

            // Counted after all entries are in, so this is 31 with the table as listed.
            m_iTotalRegCnt = m_dicReg.Count;
        }
        public override void SetBitEnabled()
        {
            // For any role but Admin, each mask turns off exactly the positions whose bit name is
            // empty; for example, 03 and 0A lose their first four. For Admin the arrays stay as
            // they are, so this method only ever disables bits and never restores them.
            if( Define.LoginId != Define.LoginIds.Admin )
            {
                m_dicReg["03"].BitEnabled = new bool[] { false, false, false, false, true , true , true , true  };
                m_dicReg["0A"].BitEnabled = new bool[] { false, false, false, false, true , true , true , true  };
                m_dicReg["0B"].BitEnabled = new bool[] { false, true , true , true , true , true , true , true  };
                m_dicReg["0C"].BitEnabled = new bool[] { true , false, true , true , true , true , true , true  };
                m_dicReg["0F"].BitEnabled = new bool[] { false, false, true , true , true , true , true , true  };
                m_dicReg["13"].BitEnabled = new bool[] { false, false, false, false, false, false, true , true  };
                m_dicReg["15"].BitEnabled = new bool[] { true , true , true , true , true , true , true , false };
                m_dicReg["16"].BitEnabled = new bool[] { false, false, true , true , true , true , true , true  };
                m_dicReg["17"].BitEnabled = new bool[] { false, false, false, true , true , true , true , true  };
                m_dicReg["23"].BitEnabled = new bool[] { false, false, true , true , true , true , true , true  };
                m_dicReg["25"].BitEnabled = new bool[] { true , true , true , true , true , true , true , false };
                m_dicReg["26"].BitEnabled = new bool[] { true , true , true , true , true , true , false, true  };
                m_dicReg["28"].BitEnabled = new bool[] { false, false, false, true , true , true , true , true  };
                // new bool[8] holds eight false values, so every bit of 29 is disabled even though
                // each one is named.
                m_dicReg["29"].BitEnabled = new bool[8];
            }
        }
    }
}
