// Stand-in for the maker's messaging items (TORTEZA.SysMessagingItems), which can't be had: the
// fields of mails and appointments that the reader fills and the writer reads.
using System;

namespace TORTEZA.SysMessagingItems
{
    public class GenericMessageItem
    {
        public string From;
        public string To;
        public string Subject;
        public DateTime Date;
        public string Body;
    }

    public enum RecurrenceType
    {
        None,
        Daily,
        Weekly,
        Monthly,
        Yearly
    }

    public class AppointmentItem : GenericMessageItem
    {
        public string Location;
        public DateTime StartTime;
        public DateTime EndTime;
        /// <summary>
        /// Which of RecurrenceObject's patterns applies.
        /// </summary>
        public RecurrenceType RecurrenceType;
        public RecurrenceObject RecurrenceObject = new RecurrenceObject();
    }

    public class RecurrenceObject
    {
        public Recurrence DailyRecurrence = new Recurrence();
        public WeeklyRecurrence WeeklyRecurrence = new WeeklyRecurrence();
        public MonthlyRecurrence MonthlyRecurrence = new MonthlyRecurrence();
        public Recurrence YearlyRecurrence = new Recurrence();
        public DateTime RecurrenceEndDate;
    }

    /// <summary>
    /// Repeats every Interval periods, Occurrence times (0: until RecurrenceEndDate, or for ever
    /// when that is DateTime.MinValue).
    /// </summary>
    public class Recurrence
    {
        public int Interval;
        public int Occurrence;
    }

    public class WeeklyRecurrence : Recurrence
    {
        /// <summary>
        /// Day indexes joined by ';', 0 for Sunday to 6 for Saturday.
        /// </summary>
        public string WeekDays;
    }

    public class MonthlyRecurrence : Recurrence
    {
        public int DayOfMonth;
    }
}
