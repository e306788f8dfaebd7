/*
 * Entry point. It opens the main window only when it gets exactly two arguments, passing both to
 * MainForm. It refuses to start while another process with the same name runs, and logs any
 * exception from startup or from the window's run through log4net.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Diagnostics;
using System.Security.Principal;
using SysFramework.Tools;
using TORTEZA.SysMessagingItems;

namespace MailMigrationWizard
{
   static class Program
    {
        private static ILog m_objLogFile = LogManager.GetLogger(typeof(Program));
         
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Any other argument count ends the program silently, without a window or a log
                // entry.
                if (args.Length == 2)
                {
                    String DestFilePath = args[0];
                    string DestLocation = args[1];

                    if (CheckIfAppRunning() == true)
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "Another instance of " + MessageClass.strAppName + " is already running. Please close the previous instance and try it again.", Choice.OK, IconType.Warning);
                        return;
                    }

                    // These calls must come before any window is created, which is why they follow
                    // the duplicate-instance check and precede Application.Run.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    Application.Run(new MainForm(DestFilePath, DestLocation));
                }
            }
            catch (Exception objex) 
            {
                m_objLogFile.Error("MailMigrationWizard.Program", objex);
            }
        }

        private static bool CheckIfAppRunning()
        {
            bool blnIsExists = false;
            try
            {
                #region -Already Running Normal Application-
                string strAppName = Process.GetCurrentProcess().ProcessName;
                Process[] objProc = Process.GetProcessesByName(strAppName);
                // The list includes this process, so more than one means another is running. The
                // match is by process name only, so an unrelated program with the same name also
                // counts.
                if (objProc.Length > 1)
                    blnIsExists = true;
                #endregion
            }
            catch (Exception objex)
            {
                // On failure the method returns false, and startup goes on as if no other instance
                // existed.
                m_objLogFile.Error("MailMigrationWizard.Program->CheckIfAppRunning(): ",objex);
            }
            return blnIsExists;
        }        
    }
}
