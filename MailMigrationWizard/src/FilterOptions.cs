/*
 * Holds an export's filter choices as public fields with no logic. It records which item kinds to
 * include, an optional date range per kind, formatting and header switches, CSV and folder
 * mappings, duplicate-contact rules and PST splitting settings.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MailMigrationWizard
{
    public class FilterOptions
    {
        public bool MailSelected;
        public bool ContactSelected;
        public bool CalendarSelected;
        public bool TaskSelected;
        public bool JournalSelected;

        /// <summary>
        /// Each *DateFilter flag sits beside its own From/To pair; the pair is only meaningful when
        /// the flag is set, since nothing here checks that From is before To.
        /// </summary>
        public bool EmailDateFilter;
        public DateTime EmailFrom;
        public DateTime EmailTo;

        public bool CalendarDateFilter;
        public DateTime CalFrom;
        public DateTime CalTo;

        public bool TaskDateFilter;
        public DateTime TaskFrom;
        public DateTime TaskTo;

        public bool JournalDateFilter;
        public DateTime JournalFrom;
        public DateTime JournalTo;

        public bool ISAdvSettings;
        public bool HTMLFormatting;
        public bool RemoveEncryption;
        public bool AllDocs;
        public bool DockLinks;
        public bool InetHeader;
        public bool SetSMTP;
        public string SMTPFormat;
        public string DomainName;
        public bool AddCSV;
        public string CSVFilePath;
        /// <summary>
        /// This dictionary starts empty, but objMapFoldDictionary and DupContactFields below start
        /// null, so code reading those two must test for null first.
        /// </summary>
        public Dictionary<string, string> CSVDictionary = new Dictionary<string,string>();
        public bool FolderMapping;
        public bool IsExcludDupContacts;
        public Dictionary<string, string> objMapFoldDictionary = null;
        public ArrayList DupContactFields = null;
        public bool ISSplitPST;
        public string SplitType;      
        public int Splitlimit;

    }
}
