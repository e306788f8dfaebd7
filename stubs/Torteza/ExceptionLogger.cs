// Stand-in for the maker's logger (Logger.ExceptionLogger), which can't be had: each LogError
// appends a dated line to the log file named when the logger is made, in the program's folder.
using System;
using System.IO;

namespace Logger
{
    public class ExceptionLogger
    {
        private static readonly object s_objLock = new object();
        private readonly string m_strFilePath;

        /// <summary>
        /// An empty name logs to ExceptionLog.txt.
        /// </summary>
        public ExceptionLogger(string p_strFileName)
        {
            m_strFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(p_strFileName) ? "ExceptionLog.txt" : p_strFileName);
        }

        public void LogError(string p_strClassName, string p_strMethodName, string p_strMessage)
        {
            try
            {
                lock (s_objLock)
                    File.AppendAllText(m_strFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + p_strClassName + "." + p_strMethodName + ": " + p_strMessage + Environment.NewLine);
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the work being logged.
            }
        }
    }
}
