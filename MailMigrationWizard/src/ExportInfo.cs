/*
 * Plain data holders with no behavior. ExportInfo carries one export job's destination paths,
 * writer name, format, filter options and account and server details. GoogleCredentials supplies
 * the OAuth client and service account values that GappsValidator reads.
 */
using System;

namespace MailMigrationWizard
{
    public class ExportInfo
    {
        public string DestFilePath;
        public string DestFileNameWithOutExt;
        public string DestFolderPath;
        /// <summary>
        /// Non Half Eight Folder Path Eg - "Mail\IPM_SUBTREE"
        /// </summary>
        public string ShortFolderPath;
        public string WriterName;
        public ExportAS ExpAs;
        public bool SkipSystemFolder;
        public FilterOptions ExportFilterOptions;
        public string SamAccountName;
        /// <summary>
        /// Table mapping mailboxes to reader ids; it starts null and has to be set by whoever
        /// builds the job.
        /// </summary>
        public System.Data.DataTable DTExchangeMboxReaderIDMap;
        public bool IsReScanExport;
        public string DominoServerName;
        public string DominoClientPassword;
    }

    public class GoogleCredentials
    {
        public const string clientId = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        public const string Client_Secret = "YOUR_CLIENT_SECRET";
        public const string Service_MailId = "YOUR_SERVICE_ACCOUNT_EMAIL";
    }
}
