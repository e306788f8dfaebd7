/*
 * Google Apps writer back end. validateUser signs in with a service-account certificate, acting as
 * the mailbox user, and only on success builds the Gmail, Calendar and Drive clients that all
 * later calls use, so it has to run first. addItem sends an appointment to the primary calendar,
 * with an RRULE from CreateRecurrence. Any other item is imported as a Gmail message under a label
 * named after its folder path, with label ids cached per engine. The Drive methods upload one file
 * or a whole local folder tree, mirroring subfolders as Drive folders. The public sign-in, item
 * and Drive methods log failures through ExceptionLogger and return false or null instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Drive.v3;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using Google.Apis.Upload;
using Logger;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;

namespace SysGappWriter
{
    /// <summary>
    /// Writes into one Google Apps user's Gmail, Calendar and Drive, signed in with the service
    /// account key beside the assembly and acting as that user.
    /// </summary>
    class GmailEngine
    {
        #region Variables

        /// <summary>
        /// Static, so every engine in the process shares one logger.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("Log.txt");
        /// <summary>
        /// Drive treats a file with this MIME type as a folder.
        /// </summary>
        private const string DRIVE_FOLDER_MIME_TYPE = "application/vnd.google-apps.folder";

        private string m_tempPath;
        /// <summary>
        /// The root under which Google's API paths are served and the token endpoint, from the
        /// host's appSettings; null for Google's own addresses.
        /// </summary>
        private string m_strApiUri = ConfigurationManager.AppSettings["GoogleApiUri"];
        private string m_strTokenUri = ConfigurationManager.AppSettings["GoogleTokenUri"];
        /// <summary>
        /// The service account's PKCS#12 key must sit beside this DLL under this name; validateUser
        /// opens it on every call.
        /// </summary>
        private string SERVICE_ACCOUNT_PKCS12_FILE_PATH = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Systools_Google_Writer.p12");

        /// <summary>
        /// All three stay null until validateUser succeeds.
        /// </summary>
        private GmailService m_MailService = null;
        private CalendarService m_CalendarService = null;
        private DriveService m_DriveService = null;
        /// <summary>
        /// Gmail label ids by folder path, so that each label is looked up or made once.
        /// </summary>
        private Dictionary<string, string> m_objLabelIds = new Dictionary<string, string>();

        #endregion

        public GmailEngine(string tempPath)
        {
            m_tempPath = tempPath;
        }

        /// <summary>
        /// Signs in for the mailbox user (userInfo[1]) and asks for an access token now; true when
        /// one came back, and the services are then made on that credential.
        /// </summary>
        public bool validateUser(CreateMailboxWriterParams p_objCreateParam)
        {
            try
            {
                var certificate = new X509Certificate2(SERVICE_ACCOUNT_PKCS12_FILE_PATH, "notasecret", X509KeyStorageFlags.Exportable);
                // Setting User makes the credential act as userInfo[1], so "me" in Gmail calls and
                // "primary" in Calendar calls later mean that user. The scopes cover full Gmail,
                // Calendar and Drive access.
                ServiceAccountCredential objCredential = new ServiceAccountCredential(
                    new ServiceAccountCredential.Initializer(GappWriterResource.clientId, m_strTokenUri ?? GoogleAuthConsts.OidcTokenUrl)
                    {
                        User = p_objCreateParam.userInfo[1],
                        Scopes = new[] { GmailService.Scope.MailGoogleCom, CalendarService.Scope.Calendar, DriveService.Scope.Drive }
                    }.FromCertificate(certificate));

                // Fetching a token now, blocking on .Result, makes a rejected sign-in show up here
                // rather than on the first write. An exception from the request goes to the catch
                // and also gives false.
                if (!objCredential.RequestAccessTokenAsync(CancellationToken.None).Result)
                    return false;

                // Gmail gets an empty service path because its rest paths already begin with
                // gmail/v1/. For example, with GoogleApiUri set to a root R, calendar inserts go
                // to R + "calendar/v3/calendars/primary/events".
                m_MailService = new GmailService(CreateInitializer(objCredential, ""));
                m_CalendarService = new CalendarService(CreateInitializer(objCredential, "calendar/v3/"));
                m_DriveService = new DriveService(CreateInitializer(objCredential, "drive/v3/"));
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("GmailEngine", "validateUser", ex.Message);
                m_objLogFile.LogError("GmailEngine", "validateUser", ex.StackTrace);
                return false;
            }
        }

        private BaseClientService.Initializer CreateInitializer(ServiceAccountCredential p_objCredential, string p_strServicePath)
        {
            BaseClientService.Initializer BCInit = new BaseClientService.Initializer();
            BCInit.HttpClientInitializer = p_objCredential;
            BCInit.ApplicationName = "";
            // Without GoogleApiUri the path argument is unused and each service keeps its default
            // BaseUri.
            if (m_strApiUri != null)
                BCInit.BaseUri = m_strApiUri + p_strServicePath;
            return BCInit;
        }

        #region Items

        /// <summary>
        /// An appointment becomes an event on the user's primary calendar, any other item a mail
        /// under the label named after the folder path. p_Info gets the subject and Google's id.
        /// </summary>
        public bool addItem(Folder p_objFolder, CreateParams p_objParams, ref ItemInfo p_Info)
        {
            try
            {
                GenericMessageItem objItem = p_objParams.m_objItem;
                // Subject is set before the write, so a failed item still hands its subject back;
                // ItemID is set only when the write returns.
                p_Info.Subject = objItem.Subject;
                // Only an AppointmentItem goes to Calendar; every other GenericMessageItem,
                // whatever its kind, becomes a mail.
                if (objItem is AppointmentItem)
                    p_Info.ItemID = addEvent((AppointmentItem)objItem);
                else
                    p_Info.ItemID = addMail(p_objFolder, objItem);
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("GmailEngine", "addItem", ex.Message);
                m_objLogFile.LogError("GmailEngine", "addItem", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// For callers that don't need the subject and id: the info is built and then dropped.
        /// </summary>
        public bool addItem(Folder p_objFolder, CreateParams p_objParams)
        {
            ItemInfo objInfo = new ItemInfo();
            return addItem(p_objFolder, p_objParams, ref objInfo);
        }

        private string addMail(Folder p_objFolder, GenericMessageItem p_objItem)
        {
            // Headers are joined by hand with CRLF and are not encoded; Date uses .NET's "r" (RFC
            // 1123) format after conversion to UTC, so it always ends in GMT.
            string strMail = "From: " + p_objItem.From + "\r\nTo: " + p_objItem.To + "\r\nSubject: " + p_objItem.Subject
                + "\r\nDate: " + p_objItem.Date.ToUniversalTime().ToString("r") + "\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + p_objItem.Body;
            Message objMessage = new Message();
            // Gmail takes the RFC 822 text base64url encoded.
            objMessage.Raw = Convert.ToBase64String(Encoding.UTF8.GetBytes(strMail)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            // Exactly one label is attached, the folder path's; no other label is added here.
            objMessage.LabelIds = new List<string> { getLabelId(p_objFolder.m_folderPath) };
            return m_MailService.Users.Messages.Import(objMessage, "me").Execute().Id;
        }

        /// <summary>
        /// Cache first. On a miss, all of the user's labels are listed and an exact, case-sensitive
        /// name match is taken (the last one if several match); otherwise the label is created.
        /// Either way the id is cached for this engine's lifetime.
        /// </summary>
        private string getLabelId(string p_strLabelName)
        {
            string strLabelId;
            if (m_objLabelIds.TryGetValue(p_strLabelName, out strLabelId))
                return strLabelId;

            // Labels is null when the user has no labels, so that case is treated as an empty
            // list.
            IList<Label> objLabels = m_MailService.Users.Labels.List("me").Execute().Labels ?? new List<Label>();
            foreach (Label objLabel in objLabels)
            {
                if (objLabel.Name == p_strLabelName)
                    strLabelId = objLabel.Id;
            }
            if (strLabelId == null)
                strLabelId = m_MailService.Users.Labels.Create(new Label { Name = p_strLabelName }, "me").Execute().Id;
            m_objLabelIds[p_strLabelName] = strLabelId;
            return strLabelId;
        }

        private string addEvent(AppointmentItem p_objItem)
        {
            // Start and End carry only DateTime; no time zone is set.
            Event objEvent = new Event();
            objEvent.Summary = p_objItem.Subject;
            objEvent.Location = p_objItem.Location;
            objEvent.Description = p_objItem.Body;
            objEvent.Start = new EventDateTime { DateTime = p_objItem.StartTime };
            objEvent.End = new EventDateTime { DateTime = p_objItem.EndTime };

            CreateRecurrence objRecurrence = new CreateRecurrence();
            string strRule = null;
            // Only these four recurrence types produce a rule; any other value leaves the event as
            // a one-off.
            switch (p_objItem.RecurrenceType)
            {
                case RecurrenceType.Daily:
                    strRule = objRecurrence.CreateDailyRecurrence(p_objItem);
                    break;
                case RecurrenceType.Weekly:
                    strRule = objRecurrence.CreateWeeklyRecurrence(p_objItem);
                    break;
                case RecurrenceType.Monthly:
                    strRule = objRecurrence.CreateMonthlyRecurrence(p_objItem);
                    break;
                case RecurrenceType.Yearly:
                    strRule = objRecurrence.CreateYearlyRecurrence(p_objItem);
                    break;
            }
            if (strRule != null)
                objEvent.Recurrence = new List<string> { strRule.Trim() };
            // The returned event id becomes the item's ItemID.
            return m_CalendarService.Events.Insert(objEvent, "primary").Execute().Id;
        }

        #endregion

        #region Drive

        /// <summary>
        /// Uploads the file into the folder parentId (null: the root); the new file's id, or null.
        /// </summary>
        public string saveFileToDrive(string filePath, string parentId)
        {
            try
            {
                // The stream stays open for the whole upload and is closed when the using block
                // ends, on success or failure.
                using (FileStream objStream = File.OpenRead(filePath))
                {
                    // Every file is sent as application/octet-stream whatever its kind, under its
                    // local name without the directory.
                    FilesResource.CreateMediaUpload objUpload = m_DriveService.Files.Create(newDriveFile(Path.GetFileName(filePath), parentId), objStream, "application/octet-stream");
                    IUploadProgress objProgress = objUpload.Upload();
                    // An upload that does not complete is logged with its exception and falls
                    // through to null, like a thrown one.
                    if (objProgress.Status == UploadStatus.Completed)
                        return objUpload.ResponseBody.Id;
                    m_objLogFile.LogError("GmailEngine", "saveFileToDrive", filePath + ": " + objProgress.Exception);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("GmailEngine", "saveFileToDrive", ex.Message);
                m_objLogFile.LogError("GmailEngine", "saveFileToDrive", ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Makes a Drive folder named like the local one and saves its files and subfolders there;
        /// true when all went.
        /// </summary>
        public bool saveFolderToDrive(string folderPath)
        {
            // Starts at the Drive root, since no parent is given.
            return saveFolderToDrive(folderPath, null);
        }

        private bool saveFolderToDrive(string p_strFolderPath, string p_strParentId)
        {
            try
            {
                // The folder is created before its contents, because files and subfolders need its
                // id as their parent.
                Google.Apis.Drive.v3.Data.File objFolder = newDriveFile(new DirectoryInfo(p_strFolderPath).Name, p_strParentId);
                objFolder.MimeType = DRIVE_FOLDER_MIME_TYPE;
                string strFolderId = m_DriveService.Files.Create(objFolder).Execute().Id;

                bool blnResult = true;
                // With &= the loop keeps going after a failure; for example, files that go ok, ok,
                // failed give true & true & false = false, but all three were attempted.
                // Subfolders follow the files.
                foreach (string strFile in Directory.GetFiles(p_strFolderPath))
                    blnResult &= saveFileToDrive(strFile, strFolderId) != null;
                foreach (string strSubFolder in Directory.GetDirectories(p_strFolderPath))
                    blnResult &= saveFolderToDrive(strSubFolder, strFolderId);
                return blnResult;
            }
            catch (Exception ex)
            {
                // An exception here, for example from creating the folder or listing the
                // directory, gives false for this subtree only; the parent's loop carries on with
                // the sibling folders.
                m_objLogFile.LogError("GmailEngine", "saveFolderToDrive", ex.Message);
                m_objLogFile.LogError("GmailEngine", "saveFolderToDrive", ex.StackTrace);
                return false;
            }
        }

        private Google.Apis.Drive.v3.Data.File newDriveFile(string p_strName, string p_strParentId)
        {
            Google.Apis.Drive.v3.Data.File objFile = new Google.Apis.Drive.v3.Data.File();
            objFile.Name = p_strName;
            // With no parents set, Drive puts the new item in the user's root.
            if (p_strParentId != null)
                objFile.Parents = new List<string> { p_strParentId };
            return objFile;
        }

        #endregion
    }
}
