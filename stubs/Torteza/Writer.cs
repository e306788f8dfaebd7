// Stand-in for the maker's writer framework (TORTEZA.Writer, TORTEZA.Writer.IMailboxWriter and
// TORTEZA.Writer.SysWriterCommon), which can't be had: only the members that the writer and its
// hosts call.
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.Writer
{
    /// <summary>
    /// Basework for any writer.
    /// </summary>
    public interface IWriter
    {
        void Release();
    }
}

namespace TORTEZA.Writer.IMailboxWriter
{
    public delegate void ExportDriveFull();
    public delegate void ExportFailure(ItemInfo p_Info);
    public delegate void ExportSuccess(ItemInfo p_Info);
    public delegate void ExportFileNameChanged(ExportFileInfo p_objEptFileInfo);
    public delegate void UserAuthentication(bool p_blnIsValid);

    /// <summary>
    /// A writer into one mailbox; each item written raises OnExportSuccess or OnExportFailure.
    /// </summary>
    public interface IMailboxWriter : IWriter
    {
        event ExportFailure OnExportFailure;
        event ExportSuccess OnExportSuccess;

        bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);
        bool AddItem(Folder p_objFolder, CreateParams p_objParams);
        bool AddFileToDrive(string FilePath);
        bool AddFolderToDrive(string FilePath);
    }

    /// <summary>
    /// Made by a host from the class that its writer list names.
    /// </summary>
    public abstract class IMailboxWriterFactory
    {
        public abstract IMailboxWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam);
    }

    public class CreateMailboxWriterParams
    {
        public string tempPath;
        /// <summary>
        /// The admin's address, then the mailbox user's address.
        /// </summary>
        public string[] userInfo;
    }
}

namespace TORTEZA.Writer.SysWriterCommon
{
    public class Folder
    {
        public string m_folderPath;
    }

    /// <summary>
    /// Carries one item to a writer.
    /// </summary>
    public class CreateParams
    {
        public GenericMessageItem m_objItem;
    }

    /// <summary>
    /// What a writer reports of one item.
    /// </summary>
    public class ItemInfo
    {
        public string FolderPath;
        public string ReaderID;
        public string Subject;
        /// <summary>
        /// The id that the destination gave the item.
        /// </summary>
        public string ItemID;
    }

    public class ExportFileInfo
    {
    }
}
