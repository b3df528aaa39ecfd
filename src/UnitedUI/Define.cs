/*
 * Holds the program-wide shared state in static members: the login role and COM port, references
 * to the open forms, the global variables, monitor data and register controller singletons, and
 * two queues of received text and parsed packets.
 */
using System.Collections.Generic;

namespace UnitedUI
{
    class Define
    {
        #region global enum
        public enum LoginIds
        {
            /// <summary>
            /// None is -1, so the default value of LoginIds, and so of LoginId before it is set, is
            /// Engineer (0), not None.
            /// </summary>
            None = -1,
            Engineer,
            Test,
            Work,
            Admin 
        }
        #endregion

        #region global var.
        public static LoginIds LoginId { get; set; }
        public static string   ComPort { get; set; }
        #endregion

        public const int MAX_CH_CNT = 21;
        /// <summary>
        /// Channel slots run from 0 to 20, and the last of the 21, index 20, is the DM1 slot.
        /// </summary>
        public const int CH_DM1_IDX = 20;

        public static FormLogin FrmLogin { get; set; }
        public static FormMain  FrmMain { get; set; }
        public static FormChangeI2cSpeed FrmChangeI2cSpeed { get; set; }
        public static FormChangeMonInterval FrmChangeMonInterval { get; set; }

        public static string T_Version = "V2.20";
        public static Class.GlobalVariables GV { get; } = new Class.GlobalVariables();
        public static MonitorData MonData { get; } = new MonitorData();
        public static RegisterController RegControl { get; } = new RegisterController();

        public enum EMonDatatDisplay
        {
            None = -1,
            Touch = 0,
            ALL,
        }
        public static EMonDatatDisplay MonDataDisplay { get; set; } = EMonDatatDisplay.None;

        public static Queue<string> RecvDataQue { get; } = new Queue<string>();
        public static Queue<Packet> RpkQue { get; } = new Queue<Packet>();

        public  static int AvgCnt { get; set; } = 4;

        public static string ChipId { get; set; } = "F4";
    }
}
