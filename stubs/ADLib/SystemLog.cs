// Stand-in for the maker's ADLib library: SystemLog, Function and MonitoringLog.
using System;
using System.IO;

namespace ADLib
{
    /// <summary>
    /// Appends time-stamped lines to log\yyyyMMdd.log under the program's folder.
    /// </summary>
    public static class SystemLog
    {
        static readonly object m_oLock = new object();

        public static void ExceptionLog(Exception e)
        {
            Write("[EXCEPTION] " + e);
        }

        public static void ERROUT(string text)
        {
            Write("[ERROR] " + text);
        }

        public static void DBGOUT(string text)
        {
            Write("[DEBUG] " + text);
        }

        static void Write(string text)
        {
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            lock (m_oLock)
            {
                Directory.CreateDirectory(sDir);
                File.AppendAllText(Path.Combine(sDir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss.fff ") + text + Environment.NewLine);
            }
        }
    }

    public static class Function
    {
        /// <summary>
        /// Fills arr with the bits of val, bit 0 first.
        /// </summary>
        public static void IntToBinArr(int val, bool[] arr)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = ((val >> i) & 1) == 1;
            }
        }
    }

    /// <summary>
    /// Appends time-stamped lines to Path + PrefixFileName + "_yyyyMMdd.txt", with HeaderText
    /// as the first line of a new file.
    /// </summary>
    public class MonitoringLog
    {
        public string Path { get; set; } = "";
        public string PrefixFileName { get; set; } = "";
        public string HeaderText { get; set; } = "TIME";

        public void Print(string text)
        {
            Directory.CreateDirectory(Path);
            string sFile = Path + PrefixFileName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            if (!File.Exists(sFile))
            {
                File.WriteAllText(sFile, HeaderText + Environment.NewLine);
            }
            File.AppendAllText(sFile, DateTime.Now.ToString("HH:mm:ss.fff") + text + Environment.NewLine);
        }
    }
}
