// Stand-in for the maker's Lotus Notes reader (SysToolsInternalLib), which can't be had. It reads a
// plain stand-in of a Notes database: an XML file with the .nsf extension, such as stubs/sample.nsf:
//   <Database>
//     <Folder Name="Inbox">
//       <Mail From="..." To="..." Subject="..." Date="2026-01-05T10:00:00">body</Mail>
//       <Appointment Subject="..." Location="..." Start="..." End="..." Repeat="Weekly"
//                    Interval="1" WeekDays="1;3" Count="4" EndDate="...">body</Appointment>
//     </Folder>
//   </Database>
// Repeat is Daily, Weekly (WeekDays: day indexes joined by ';', 0 for Sunday), Monthly (DayOfMonth)
// or Yearly, every Interval periods; Count occurrences or until EndDate. No Repeat: once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using TORTEZA.SysMessagingItems;

namespace SysToolsInternalLib
{
    public class LotusNotesReader
    {
        private XmlDocument m_objDatabase = null;

        public void OpenDatabase(string p_strNsfPath)
        {
            m_objDatabase = new XmlDocument();
            m_objDatabase.Load(p_strNsfPath);
        }

        public List<string> GetFolders()
        {
            List<string> objFolders = new List<string>();
            foreach (XmlElement objFolder in m_objDatabase.DocumentElement.GetElementsByTagName("Folder"))
                objFolders.Add(objFolder.GetAttribute("Name"));
            return objFolders;
        }

        /// <summary>
        /// The mails and appointments of the folder, in the order they are stored.
        /// </summary>
        public List<GenericMessageItem> GetItems(string p_strFolderPath)
        {
            List<GenericMessageItem> objItems = new List<GenericMessageItem>();
            foreach (XmlElement objFolder in m_objDatabase.DocumentElement.GetElementsByTagName("Folder"))
            {
                if (objFolder.GetAttribute("Name") != p_strFolderPath)
                    continue;
                foreach (XmlNode objNode in objFolder.ChildNodes)
                {
                    XmlElement objElement = objNode as XmlElement;
                    if (objElement != null)
                        objItems.Add(objElement.Name == "Appointment" ? ReadAppointment(objElement) : ReadMail(objElement, new GenericMessageItem()));
                }
            }
            return objItems;
        }

        private static GenericMessageItem ReadMail(XmlElement p_objElement, GenericMessageItem p_objItem)
        {
            p_objItem.From = p_objElement.GetAttribute("From");
            p_objItem.To = p_objElement.GetAttribute("To");
            p_objItem.Subject = p_objElement.GetAttribute("Subject");
            p_objItem.Date = ReadDate(p_objElement, "Date");
            p_objItem.Body = p_objElement.InnerText.Trim();
            return p_objItem;
        }

        private static AppointmentItem ReadAppointment(XmlElement p_objElement)
        {
            AppointmentItem objItem = (AppointmentItem)ReadMail(p_objElement, new AppointmentItem());
            objItem.Location = p_objElement.GetAttribute("Location");
            objItem.StartTime = ReadDate(p_objElement, "Start");
            objItem.EndTime = ReadDate(p_objElement, "End");
            if (p_objElement.GetAttribute("Repeat") == "")
                return objItem;

            objItem.RecurrenceType = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), p_objElement.GetAttribute("Repeat"), true);
            RecurrenceObject objRecurrence = objItem.RecurrenceObject;
            Recurrence objPattern = objItem.RecurrenceType == RecurrenceType.Daily ? objRecurrence.DailyRecurrence
                : objItem.RecurrenceType == RecurrenceType.Weekly ? objRecurrence.WeeklyRecurrence
                : objItem.RecurrenceType == RecurrenceType.Monthly ? (Recurrence)objRecurrence.MonthlyRecurrence
                : objRecurrence.YearlyRecurrence;
            objPattern.Interval = ReadNumber(p_objElement, "Interval");
            objPattern.Occurrence = ReadNumber(p_objElement, "Count");
            objRecurrence.WeeklyRecurrence.WeekDays = p_objElement.GetAttribute("WeekDays");
            objRecurrence.MonthlyRecurrence.DayOfMonth = ReadNumber(p_objElement, "DayOfMonth");
            objRecurrence.RecurrenceEndDate = ReadDate(p_objElement, "EndDate");
            return objItem;
        }

        private static DateTime ReadDate(XmlElement p_objElement, string p_strName)
        {
            string strValue = p_objElement.GetAttribute(p_strName);
            return strValue == "" ? DateTime.MinValue : DateTime.Parse(strValue, CultureInfo.InvariantCulture);
        }

        private static int ReadNumber(XmlElement p_objElement, string p_strName)
        {
            string strValue = p_objElement.GetAttribute(p_strName);
            return strValue == "" ? 0 : int.Parse(strValue, CultureInfo.InvariantCulture);
        }
    }
}
