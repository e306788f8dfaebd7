/*
 * Holds a deserialisation parameter struct of four strings and an enum of exportable item kinds.
 */
namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// A default instance leaves all four strings null.
    /// </summary>
    public struct DeSerialiseParams
    {
        public string m_strDeserialiseFilePath;
        public string m_strSourcePath;
        public string m_strDestinationPath;
        public string m_strType;
    }

    public enum exportType
    {
        Mail = 0,
        Contact = 1,
        Calender = 2,
        Task = 3,
        StikyNote = 4,
        Journal = 5,
        All = 6,
        Document = 7
    }
}
