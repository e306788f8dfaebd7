/*
 * A wizard page that takes a Lotus Notes .nsf path and two Google Apps addresses, then exports the
 * database's folders into that account. The Export click checks the path and hands the addresses
 * to a new GappsValidator, with ExportMailbox subscribed to its isSuccessAuthenticate event, so
 * the export itself runs only from that event. ExportMailbox gets a writer from CreateWriter,
 * which reads Writer.xml and GappsValidator.MailId. It then feeds every folder's items from
 * LotusNotesReader into that writer and tallies the writer's success and failure events in two
 * counters that it resets on each run. The click handlers and ExportMailbox catch and log their
 * own exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using log4net;
using LotusNotesToGApps;
using SysFramework.Tools;
using SysToolsInternalLib;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;

namespace MailMigrationWizard.UserControls
{
    /// <summary>
    /// The wizard's first step: the Lotus Notes database to export and the Google Apps addresses to
    /// export it to.
    /// </summary>
    public class FirstStepUsrCntrl : UserControl
    {
        /// <summary>
        /// Prefix for log entries, followed by the method name.
        /// </summary>
        private string CLASS_NAME = "FirstStepUsrCntrl";

        public static ILog m_objLogFile = LogManager.GetLogger("FirstStepUsrCntrl");
        private MainForm m_objMainForm = null;
        public bool m_IsDemoVersion = false;
        /// <summary>
        /// Each Export click replaces this with a fresh validator that carries its own
        /// ExportMailbox subscription.
        /// </summary>
        private GappsValidator m_objGappsValidator = null;
        /// <summary>
        /// Totals for the current export, raised by the writer's success and failure events;
        /// ExportMailbox zeroes both before each run.
        /// </summary>
        private int m_intExportedCount = 0;
        private int m_intFailedCount = 0;

        /// <summary>
        /// The main form is kept so that ExportMailbox can enable its HomeToolStripBtn after a
        /// finished export.
        /// </summary>
        public FirstStepUsrCntrl(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            m_IsDemoVersion = p_IsDemoVersion;
        }

        /// <summary>
        /// Takes the demo flag from the form.
        /// </summary>
        public FirstStepUsrCntrl(MainForm p_objMainForm)
            : this(p_objMainForm, p_objMainForm.m_IsDemoVersion)
        {
        }

        /// <summary>
        /// This only fills the path box, and a cancelled dialog leaves it as it was; whether the
        /// file exists is checked later by the Export click.
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog objFileDialog = new OpenFileDialog())
                {
                    objFileDialog.Filter = "Lotus Notes database (*.nsf)|*.nsf";
                    if (objFileDialog.ShowDialog(this) == DialogResult.OK)
                        txt_NsfPath.Text = objFileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->btn_Browse_Click(): ", ex);
            }
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                string strNsfPath = txt_NsfPath.Text.Trim();
                // The trimmed path is checked twice, each check with its own warning: a blank
                // path, then a path naming no existing file. Either failure returns before sign-in
                // starts.
                if (strNsfPath == "")
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, Resource1.MSG_SELECT_NSF_FILE, Choice.OK, IconType.Warning);
                    return;
                }
                if (!File.Exists(strNsfPath))
                {
                    SysUtil.ShowAlert(MessageClass.strAppName, Resource1.MSG_SELECT_VALID_FILEPATH, Choice.OK, IconType.Warning);
                    return;
                }

                // Sign-in runs in the background; the export starts when it succeeds.
                lbl_Status.Text = "Signing in to Google Apps for " + txt_UserId.Text.Trim() + " ...";
                m_objGappsValidator = new GappsValidator();
                // Subscribed before validateUser runs, so the success event cannot be raised
                // before ExportMailbox is attached.
                m_objGappsValidator.isSuccessAuthenticate += ExportMailbox;
                // A blank admin box is passed as null rather than as an empty string; for example,
                // "   " trims to "" and becomes null.
                string strAdminId = txt_AdminId.Text.Trim() == "" ? null : txt_AdminId.Text.Trim();
                // Whatever made validateUser return false, the only message shown here is the
                // network one, and the status line is cleared.
                if (!m_objGappsValidator.validateUser(strAdminId, txt_UserId.Text.Trim()))
                {
                    lbl_Status.Text = "";
                    SysUtil.ShowAlert(MessageClass.strAppName, "No network connection is available. Please connect to the network and try again.", Choice.OK, IconType.Warning);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + "->btn_Export_Click(): ", ex);
            }
        }

        /// <summary>
        /// Writes each folder of the Notes database through the Google Apps writer, then tells how
        /// many items were written and how many failed.
        /// </summary>
        private void ExportMailbox()
        {
            try
            {
                // Reset here so that a second export reports its own totals rather than adding to
                // the first.
                m_intExportedCount = 0;
                m_intFailedCount = 0;
                // The writer is made before the reader opens the database, so a missing Writer.xml
                // entry or a null writer stops the run before any Notes data is read.
                IMailboxWriter objWriter = CreateWriter();
                // These totals, not any return value of AddFolderItems, make up the final status
                // message.
                objWriter.OnExportSuccess += p_Info => m_intExportedCount++;
                objWriter.OnExportFailure += p_Info => m_intFailedCount++;

                LotusNotesReader objReader = new LotusNotesReader();
                objReader.OpenDatabase(txt_NsfPath.Text.Trim());
                // Folder by folder, all of a folder's items are collected into one array and
                // handed to the writer in a single AddFolderItems call, so one folder's items are
                // held in memory at once.
                foreach (string strFolderPath in objReader.GetFolders())
                {
                    lbl_Status.Text = "Exporting " + strFolderPath + " ...";
                    // The writer's CreateParams, not the control's.
                    List<TORTEZA.Writer.SysWriterCommon.CreateParams> objParams = new List<TORTEZA.Writer.SysWriterCommon.CreateParams>();
                    foreach (GenericMessageItem objItem in objReader.GetItems(strFolderPath))
                        objParams.Add(new TORTEZA.Writer.SysWriterCommon.CreateParams { m_objItem = objItem });
                    // Only the path is set on the Folder passed to the writer.
                    objWriter.AddFolderItems(new Folder { m_folderPath = strFolderPath }, objParams.ToArray());
                }
                // Release is reached only when every folder went through without an exception; an
                // exception skips it and goes to the catch.
                objWriter.Release();

                // For example, 40 success events and 2 failure events give "Export finished: 40
                // items exported, 2 failed."
                lbl_Status.Text = "Export finished: " + m_intExportedCount + " items exported, " + m_intFailedCount + " failed.";
                // Enabled only after a run that reaches this point; a run that throws leaves the
                // button as it was.
                m_objMainForm.HomeToolStripBtn.Enabled = true;
            }
            catch (Exception ex)
            {
                // The status line shows the exception's message, and the full exception goes to
                // the log.
                lbl_Status.Text = "Export failed: " + ex.Message;
                m_objLogFile.Error(CLASS_NAME + "->ExportMailbox(): ", ex);
            }
        }

        /// <summary>
        /// Loads the writer that Writer.xml beside the program lists as WriterNames.GoogleApps and
        /// creates it for the addresses that GappsValidator signed in with; throws when the writer
        /// can't sign in.
        /// </summary>
        private IMailboxWriter CreateWriter()
        {
            // Both Writer.xml and the writer DLL are looked up in this assembly's folder, not in
            // the working directory.
            string strAppFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            XmlDocument objWriterXml = new XmlDocument();
            objWriterXml.Load(Path.Combine(strAppFolder, MessageClass.WriterXmlFilePath));
            // The first element whose name attribute equals WriterNames.GoogleApps is used and the
            // others are skipped; if none matches, the loop ends and the method throws.
            foreach (XmlElement objWriterNode in objWriterXml.GetElementsByTagName(MessageClass.WriterXMLTagName))
            {
                if (objWriterNode.GetAttribute(ReaderWriterXmlAttributes.Name) != WriterNames.GoogleApps)
                    continue;
                Assembly objWriterDll = Assembly.LoadFrom(Path.Combine(strAppFolder, objWriterNode.GetAttribute(ReaderWriterXmlAttributes.Dll)));
                // Assembly.CreateInstance gives null when the DLL has no type of that name, and a
                // type that does not implement IMailboxWriterFactory makes the cast throw.
                IMailboxWriterFactory objFactory = (IMailboxWriterFactory)objWriterDll.CreateInstance(objWriterNode.GetAttribute(ReaderWriterXmlAttributes.ClassName));
                CreateMailboxWriterParams objCreateParams = new CreateMailboxWriterParams();
                objCreateParams.tempPath = Path.GetTempPath();
                // Index 1 of this array is the address named in the sign-in error below.
                objCreateParams.userInfo = GappsValidator.MailId;
                IMailboxWriter objWriter = objFactory.CreateInstance(objCreateParams);
                // A null writer from the factory is treated as a failed sign-in.
                if (objWriter == null)
                    throw new Exception(WriterNames.GoogleApps + " could not sign in for " + objCreateParams.userInfo[1]);
                return objWriter;
            }
            throw new Exception(WriterNames.GoogleApps + " is not listed in " + MessageClass.WriterXmlFilePath);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a single column: the .nsf path box with its Browse button, the admin and user
        /// address boxes, the Export button and a fixed-size 700 by 40 status label. Tab order runs
        /// from the path box (0) to Export (4).
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_NsfPath = new System.Windows.Forms.Label();
            this.txt_NsfPath = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.lbl_AdminId = new System.Windows.Forms.Label();
            this.txt_AdminId = new System.Windows.Forms.TextBox();
            this.lbl_UserId = new System.Windows.Forms.Label();
            this.txt_UserId = new System.Windows.Forms.TextBox();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(20, 20);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Text = "Select the Lotus Notes database and the Google Apps account";
            // 
            // lbl_NsfPath
            // 
            this.lbl_NsfPath.AutoSize = true;
            this.lbl_NsfPath.Location = new System.Drawing.Point(20, 65);
            this.lbl_NsfPath.Name = "lbl_NsfPath";
            this.lbl_NsfPath.Text = "Lotus Notes database (.nsf):";
            // 
            // txt_NsfPath
            // 
            this.txt_NsfPath.Location = new System.Drawing.Point(20, 85);
            this.txt_NsfPath.Name = "txt_NsfPath";
            this.txt_NsfPath.Size = new System.Drawing.Size(460, 23);
            this.txt_NsfPath.TabIndex = 0;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(490, 84);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(90, 25);
            this.btn_Browse.TabIndex = 1;
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // lbl_AdminId
            // 
            this.lbl_AdminId.AutoSize = true;
            this.lbl_AdminId.Location = new System.Drawing.Point(20, 125);
            this.lbl_AdminId.Name = "lbl_AdminId";
            this.lbl_AdminId.Text = "Google Apps admin's address:";
            // 
            // txt_AdminId
            // 
            this.txt_AdminId.Location = new System.Drawing.Point(20, 145);
            this.txt_AdminId.Name = "txt_AdminId";
            this.txt_AdminId.Size = new System.Drawing.Size(460, 23);
            this.txt_AdminId.TabIndex = 2;
            // 
            // lbl_UserId
            // 
            this.lbl_UserId.AutoSize = true;
            this.lbl_UserId.Location = new System.Drawing.Point(20, 185);
            this.lbl_UserId.Name = "lbl_UserId";
            this.lbl_UserId.Text = "Mailbox user's address:";
            // 
            // txt_UserId
            // 
            this.txt_UserId.Location = new System.Drawing.Point(20, 205);
            this.txt_UserId.Name = "txt_UserId";
            this.txt_UserId.Size = new System.Drawing.Size(460, 23);
            this.txt_UserId.TabIndex = 3;
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(20, 250);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(90, 28);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export";
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lbl_Status
            // 
            this.lbl_Status.Location = new System.Drawing.Point(20, 295);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(700, 40);
            // 
            // FirstStepUsrCntrl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_NsfPath);
            this.Controls.Add(this.txt_NsfPath);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.lbl_AdminId);
            this.Controls.Add(this.txt_AdminId);
            this.Controls.Add(this.lbl_UserId);
            this.Controls.Add(this.txt_UserId);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.lbl_Status);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FirstStepUsrCntrl";
            this.Size = new System.Drawing.Size(1003, 617);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Label lbl_NsfPath;
        private System.Windows.Forms.TextBox txt_NsfPath;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.Label lbl_AdminId;
        private System.Windows.Forms.TextBox txt_AdminId;
        private System.Windows.Forms.Label lbl_UserId;
        private System.Windows.Forms.TextBox txt_UserId;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lbl_Status;
    }
}
