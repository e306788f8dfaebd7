/*
 * Writes mail items, files and folders to a Gmail account by passing them to a GmailEngine that
 * the params constructor builds from the caller's temp path. For each item, the outcome is
 * reported through the success or failure events, using an ItemInfo stamped with this writer's ID.
 * Exceptions are written to a single logger shared by all instances. Callers construct the writer
 * with params, then call UserAuthentication, then add items; the engine-backed methods need that
 * constructor, because the parameterless one leaves the engine null.
 */
using System;

using TORTEZA.Writer;
using TORTEZA.Writer.IMailboxWriter;

using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;




namespace SysGappWriter
{
	/// <summary>
    /// SysGappsWriter implements IMailboxWriter which in return extends from IWriter - Basework for any writer.
    /// It contains functions which are common to all types of writer
	/// </summary>
    public class SysGappsWriter : IMailboxWriter
	{
        /// <summary>
        /// Set to a fresh Guid for each instance made by the params constructor and copied as
        /// ReaderID into every ItemInfo that this writer reports.
        /// </summary>
        internal Guid m_writerGUID;

        #region Events

        /// <summary>
        /// Write exception while adding in log file.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;

        public event ExportDriveFull OnExportDriveFull;

        public event ExportFailure OnExportFailure;

        public event ExportSuccess OnExportSuccess;

        public event ExportFileNameChanged onExportFileNameChanged;

        public event TORTEZA.Writer.IMailboxWriter.UserAuthentication eve_UserAuthentication;

        #endregion

        private bool isValidate = false;
        private GmailEngine m_GmailEngine = null;
        private string m_tempPath = null;

        private string[] Scopes;

        static SysGappsWriter()
        {
            // A static constructor runs once before the class is first used, so every writer
            // instance logs to the same Log.txt logger.
            m_objLogFile = new Logger.ExceptionLogger("Log.txt");
        }

        public SysGappsWriter()
        {
            
        }
        //Constructor with create Mailbox Params
        public SysGappsWriter(CreateMailboxWriterParams p_objCreateParam)
        {
            m_writerGUID = Guid.NewGuid();
            m_tempPath = p_objCreateParam.tempPath;
            m_GmailEngine = new GmailEngine(m_tempPath);
        }
        public bool UserAuthentication(CreateMailboxWriterParams p_objCreateParam)
        {
            // The assignment expression both stores the engine's verdict in isValidate and returns
            // it.
            return isValidate = m_GmailEngine.validateUser(p_objCreateParam);
        }

        #region IMailBoxWriter methods

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            // The null check is needed because invoking an event that has no subscribers throws.
            if (onExportFileNameChanged != null) { onExportFileNameChanged(p_objEptFileInfo); }
        }

        public Guid GetWriterID()
        {
            return m_writerGUID;
        }
        public void RaiseOnExportDriveFull()
        {
            if (OnExportDriveFull != null) { OnExportDriveFull(); }
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null) { OnExportFailure(p_Info); }
        }

        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            try
            {
                // Unlike the other raisers, this one has no null check; the catch swallows any
                // exception, including the one raised when no handler is subscribed, and any
                // exception thrown by a handler.
                OnExportSuccess(p_Info);
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// This is the backing field for DiskFullContinue; because it is public, it can also be set
        /// directly.
        /// </summary>
        public bool m_blDiskFullContinue;
        public bool DiskFullContinue
        {
            get { return m_blDiskFullContinue; }
            set { m_blDiskFullContinue = value;            }
        }


        public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {

            foreach (GenericMessageItem item in p_objItems)
            {
                try
                {
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("SysGappsWriter", "AddFolderItems", ex.Message);
                    m_objLogFile.LogError("SysGappsWriter", "AddFolderItems", ex.StackTrace);
                    return false;
                }
            }
            return true;
        }

        public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            try
            {
                string strFolderPath = p_objFolder.m_folderPath;
                if (p_objFolder != null && p_objParams != null)
                {
                    
                    // Each param gets its own ItemInfo carrying the folder path and writer ID,
                    // which the engine can fill through ref before the matching event fires. If
                    // the engine throws on one item, the loop stops and the method returns false,
                    // but the events for the items before it have already been raised.
                    foreach (CreateParams item in p_objParams)
                    {
                        ItemInfo p_Info = new ItemInfo();
                        p_Info.FolderPath = strFolderPath;
                        p_Info.ReaderID = m_writerGUID.ToString();
                        if (m_GmailEngine.addItem(p_objFolder, item, ref p_Info))
                            RaiseOnExportSuccess(p_Info);
                        else
                            RaiseOnExportFailure(p_Info);
                    }
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("SysGappsWriter", "AddFolderItems", ex.Message);
                m_objLogFile.LogError("SysGappsWriter", "AddFolderItems", ex.StackTrace);
                return false;
            }
            return true;
        }

        public bool AddFileToDrive(string FilePath)
        {
            // The engine is called with null as its second argument, and success means it returned
            // any non-null result.
            return m_GmailEngine.saveFileToDrive(FilePath, null) != null;

        }
        public bool AddFolderToDrive(string FilePath)
        {
            return m_GmailEngine.saveFolderToDrive(FilePath);
        }

        public bool AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            bool result = false;
            try
            {
                // A null folder or null params is rejected: false, and no event is raised. Any
                // exception the engine throws is logged and false is returned.
                if (p_objFolder != null && p_objParams != null)
                {
                    ItemInfo p_Info = new ItemInfo();
                    p_Info.ReaderID = m_writerGUID.ToString();

                    // This engine overload receives no ItemInfo, so handlers get an info object
                    // with only ReaderID set and no FolderPath.
                    if (m_GmailEngine.addItem(p_objFolder, p_objParams))
                    {
                        result = true;
                    }

                    if (result)
                    {
                        RaiseOnExportSuccess(p_Info);
                    }
                    else
                        RaiseOnExportFailure(p_Info);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("SysGappsWriter", "AddItem_1", ex.Message);
                m_objLogFile.LogError("SysGappsWriter", "AddItem_1", ex.StackTrace);
            }
            return result;
        }

        public bool AddFolder(Folder p_objFolder)
        {
            return true;
        }
        public void Release()
        {
        }
        #endregion

    }

}
