// Stand-in for the Google.Apis.Calendar.v3 package, which no registry here serves: only the members
// that this project calls (events insert), built on the served Google.Apis core.
using System;
using System.Collections.Generic;
using Google.Apis.Services;
using Google.Apis.Util;
using GoogleApisStandIn;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3
{
    public class CalendarService : StandInService
    {
        public CalendarService(Initializer initializer) : base(initializer, "calendar", "https://www.googleapis.com/calendar/v3/")
        {
            Events = new EventsResource(this);
        }

        public virtual EventsResource Events { get; private set; }

        public class Scope
        {
            public static string Calendar = "https://www.googleapis.com/auth/calendar";
        }
    }

    public class EventsResource
    {
        private readonly IClientService m_service;

        public EventsResource(IClientService service)
        {
            m_service = service;
        }

        public virtual InsertRequest Insert(Data.Event body, string calendarId)
        {
            return new InsertRequest(m_service, body, calendarId);
        }

        public class InsertRequest : StandInRequest<Data.Event>
        {
            public InsertRequest(IClientService service, Data.Event body, string calendarId)
                : base(service, "insert", "POST", "calendars/{calendarId}/events", body, "calendarId")
            {
                CalendarId = calendarId;
            }

            [RequestParameter("calendarId", RequestParameterType.Path)]
            public virtual string CalendarId { get; private set; }
        }
    }
}

namespace Google.Apis.Calendar.v3.Data
{
    public class Event
    {
        [JsonProperty("id")]
        public virtual string Id { get; set; }

        [JsonProperty("summary")]
        public virtual string Summary { get; set; }

        [JsonProperty("location")]
        public virtual string Location { get; set; }

        [JsonProperty("description")]
        public virtual string Description { get; set; }

        [JsonProperty("start")]
        public virtual EventDateTime Start { get; set; }

        [JsonProperty("end")]
        public virtual EventDateTime End { get; set; }

        /// <summary>
        /// RRULE, EXRULE, RDATE and EXDATE lines, as in RFC 5545.
        /// </summary>
        [JsonProperty("recurrence")]
        public virtual IList<string> Recurrence { get; set; }
    }

    /// <summary>
    /// The real EventDateTime also has Date and TimeZone; this stub serializes only dateTime, so an
    /// event sent through it can carry neither an all-day date nor a named time zone.
    /// </summary>
    public class EventDateTime
    {
        [JsonProperty("dateTime")]
        public virtual DateTime? DateTime { get; set; }
    }
}
