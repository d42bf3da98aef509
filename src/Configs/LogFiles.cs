using System;
using System.IO;

namespace Configs
{
    /// <summary>
    /// Appends lines to the day's log file in m_LogPath.
    /// </summary>
    public static class LogFiles
    {
        private static object oLock = new object();

        public static string m_LogPath = "";

        public static void SaveLogFile(string _text, int _level)
        {
            try
            {
                lock (oLock)
                {
                    File.AppendAllText(Path.Combine(m_LogPath, "log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        string.Format("{0:yyyy/MM/dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, _level, _text, Environment.NewLine));
                }
            }
            catch (IOException)
            {
                // A log line that cannot be written is dropped; logging never stops the program.
            }
        }
    }
}
