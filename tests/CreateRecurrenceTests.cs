/*
 * Checks the exact RRULE text that CreateRecurrence builds for daily, weekly, monthly and yearly
 * appointments. Each test builds an appointment through the Appointment helper and picks one
 * pattern with a selector lambda. A nonzero count yields COUNT, and a zero count yields UNTIL from
 * the shared end date. A zero count together with DateTime.MinValue as the end date yields
 * neither.
 */
using System;
using SysGappWriter;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace Tests
{
    public class CreateRecurrenceTests
    {
        /// <summary>
        /// Written as UNTIL in compact date-time form, with no separators or zone suffix, as the
        /// expected strings show.
        /// </summary>
        private static readonly DateTime s_dtEnd = new DateTime(2026, 3, 5, 9, 7, 0);
        private readonly CreateRecurrence m_objRecurrence = new CreateRecurrence();

        /// <summary>
        /// An appointment whose pattern repeats every p_intInterval, p_intCount times or, with no
        /// count, until s_dtEnd; the other patterns are left unset.
        /// </summary>
        private static AppointmentItem Appointment(Func<RecurrenceObject, Recurrence> p_objPattern, int p_intInterval, int p_intCount)
        {
            AppointmentItem objItem = new AppointmentItem();
            // Set on the shared recurrence object, so whichever pattern is chosen sees this end
            // date when its count is 0.
            objItem.RecurrenceObject.RecurrenceEndDate = s_dtEnd;
            // Day codes are indexes starting at 0 for Sunday, so this list maps to SU through SA
            // in the BYDAY part.
            objItem.RecurrenceObject.WeeklyRecurrence.WeekDays = "0;1;2;3;4;5;6";
            objItem.RecurrenceObject.MonthlyRecurrence.DayOfMonth = 15;
            // The selector runs twice and must return the same pattern object both times, or the
            // interval and the count would land on different patterns.
            p_objPattern(objItem.RecurrenceObject).Interval = p_intInterval;
            p_objPattern(objItem.RecurrenceObject).Occurrence = p_intCount;
            return objItem;
        }

        [Fact]
        public void WithNeitherCountNorEndDateTheRuleHasNoEnd()
        {
            Func<Func<RecurrenceObject, Recurrence>, AppointmentItem> objNoEnd = p_objPattern =>
            {
                AppointmentItem objItem = Appointment(p_objPattern, 1, 0);
                // Clearing the end date after the helper has set it is what drops both COUNT and
                // UNTIL.
                objItem.RecurrenceObject.RecurrenceEndDate = DateTime.MinValue;
                return objItem;
            };
            Assert.Equal("RRULE:FREQ=DAILY;INTERVAL=1;", m_objRecurrence.CreateDailyRecurrence(objNoEnd(r => r.DailyRecurrence)));
            // Weekly, monthly and yearly rules end with CRLF, and the weekly one has a space
            // before it, while the daily rule has no ending; any change fails these exact
            // comparisons.
            Assert.Equal("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=SU,MO,TU,WE,TH,FR,SA \r\n", m_objRecurrence.CreateWeeklyRecurrence(objNoEnd(r => r.WeeklyRecurrence)));
            Assert.Equal("RRULE:FREQ=MONTHLY;INTERVAL=1;BYMONTHDAY=15\r\n", m_objRecurrence.CreateMonthlyRecurrence(objNoEnd(r => r.MonthlyRecurrence)));
            Assert.Equal("RRULE:FREQ=YEARLY;INTERVAL=1;\r\n", m_objRecurrence.CreateYearlyRecurrence(objNoEnd(r => r.YearlyRecurrence)));
        }

        [Fact]
        public void DailyWritesCountOrEndDate()
        {
            Assert.Equal("RRULE:FREQ=DAILY;INTERVAL=2;COUNT=5;", m_objRecurrence.CreateDailyRecurrence(Appointment(r => r.DailyRecurrence, 2, 5)));
            Assert.Equal("RRULE:FREQ=DAILY;INTERVAL=2;UNTIL=20260305T090700;", m_objRecurrence.CreateDailyRecurrence(Appointment(r => r.DailyRecurrence, 2, 0)));
        }

        [Fact]
        public void WeeklyWritesEveryDayCodeWithCountOrEndDate()
        {
            Assert.Equal("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=SU,MO,TU,WE,TH,FR,SA;COUNT=4 \r\n", m_objRecurrence.CreateWeeklyRecurrence(Appointment(r => r.WeeklyRecurrence, 1, 4)));
            Assert.Equal("RRULE:FREQ=WEEKLY;INTERVAL=2;BYDAY=SU,MO,TU,WE,TH,FR,SA;UNTIL=20260305T090700 \r\n", m_objRecurrence.CreateWeeklyRecurrence(Appointment(r => r.WeeklyRecurrence, 2, 0)));
        }

        [Fact]
        public void MonthlyWritesCountOrEndDate()
        {
            // Unlike the weekly rule, COUNT or UNTIL comes before the BYMONTHDAY part here.
            Assert.Equal("RRULE:FREQ=MONTHLY;INTERVAL=1;COUNT=3;BYMONTHDAY=15\r\n", m_objRecurrence.CreateMonthlyRecurrence(Appointment(r => r.MonthlyRecurrence, 1, 3)));
            Assert.Equal("RRULE:FREQ=MONTHLY;INTERVAL=1;UNTIL=20260305T090700;BYMONTHDAY=15\r\n", m_objRecurrence.CreateMonthlyRecurrence(Appointment(r => r.MonthlyRecurrence, 1, 0)));
        }

        [Fact]
        public void YearlyWritesCountOrEndDate()
        {
            Assert.Equal("RRULE:FREQ=YEARLY;INTERVAL=1;COUNT=2;\r\n", m_objRecurrence.CreateYearlyRecurrence(Appointment(r => r.YearlyRecurrence, 1, 2)));
            Assert.Equal("RRULE:FREQ=YEARLY;INTERVAL=1;UNTIL=20260305T090700;\r\n", m_objRecurrence.CreateYearlyRecurrence(Appointment(r => r.YearlyRecurrence, 1, 0)));
        }
    }
}
