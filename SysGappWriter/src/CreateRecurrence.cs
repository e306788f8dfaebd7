/*
 * Turns an appointment's repeat settings into iCalendar RRULE text, with one method per frequency:
 * daily, monthly, weekly and yearly. Each method reads its own sub-pattern under RecurrenceObject
 * and also the shared RecurrenceEndDate. It then picks one of three shapes: INTERVAL with COUNT
 * when Interval and Occurrence are both non-zero, otherwise INTERVAL with UNTIL when Interval is
 * non-zero and an end date is set, otherwise INTERVAL alone. The methods share no state, so they
 * can be called in any order, and the caller chooses which frequency applies.
 */
using System;
using TORTEZA.SysMessagingItems;

namespace SysGappWriter
{
    /// <summary>
    /// Builds RRULE strings from an appointment's repeat pattern; each method returns null if
    /// reading the pattern throws, since every exception is swallowed.
    /// </summary>
    public class CreateRecurrence
    {
        /// <summary>
        /// For example, Interval 2 and Occurrence 5 give "RRULE:FREQ=DAILY;INTERVAL=2;COUNT=5;".
        /// </summary>
        public string CreateDailyRecurrence(AppointmentItem p_AppointmentItem)
        {
            // Starts as null so that an exception thrown anywhere in the try leaves null to
            // return.
            string oDailyRecurrenceString = null;
            try
            {
                // COUNT wins over an end date: when both Interval and Occurrence are non-zero,
                // UNTIL is never written.
                if (p_AppointmentItem.RecurrenceObject.DailyRecurrence.Interval != 0
                                && p_AppointmentItem.RecurrenceObject.DailyRecurrence.Occurrence != 0)
                {
                    oDailyRecurrenceString = "RRULE:FREQ=DAILY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.DailyRecurrence.Interval
                            + ";COUNT=" + p_AppointmentItem.RecurrenceObject.DailyRecurrence.Occurrence + ";";
                }
                else if (p_AppointmentItem.RecurrenceObject.DailyRecurrence.Interval != 0 && p_AppointmentItem.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                {
                    // Builds a basic-format stamp yyyyMMddTHHmmss, e.g. 2024-03-05 09:07:00 gives
                    // "20240305T090700"; no zone suffix is added.
                    string recurrenceEndDate = p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Year.ToString() + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Month.ToString("00")
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Day.ToString("00") + "T"
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Hour.ToString("00") + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Minute.ToString("00")
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Second.ToString("00");
                    // An end date equal to DateTime.MinValue counts as unset, so a non-zero
                    // Interval with Occurrence zero and no end date falls through to the
                    // interval-only rule.
                    oDailyRecurrenceString = "RRULE:FREQ=DAILY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.DailyRecurrence.Interval
                                + ";UNTIL=" + recurrenceEndDate + ";";

                }
                else
                {
                    // With Interval zero this still emits INTERVAL=0, so callers get a rule even
                    // for an unset pattern.
                    oDailyRecurrenceString = "RRULE:FREQ=DAILY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.DailyRecurrence.Interval + ";";
                }
            }
            catch (Exception)
            {

            }
            return oDailyRecurrenceString;
        }

        /// <summary>
        /// For example, Interval 1, Occurrence 12 and DayOfMonth 15 give
        /// "RRULE:FREQ=MONTHLY;INTERVAL=1;COUNT=12;BYMONTHDAY=15" followed by CRLF.
        /// </summary>
        public string CreateMonthlyRecurrence(AppointmentItem p_AppointmentItem)
        {
            string oMonthlyRecurrenceString = null;
            try
            {

                // Monthly rules end in CRLF while the daily rule ends in ";", so callers see
                // different terminators per frequency.
                if (p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval != 0
                                && p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Occurrence != 0)
                {
                    // BYMONTHDAY is always the last part in all three branches and takes
                    // DayOfMonth as it stands, even when it is zero.
                    oMonthlyRecurrenceString = "RRULE:FREQ=MONTHLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval
                            + ";COUNT=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Occurrence + ";BYMONTHDAY=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.DayOfMonth + "\r\n";
                }
                else if (p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval != 0 && p_AppointmentItem.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                {
                    // This is the same hand-built stamp as the daily case; only the year has no
                    // zero padding, so every other part is always two digits.
                    string recurrenceEndDate = p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Year.ToString() + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Month.ToString("00")
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Day.ToString("00") + "T"
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Hour.ToString("00") + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Minute.ToString("00")
                        + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.Second.ToString("00");
                    oMonthlyRecurrenceString = "RRULE:FREQ=MONTHLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval
                                 + ";UNTIL=" + recurrenceEndDate + ";BYMONTHDAY=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.DayOfMonth + "\r\n";
                }
                else
                {

                    // With Interval zero and no end date this writes INTERVAL=0, and with
                    // DayOfMonth zero it writes BYMONTHDAY=0.
                    oMonthlyRecurrenceString = "RRULE:FREQ=MONTHLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.Interval
                            + ";BYMONTHDAY=" + p_AppointmentItem.RecurrenceObject.MonthlyRecurrence.DayOfMonth + "\r\n";
                }
            }
            catch (Exception)
            {

            }
            return oMonthlyRecurrenceString;
        }

        /// <summary>
        /// WeekDays is a ';'-separated list of day indexes, 0 for Sunday to 6 for Saturday.
        /// </summary>
        public string CreateWeeklyRecurrence(AppointmentItem p_AppointmentItem)
        {
            // Unlike the other methods, this one builds the BYDAY list before choosing a branch,
            // so a failure while splitting the days returns null even for a pattern that has a
            // count.
            string oWeeklyRecurrenceString = null;
            try
            {
                // A null WeekDays throws here and the method returns null.
                string[] oWeekDays = p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.WeekDays.Split(';');
                // Concatenating a null string in C# treats it as empty, so the first day code gets
                // no prefix. For example, "1;3" builds "MO,WE," and trimming then gives "MO,WE".
                string oDay = null;
                // An unknown token adds no day code but still adds a comma, so "1;x;3" becomes
                // "MO,,WE" after trimming.
                foreach (var str in oWeekDays)
                {
                    // Tokens are compared exactly, so " 2" or "02" matches no case and adds only
                    // the comma that follows.
                    switch (str)
                    {
                        case "0":
                            oDay = oDay + "SU";
                            break;
                        case "1":
                            oDay = oDay + "MO";
                            break;
                        case "2":
                            oDay = oDay + "TU";
                            break;
                        case "3":
                            oDay = oDay + "WE";
                            break;
                        case "4":
                            oDay = oDay + "TH";
                            break;
                        case "5":
                            oDay = oDay + "FR";
                            break;
                        case "6":
                            oDay = oDay + "SA";
                            break;
                    }
                    // A comma is added after every token, so an empty WeekDays string splits into
                    // one empty token, builds ",", and trims to an empty BYDAY value.
                    oDay = oDay + ",";
                }
                // Only trailing commas are removed; empty entries in the middle stay.
                oDay = oDay.TrimEnd(',');

                // The three branches differ only in their count or end part; all of them reuse the
                // same day list.
                if (p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval != 0
                                && p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Occurrence != 0)
                {
                    // In weekly rules BYDAY comes before COUNT or UNTIL, and each line ends with a
                    // space and then CRLF.
                    oWeeklyRecurrenceString = "RRULE:FREQ=WEEKLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval
                            + ";BYDAY=" + oDay + ";COUNT=" + p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Occurrence + " \r\n";
                }
                else if (p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval != 0 && p_AppointmentItem.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                {
                    // The stamp here comes from a single custom format string instead of being put
                    // together by hand. For four-digit years it has the same yyyyMMddTHHmmss shape
                    // as in the daily and monthly rules.
                    oWeeklyRecurrenceString = "RRULE:FREQ=WEEKLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval
                            + ";BYDAY=" + oDay + ";UNTIL=" + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.ToString("yyyyMMdd'T'HHmmss") + " \r\n";
                }
                else
                {
                    // If no day token matched, this still writes "BYDAY=" with an empty value or a
                    // run of commas.
                    oWeeklyRecurrenceString = "RRULE:FREQ=WEEKLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.WeeklyRecurrence.Interval
                            + ";BYDAY=" + oDay + " \r\n";

                }
            }
            catch (Exception)
            {
            }
            return oWeeklyRecurrenceString;
        }

        /// <summary>
        /// Yearly rules carry no BYMONTH or BYMONTHDAY, so the rule holds only the frequency, the
        /// interval and an optional COUNT or UNTIL, and it ends in ";" plus CRLF.
        /// </summary>
        public string CreateYearlyRecurrence(AppointmentItem p_AppointmentItem)
        {
            string oYearlyRecurrenceString = null;
            {
                try
                {
                    // When both counts are non-zero, COUNT is written and the end date ignored.
                    if (p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Interval != 0
                                    && p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Occurrence != 0)
                    {
                        // For example, Interval 1 and Occurrence 3 give
                        // "RRULE:FREQ=YEARLY;INTERVAL=1;COUNT=3;" followed by CRLF.
                        oYearlyRecurrenceString = "RRULE:FREQ=YEARLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Interval
                                + ";COUNT=" + p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Occurrence + ";\r\n";
                    }
                    else if (p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Interval != 0 && p_AppointmentItem.RecurrenceObject.RecurrenceEndDate != DateTime.MinValue)
                    {

                        // A non-zero Interval with Occurrence zero reaches this branch only when
                        // RecurrenceEndDate is not DateTime.MinValue.
                        oYearlyRecurrenceString = "RRULE:FREQ=YEARLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Interval
                                    + ";UNTIL=" + p_AppointmentItem.RecurrenceObject.RecurrenceEndDate.ToString("yyyyMMdd'T'HHmmss") + ";\r\n";

                    }
                    else
                    {
                        // Written when Interval is zero, or when there is neither a count nor an
                        // end date, so it can read INTERVAL=0.
                        oYearlyRecurrenceString = "RRULE:FREQ=YEARLY" + ";INTERVAL=" + p_AppointmentItem.RecurrenceObject.YearlyRecurrence.Interval + ";\r\n";
                    }
                }
                catch (Exception)
                {

                }
            }
            // Null here means that reading the pattern threw; a pattern that is merely unset still
            // yields a rule.
            return oYearlyRecurrenceString;
        }
    }
}
