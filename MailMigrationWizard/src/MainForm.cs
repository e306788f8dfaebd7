/*
 * Builds the wizard's main window when the license type and activation code passed to the
 * constructor are accepted, and closes it when they are not. Launch places a first-step control in
 * panel_Main. When the exe's "IsFirstRun" setting reads true, launch also registers COM DLLs
 * through regsvr32, runs a prerequisite check and writes the flag back as false. Menu and toolbar
 * handlers open configured links, show dialogs or close, and Home swaps whatever step is shown for
 * a fresh first step. Closing asks for confirmation unless one of two public flags is set, then
 * kills helper processes found by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CHILKATMAILLib2;
using log4net.Config;
using log4net;
using Microsoft.Win32;
using MailMigrationWizard.UserControls;
using LotusNotesToGApps.Properties;
using SysFramework.Tools;
using SysToolsInternalLib;
using System.Configuration;
using System.Threading;
namespace MailMigrationWizard
{
    /// <summary>
    /// Lotus Notes to Google Apps Main Form
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Prefix for every log entry written from this class, so entries read
        /// "MainForm-&gt;Method()".
        /// </summary>
        private string CLASS_NAME = "MainForm";

        /// <summary>
        /// Static, so every instance writes through the same log4net logger named "MainForm".
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("MainForm");
        /// <summary>
        /// Chosen by the constructor from the license type; it sets the title suffix in Load and is
        /// passed to the first step at launch.
        /// </summary>
        public bool m_IsDemoVersion = false;
        /// <summary>
        /// Holds the step control last built by LaunchApplication or Home; each Home click replaces
        /// it.
        /// </summary>
        FirstStepUsrCntrl m_objFirstStepUsrCntrl = null;
        /// <summary>
        /// Not set anywhere in this class; while false, closing shows the confirmation prompt.
        /// </summary>
        public bool m_IsCompleted = false;

        /// <summary>
        /// Not set anywhere in this class; when true, closing skips the prompt and goes straight to
        /// killing the helper processes.
        /// </summary>
        public bool m_bIsCancel = false;

        /// <summary>
        /// Main Form Constructor
        /// </summary>
        /// <param name="p_LicType"></param>
        /// <param name="p_actCode"></param>
        public MainForm(string p_LicType,string p_actCode)
        {
            // Logging is configured first so that the branches below, and the first-run steps they
            // start, can write to the log.
            XmlConfigurator.Configure();

            // ToUpper makes the match case-insensitive, so "demo" and "Demo" both take this
            // branch; a null license type throws here before any branch runs.
            if (p_LicType.ToUpper() == "DEMO")
            {
                m_IsDemoVersion = true;
                // A demo license accepts both codes the full license accepts, but never shows the
                // activation message.
                if (p_actCode == "100" || p_actCode == "101")
                {
                    // Only the launch path calls InitializeComponent, so on the closing branches
                    // no designer controls exist.
                    LaunchApplication();
                }
                else
                {
                    // Close is called from inside the constructor, before Load could run.
                    this.Close();
                }

            }
            else if (p_LicType.ToUpper() == "FULL")
            {
                m_IsDemoVersion = false;

                // "101" and "100" both launch; only "101" shows the activation alert first, and
                // any other code closes the form.
                if (p_actCode == "101")
                {
                    SysUtil.ShowAlert("Contoso Mail Migration Wizard", "License activated successfully.");
                    LaunchApplication();
                }
                else if (p_actCode == "100")
                {
                    LaunchApplication();
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                // Any license type other than DEMO or FULL, including an empty string, lands here.
                SysUtil.ShowAlert("Contoso Mail Migration Wizard", "Error occurs while license validation.", Choice.OK, IconType.INFO);
                this.Close();
            }
        }

        /// <summary>
        /// Launch Application
        /// </summary>
        public void LaunchApplication()
        {            
            try
            {
                // Creates every designer control, including panel_Main, so it must run before the
                // step control is added below.
                InitializeComponent();
                // Set again after InitializeComponent, which assigns DoubleBuffered as well.
                DoubleBuffered = true;

                // The first step receives this form so it can reach the public panels and the Home
                // button.
                m_objFirstStepUsrCntrl = new FirstStepUsrCntrl(this, m_IsDemoVersion); 
                // Fill docking makes the step take the whole right-hand cell that the designer
                // gives panel_Main.
                m_objFirstStepUsrCntrl.Dock = DockStyle.Fill;
                panel_Main.Controls.Add(m_objFirstStepUsrCntrl);
                // The flag is read through ConfigurationManager, so a missing "IsFirstRun" key
                // throws here; the catch below logs it and the first-run steps are skipped,
                // leaving the form and first step already built.
                string strFR = ConfigurationManager.AppSettings["IsFirstRun"].ToUpper();
                // The value is upper-cased above, so "true", "True" and "TRUE" all count as a
                // first run; any other value skips registration.
                if (strFR == "TRUE")
                {
                    // Registration runs before the prerequisite check; both run on the UI thread
                    // before the form is shown.
                    registerDll();
                    checkPrerequisite(false);
                    // The flag is written back only after registration and the prerequisite check
                    // return, so any exception in those steps leaves it "TRUE" and the steps run
                    // again at the next launch.
                    Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // A key missing from the exe's own config file makes the indexer return null
                    // and throws here, which leaves the flag unsaved.
                    cfg.AppSettings.Settings["IsFirstRun"].Value = "false";                    
                    // Modified mode writes only the sections that changed back to the exe's
                    // .config file.
                    cfg.Save(ConfigurationSaveMode.Modified);
                    // Refreshing the section makes later reads of appSettings in this process see
                    // "false" instead of the cached startup value.
                    ConfigurationManager.RefreshSection("appSettings");
                }
            }
            catch (Exception ex)
            {
                // The exception object is passed to log4net, so the stack trace is written with
                // the message.
                m_objLogFile.Error(CLASS_NAME + "->LaunchApplication()", ex);
            }
        }

        /// <summary>
        /// Display Splash Screen
        /// </summary>
        private void DisplaySplashScreen()
        {
            try
            {
                // The splash is a separate form shown modelessly.
                Splash_Screen objSS = new Splash_Screen();
                objSS.Show();
                // The calling thread blocks for 5000 ms while the splash is open.
                Thread.Sleep(5000);
                objSS.Close();
            }
            catch (Exception ex)
            {
                // Message and stack trace are logged as two separate entries.
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.Message);
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Register dlls
        /// </summary>
        private void registerDll()
        {
            // Both references start null, so the null checks below can tell whether creation
            // failed.
            LotusNotesReader lotusNotes = null;
            ChilkatEmail2 ck = null;

            try
            {
                try
                {
                    // Any exception from creating the component is swallowed, and lotusNotes stays
                    // null to trigger the registry branch.
                    lotusNotes = new SysToolsInternalLib.LotusNotesReader();
                }
                catch (Exception)
                {                    
                }

                // Only when the component cannot be created does the code look up the registry
                // path and copy and register files there. On a machine without that key nothing is
                // registered and no error is logged.
                if (lotusNotes == null)
                {
                    // With a null default, GetValue returns null both when the key is absent and
                    // when it has no "Path" value, so either case skips the copy.
                    object objLN = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Lotus\\Notes\\", "Path", null);
                    if(objLN != null)
                    {
                        // The registry value is used as the target folder for the copied files and
                        // for regsvr32.
                        RegisterLNCOM(objLN.ToString());
                    }
                }

                try
                {
                    // The COM type is resolved from a fixed class id. If that class is not
                    // registered, creation throws, ck stays null and registration is attempted
                    // from the executable's folder.
                    Type objChilkatType = Marshal.GetTypeFromCLSID(new Guid("D54033AB-E017-44DA-B67E-02DE4B36EA54"));
                    // The cast to ChilkatEmail2 also throws if the created object lacks that
                    // interface, and that leads to the same fallback.
                    ck = (ChilkatEmail2)Activator.CreateInstance(objChilkatType);
                }
                catch (Exception)
                {                   
                }

                if(ck == null)
                {
                    // The folder of the running assembly is where ChilkatMail.dll is expected to
                    // be.
                    string strChilkatPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (strChilkatPath != null)
                    {
                        RegisterChilkat(strChilkatPath);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only errors outside the two guarded creations reach this log, such as those from
                // the registry read.
                m_objLogFile.Error(CLASS_NAME + "->registerDll()", ex);
            }
        }

        /// <summary>
        /// Register DLLs
        /// </summary>
        /// <param name="p_chilkatPath"></param>
        /// <returns></returns>
        private bool RegisterChilkat(string p_chilkatPath)
        {
            // Stays false if building the path or starting or waiting on the process throws.
            bool blnReturn = false;
            try
            {
                //Registering ChilkatMail.dll
                string chilkatMaildll = Path.Combine(p_chilkatPath, "ChilkatMail.dll");
                // The path is quoted so a folder with spaces reaches regsvr32 as one argument;
                // "/s" suppresses its message boxes so first run does not stop on a dialog.
                string args_chilkatMail = "/s \"" + chilkatMaildll + "\"";

                // UseShellExecute must be false for CreateNoWindow and output redirection to take
                // effect.
                Process pc1 = new Process();
                pc1.StartInfo.FileName = "regsvr32.exe";
                pc1.StartInfo.Arguments = args_chilkatMail;
                pc1.StartInfo.UseShellExecute = false;
                pc1.StartInfo.CreateNoWindow = true;
                pc1.StartInfo.RedirectStandardOutput = true;
                pc1.Start();
                // Registration waits for regsvr32 to exit, but its exit code is not read, so true
                // here only means the process started and finished.
                pc1.WaitForExit();
                // Close releases the Process object's handles; it does not affect the
                // already-exited regsvr32.
                pc1.Close();
                
                blnReturn = true;
                // This success message is logged at Error level.
                m_objLogFile.Error(CLASS_NAME + "->RegisterChilkat(): \"ChilkatMail.dll\" registered successfully.");
            }
            catch (Exception ex)
            {
                // Failures are logged but not rethrown; the caller only sees the false return.
                m_objLogFile.Error(CLASS_NAME + "->RegisterChilkat()", ex);
            }
            return blnReturn;
        }

        /// <summary>
        /// Register DLLs
        /// </summary>
        /// <param name="p_strLotusNotesPath"></param>
        /// <returns></returns>
        private bool RegisterLNCOM(string p_strLotusNotesPath)
        {          
            // Reaches true only after regsvr32 for SysToolsInternal.dll has run to exit.
            bool blnSuccess = false;
            string strStartupPath = "";
            try
            {
                // Source files are looked up in the folder the application started from.
                strStartupPath = Application.StartupPath;

                // Each file is copied only if present beside the executable, with overwrite on, so
                // repeated first runs replace earlier copies rather than failing.
                if (File.Exists(Path.Combine(strStartupPath, "ChilkatRelDll.lib")))
                    File.Copy(Path.Combine(strStartupPath, "ChilkatRelDll.lib"), Path.Combine(p_strLotusNotesPath, "ChilkatRelDll.lib"), true);
                // A copy that throws, for example because the target folder is not writable, jumps
                // to the outer catch and skips registration entirely.
                if (File.Exists(Path.Combine(strStartupPath, "CkBaseRelDll.lib")))
                    File.Copy(Path.Combine(strStartupPath, "CkBaseRelDll.lib"), Path.Combine(p_strLotusNotesPath, "CkBaseRelDll.lib"), true);
                if (File.Exists(Path.Combine(strStartupPath, "lcppn.dll")))
                    File.Copy(Path.Combine(strStartupPath, "lcppn.dll"), Path.Combine(p_strLotusNotesPath, "lcppn.dll"), true);
                // The DLL registered below is this copy in the Lotus Notes folder, not the one
                // beside the executable.
                if (File.Exists(Path.Combine(strStartupPath, "SysToolsInternal.dll")))
                    File.Copy(Path.Combine(strStartupPath, "SysToolsInternal.dll"), Path.Combine(p_strLotusNotesPath, "SysToolsInternal.dll"), true);
                
                //Registering SysToolsInternal.dll
                string sysToolsIntdll = Path.Combine(p_strLotusNotesPath, "SysToolsInternal.dll");
                // Quoting keeps a Lotus Notes path with spaces as one regsvr32 argument.
                string args_sysTools = "/s \"" + sysToolsIntdll + "\"";
                
                // This inner try swallows process failures, so blnSuccess stays false and nothing
                // is logged for them.
                try
                {
                    Process pc2 = new Process();
                    pc2.StartInfo.FileName = "regsvr32.exe";
                    pc2.StartInfo.Arguments = args_sysTools;
                    pc2.StartInfo.UseShellExecute = false;
                    pc2.StartInfo.CreateNoWindow = true;
                    pc2.StartInfo.RedirectStandardOutput = true;
                    pc2.Start();
                    // The exit code is not read, so a failed registration still reaches the
                    // success line below.
                    pc2.WaitForExit();
                    pc2.Close();

                    blnSuccess = true;
                    m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM(): \"SysToolsInternal.dll\" registered successfully.");
                }
                catch (Exception)
                {                   
                }                
            }
            catch (Exception ex)
            {
                // Reached by copy or path errors; registration has not run when this logs.
                m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM()", ex);
            } 
            // True means regsvr32 started and exited for SysToolsInternal.dll.
            return blnSuccess;
        }

        /// <summary>
        /// Form Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //Set title
            if (m_IsDemoVersion)
            {
                // Appends a suffix based on the flag the constructor set, for example "<title> -
                // Demo Version".
                this.Text = MessageClass.strAppTitle + " - " + "Demo Version";
            }
            else
            {
                this.Text = MessageClass.strAppTitle + " - " + "Full Version";
            }
            //Set to Fixed borderstyle
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            // Normal must be set before Bounds, because a maximized window ignores new bounds.
            this.WindowState = FormWindowState.Normal;
            // Filling the working area replaces the Maximized state set by the designer, so the
            // form covers the screen but can still be moved.
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            // This overrides the designer's MaximizeBox = false.
            this.MaximizeBox = true;
            // Home stays disabled while the first step is shown; other steps are expected to
            // enable it through the public field.
            HomeToolStripBtn.Enabled = false;
        }
       
        /// <summary>
        /// These extended styles apply when the window handle is created, so changing them later
        /// has no effect on an existing window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The base parameters carry the standard form styles; the OR below adds one bit
                // and keeps the rest.
                CreateParams cp = base.CreateParams;

                // Composited painting works with DoubleBuffered to reduce flicker when the step
                // controls are swapped in panel_Main.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED

                // A fresh CreateParams object is built on each read, so the flag is applied every
                // time the handle is created.
                return cp;
            }
        }

        /// <summary>
        /// Form Closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception in the prompt or the kills is logged, and the close then goes ahead.
            try
            {
                // A set cancel flag closes without asking; otherwise the prompt appears until
                // m_IsCompleted is set, and answering No cancels the close before any process is
                // touched.
                if (m_bIsCancel)
                {
                }
                else if (!m_IsCompleted)
                {
                    // The close is cancelled only on an explicit No; a Yes or any other result
                    // continues to the kills.
                    if (SysUtil.ShowAlert(MessageClass.strAppName, "Are you sure you want to close the application?", Choice.YESNO, IconType.QUESTION) == DialogResult.No)
                    {
                        e.Cancel = true;
                        // Returning here leaves every helper process running.
                        return;
                    }
                }
                // Helper processes are matched by name and killed outright, so any work they hold
                // is not finished or saved.
                Process[] allProcesses = Process.GetProcessesByName("MailMigrationWCFServiceHost");
                // An empty array, when no such process exists, skips the loop.
                foreach (Process proc in allProcesses)
                {
                    if (proc.ProcessName == "MailMigrationWCFServiceHost")
                    {
                        // Kill throws if the process has already exited or access is denied; the
                        // catch then skips the remaining kills.
                        proc.Kill();
                    }
                }

                // This kill list also matches processes with this name in other sessions the user
                // can reach, including the one running this form if its name matches, which ends
                // the close abruptly.
                allProcesses = Process.GetProcessesByName("MailMigrationWizard");
                foreach (Process proc in allProcesses)
                {
                    if (proc.ProcessName == "MailMigrationWizard")
                    {
                        proc.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging here does not cancel the close.
                m_objLogFile.Error(CLASS_NAME + "->MainForm_FormClosing(): " ,  ex);
            }
        }
        /// <summary>
        /// Menu Click event corresponding to Check Prerequisite
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckPreReqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkPrerequisite(false);
        }

        /// <summary>
        /// Check the Pre Requisite
        /// </summary>
        /// <param name="CheckOnce"></param>
        private void checkPrerequisite(bool CheckOnce)
        {
            try
            {
                // All four requirement flags are turned on, so one call checks file-system access,
                // Lotus Notes, NLSXBE and Google Apps together.
                Requisite objReq = new Requisite();
                objReq.AccessToFileSystem = true;
                objReq.LotusNotes = true;
                objReq.NLSXBE = true;
                objReq.GoogleApps = true;
                
                // CheckOnce is passed through unchanged; both callers here pass false.
                SysUtil.CheckPrerequisite(objReq,CheckOnce);                
                // Lets pending window messages run after the check, which may show dialogs.
                Application.DoEvents();
                
            }
            catch (Exception ex)
            {                
                // Failures are logged and swallowed, so neither the menu click nor first-run setup
                // is interrupted.
                m_objLogFile.Error(CLASS_NAME + " -> checkPrerequisite() " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Menu Click event corresponding to Buy 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BuyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL or file path hands it to the shell's default handler.
            try
            {
                // An absent "BuyLink" setting passes null to Process.Start, which throws; the
                // exception is logged.
                Process.Start(ConfigurationManager.AppSettings["BuyLink"]);
            }
            catch (Exception ex)
            {
                // The exception object is passed, so the stack trace is logged too.
                m_objLogFile.Error(CLASS_NAME + "->BuyToolStripMenuItem_Click(): " , ex);
            }
        }

        /// <summary>
        /// Menu Click event corresponding to About Us 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutUSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes app name, version and the "ProductUrl" setting to the shared about dialog.
            try
            {
               // Exceptions from the about box are swallowed without logging.
               SysUtil.ShowAboutUs(MessageClass.CompanyName, MessageClass.strAppName, MessageClass.strAppVersion,ConfigurationManager.AppSettings["ProductUrl"]);
            }
            catch (Exception)
            {

                
            }
        }

        /// <summary>
        /// Menu Click event corresponding to Help Content
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as Buy: an absent "HelpLink" setting throws and is logged.
                Process.Start(ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->HelpContentsToolStripMenuItem_Click(): " , ex);
            }
        }

        /// <summary>
        /// Menu Click event corresponding to Exit 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Exit gets the same confirmation and process kills as
            // the window's close button.
            this.Close();
        }

        //ToolStrip
        /// <summary>
        /// ToolStrip Click event corresponding to Home 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HomeToolStripBtn_Click(object sender, EventArgs e)
        {
            // The new step is built before the old ones are removed, so a constructor failure
            // leaves the current step in place.
            try
            {                
                // Home builds a fresh first step using the one-argument constructor, which takes
                // the demo flag from this form.
                m_objFirstStepUsrCntrl = new FirstStepUsrCntrl(this);
                m_objFirstStepUsrCntrl.Dock = DockStyle.Fill;
                // Clearing removes the current step from the panel; it is disposed once removed.
                Control[] objOldSteps = new Control[panel_Main.Controls.Count];
                panel_Main.Controls.CopyTo(objOldSteps, 0);
                panel_Main.Controls.Clear();
                foreach (Control objOldStep in objOldSteps)
                    objOldStep.Dispose();
                panel_Main.Controls.Add(m_objFirstStepUsrCntrl);
                // Disabled again because the first step is now showing, matching its state after
                // Load.
                HomeToolStripBtn.Enabled = false;
                // The side image is reset to match the first step, since other steps can change it
                // through the panel.
                panel_Step.BackgroundImage = Resources.FirstStep;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->HomeToolStripBtn_Click(): ", ex);
            }

        }

        /// <summary>
        /// ToolStrip Click event corresponding to Export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportToolStripBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ToolStrip Click event corresponding to Support
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupportToolStripBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ToolStrip Click event corresponding to Buy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BuyToolStripBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as the Buy menu item; a missing "BuyLink" setting is logged.
                Process.Start(ConfigurationManager.AppSettings["BuyLink"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->BuyToolStripBtn_Click(): ", ex);
            } 
        }

        /// <summary>
        /// ToolStrip Click event corresponding to Help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpToolStripBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as the Help Contents menu item.
                Process.Start(ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->HelpToolStripBtn_Click(): " , ex);
            } 
        }

        /// <summary>
        /// ToolStrip Click event corresponding to Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitToolStripBtn_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing like the Exit menu item.
            this.Close();
        }

		private void pictureBox2_Click(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Designer container for components; InitializeComponent here creates none, so it stays
        /// null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out three rows sized 8, 88 and 4 percent: the menu and toolbar, then a middle table
        /// split 15/85 between panel_Step and panel_Main, then a bottom strip. The form is set
        /// Maximized and FixedSingle with MaximizeBox off, and Load then overrides all three.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Top = new System.Windows.Forms.TableLayoutPanel();
            this.panel_MenuBar = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutUSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckPreReqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Views = new System.Windows.Forms.Panel();
            this.toolStrip_ViewBar = new System.Windows.Forms.ToolStrip();
            this.HomeToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.BuyToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.HelpToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.ExitToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Step = new System.Windows.Forms.Panel();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.tableLayoutPanel_Top.SuspendLayout();
            this.panel_MenuBar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel_Views.SuspendLayout();
            this.toolStrip_ViewBar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel_Main);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1191, 712);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Top, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Bottom, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 3;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(1191, 712);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.tableLayoutPanel_Top);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Top.Location = new System.Drawing.Point(1, 1);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(1189, 56);
            this.panel_Top.TabIndex = 0;
            // 
            // tableLayoutPanel_Top
            // 
            this.tableLayoutPanel_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.tableLayoutPanel_Top.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_Top.ColumnCount = 1;
            this.tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel_Top.Controls.Add(this.panel_MenuBar, 0, 0);
            this.tableLayoutPanel_Top.Controls.Add(this.panel_Views, 0, 1);
            this.tableLayoutPanel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Top.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Top.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Top.Name = "tableLayoutPanel_Top";
            this.tableLayoutPanel_Top.RowCount = 2;
            this.tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Top.Size = new System.Drawing.Size(1189, 56);
            this.tableLayoutPanel_Top.TabIndex = 0;
            // 
            // panel_MenuBar
            // 
            this.panel_MenuBar.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.panel_MenuBar.Controls.Add(this.menuStrip1);
            this.panel_MenuBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MenuBar.Location = new System.Drawing.Point(1, 1);
            this.panel_MenuBar.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MenuBar.Name = "panel_MenuBar";
            this.panel_MenuBar.Size = new System.Drawing.Size(1187, 26);
            this.panel_MenuBar.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1187, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F";
            this.FileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Image = global::LotusNotesToGApps.Properties.Resources.m_exit;
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.ExitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpContentsToolStripMenuItem,
            this.AboutUSToolStripMenuItem,
            this.BuyToolStripMenuItem,
            this.CheckPreReqToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.ShortcutKeyDisplayString = "Alt+H";
            this.HelpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "Help";
            // 
            // HelpContentsToolStripMenuItem
            // 
            this.HelpContentsToolStripMenuItem.Image = global::LotusNotesToGApps.Properties.Resources.helpp;
            this.HelpContentsToolStripMenuItem.Name = "HelpContentsToolStripMenuItem";
            this.HelpContentsToolStripMenuItem.ShortcutKeyDisplayString = "F1";
            this.HelpContentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.HelpContentsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.HelpContentsToolStripMenuItem.Text = "Help Contents";
            this.HelpContentsToolStripMenuItem.Click += new System.EventHandler(this.HelpContentsToolStripMenuItem_Click);
            // 
            // AboutUSToolStripMenuItem
            // 
            this.AboutUSToolStripMenuItem.Image = global::LotusNotesToGApps.Properties.Resources.About;
            this.AboutUSToolStripMenuItem.Name = "AboutUSToolStripMenuItem";
            this.AboutUSToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.AboutUSToolStripMenuItem.Text = "About Us";
            this.AboutUSToolStripMenuItem.Click += new System.EventHandler(this.AboutUSToolStripMenuItem_Click);
            // 
            // BuyToolStripMenuItem
            // 
            this.BuyToolStripMenuItem.Image = global::LotusNotesToGApps.Properties.Resources.buy;
            this.BuyToolStripMenuItem.Name = "BuyToolStripMenuItem";
            this.BuyToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.BuyToolStripMenuItem.Text = "Buy";
            this.BuyToolStripMenuItem.Click += new System.EventHandler(this.BuyToolStripMenuItem_Click);
            // 
            // CheckPreReqToolStripMenuItem
            // 
            this.CheckPreReqToolStripMenuItem.Image = global::LotusNotesToGApps.Properties.Resources.alert32;
            this.CheckPreReqToolStripMenuItem.Name = "CheckPreReqToolStripMenuItem";
            this.CheckPreReqToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.CheckPreReqToolStripMenuItem.Text = "Check Pre-requisite";
            this.CheckPreReqToolStripMenuItem.Click += new System.EventHandler(this.CheckPreReqToolStripMenuItem_Click);
            // 
            // panel_Views
            // 
            this.panel_Views.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.panel_Views.Controls.Add(this.toolStrip_ViewBar);
            this.panel_Views.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Views.Location = new System.Drawing.Point(4, 31);
            this.panel_Views.Name = "panel_Views";
            this.panel_Views.Size = new System.Drawing.Size(1181, 21);
            this.panel_Views.TabIndex = 1;
            // 
            // toolStrip_ViewBar
            // 
            this.toolStrip_ViewBar.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_ViewBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_ViewBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HomeToolStripBtn,
            this.BuyToolStripBtn,
            this.HelpToolStripBtn,
            this.ExitToolStripBtn});
            this.toolStrip_ViewBar.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_ViewBar.Name = "toolStrip_ViewBar";
            this.toolStrip_ViewBar.Size = new System.Drawing.Size(1181, 21);
            this.toolStrip_ViewBar.TabIndex = 0;
            this.toolStrip_ViewBar.Text = "toolStrip1";
            // 
            // HomeToolStripBtn
            // 
            this.HomeToolStripBtn.Image = global::LotusNotesToGApps.Properties.Resources.m_home;
            this.HomeToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HomeToolStripBtn.Name = "HomeToolStripBtn";
            this.HomeToolStripBtn.Size = new System.Drawing.Size(60, 18);
            this.HomeToolStripBtn.Text = "Home";
            this.HomeToolStripBtn.Click += new System.EventHandler(this.HomeToolStripBtn_Click);
            // 
            // BuyToolStripBtn
            // 
            this.BuyToolStripBtn.Image = global::LotusNotesToGApps.Properties.Resources.buy;
            this.BuyToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BuyToolStripBtn.Name = "BuyToolStripBtn";
            this.BuyToolStripBtn.Size = new System.Drawing.Size(47, 18);
            this.BuyToolStripBtn.Text = "Buy";
            this.BuyToolStripBtn.Click += new System.EventHandler(this.BuyToolStripBtn_Click);
            // 
            // HelpToolStripBtn
            // 
            this.HelpToolStripBtn.Image = global::LotusNotesToGApps.Properties.Resources.helpp;
            this.HelpToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpToolStripBtn.Name = "HelpToolStripBtn";
            this.HelpToolStripBtn.Size = new System.Drawing.Size(52, 18);
            this.HelpToolStripBtn.Text = "Help";
            this.HelpToolStripBtn.Click += new System.EventHandler(this.HelpToolStripBtn_Click);
            // 
            // ExitToolStripBtn
            // 
            this.ExitToolStripBtn.Image = global::LotusNotesToGApps.Properties.Resources.m_exit;
            this.ExitToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitToolStripBtn.Name = "ExitToolStripBtn";
            this.ExitToolStripBtn.Size = new System.Drawing.Size(45, 18);
            this.ExitToolStripBtn.Text = "Exit";
            this.ExitToolStripBtn.Click += new System.EventHandler(this.ExitToolStripBtn_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.panel_Bottom.Location = new System.Drawing.Point(1, 682);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(1189, 29);
            this.panel_Bottom.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Step, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_Main, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 58);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1189, 623);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel_Step
            // 
            this.panel_Step.BackColor = System.Drawing.Color.White;
            this.panel_Step.BackgroundImage = global::LotusNotesToGApps.Properties.Resources.FirstStep;
            this.panel_Step.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_Step.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Step.Location = new System.Drawing.Point(3, 3);
            this.panel_Step.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Step.Name = "panel_Step";
            this.panel_Step.Size = new System.Drawing.Size(177, 617);
            this.panel_Step.TabIndex = 0;
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.Color.Transparent;
            this.panel_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(183, 3);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1003, 617);
            this.panel_Main.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 712);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Mail Migration Wizard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.tableLayoutPanel_Top.ResumeLayout(false);
            this.panel_MenuBar.ResumeLayout(false);
            this.panel_MenuBar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel_Views.ResumeLayout(false);
            this.panel_Views.PerformLayout();
            this.toolStrip_ViewBar.ResumeLayout(false);
            this.toolStrip_ViewBar.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Top;
        private System.Windows.Forms.Panel panel_MenuBar;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Views;
        private System.Windows.Forms.ToolStrip toolStrip_ViewBar;
        /// <summary>
        /// Public so code holding this form can enable Home when it leaves the first step; Load and
        /// the Home click disable it.
        /// </summary>
        public System.Windows.Forms.ToolStripButton HomeToolStripBtn;
        private System.Windows.Forms.Panel panel_Bottom;
        /// <summary>
        /// Public layout table holding panel_Step and panel_Main side by side.
        /// </summary>
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Public host for the current step control; Home clears it and adds a new first step.
        /// </summary>
        public System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.ToolStripButton HelpToolStripBtn;
        private System.Windows.Forms.ToolStripButton ExitToolStripBtn;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpContentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutUSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BuyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CheckPreReqToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton BuyToolStripBtn;
        /// <summary>
        /// Internal, so code in this assembly can change the side image; Home resets it to
        /// FirstStep.
        /// </summary>
        internal System.Windows.Forms.Panel panel_Step;
    }
}
