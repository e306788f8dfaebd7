/*
 * Static text used across the application: the title and name strings, the reader and writer
 * configuration file names and XML tag names, and the identifiers that name the available writers
 * and the reader. The values are public static fields rather than constants, so any code may
 * reassign them at runtime and later readers see the change.
 */
using System;


namespace MailMigrationWizard
{
    public static class MessageClass
    {
        #region Defining Product Name & UI Types.
        public static string strAppTitle = "Examplesoft Lotus Notes TO Google Apps";
        public static string strAppVersion = "v3.2.0.0";
        public static string strAppName = "Lotus Notes TO Google Apps";
        public static string strFolderName = "Mail M 2010";
        public static string CompanyName = "Examplesoft";
        #endregion

        public static string WriterXmlFilePath = "Writer.xml";
        public static string WriterXMLTagName = "Writer";
        public static string ReaderXMLTagName = "Reader";
        public static string ReaderName = "NSF";
        public static string ReaderXmlFilePath = "Reader.xml";

        public static string ServiceProcessName = "";
    }
    static class ReaderWriterXmlAttributes
    {
        /// <summary>
        /// Attribute names looked up on reader and writer XML entries, internal so only this
        /// assembly uses them.
        /// </summary>
        internal static string Name = "Name", Extensions = "Extensions", Dll = "Dll", ClassName = "ClassName", Version = "Version";
    }
    /// <summary>
    /// Class For Writer Names
    /// </summary>
    static public class WriterNames
    {
        #region "Variable Declaration"

        /// <summary>
        /// Each writer id is compared as a plain string, so its value must match the text used
        /// where writers are chosen.
        /// </summary>
        public static string PSTWriter = "PST";
        public static string EXCHANGEWriter = "EXCHANGE";
        public static string Office365Writer = "Office365";
        public static string GoogleApps = "SysGappWriter";

        #endregion
    }
    /// <summary>
    /// Stores Reader Names
    /// </summary>
    static public class ReaderNames
    {
        public static string NSFReader = "Lotus Notes";
    }
}
