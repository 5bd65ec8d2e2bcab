// Stand-in for Google.Apis.Calendar.v3 (Google Calendar v3 client): the service and the requests
// EvvoZa makes. Requests go to the initializer's BaseUri (a local server in this project's runs).
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;

namespace Google.Apis.Calendar.v3
{
    public class CalendarService : BaseClientService
    {
        public CalendarService(Initializer initializer) : base(initializer)
        {
            Events = new EventsResource(this);
            CalendarList = new CalendarListResource(this);
            BaseUri = GetEffectiveUri(BaseUriOverride, "https://www.googleapis.com/calendar/v3/");
        }

        public override IList<string> Features => new string[0];
        public override string Name => "calendar";
        public override string BaseUri { get; }
        public override string BasePath => "calendar/v3/";
        public override string BatchUri => BaseUri + "batch";
        public override string BatchPath => "batch/calendar/v3";

        public virtual EventsResource Events { get; }
        public virtual CalendarListResource CalendarList { get; }

        public class Scope
        {
            public static string Calendar = "https://www.googleapis.com/auth/calendar";
        }
    }

    public abstract class CalendarBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        protected CalendarBaseServiceRequest(IClientService service) : base(service) { }

        protected void AddParameter(string name, string type)
        {
            RequestParameters.Add(name, new Parameter { Name = name, IsRequired = type == "path", ParameterType = type });
        }
    }

    public class CalendarListResource
    {
        private readonly IClientService service;
        public CalendarListResource(IClientService service) { this.service = service; }

        /// <summary>
        /// Only List exists here, with no parameters, whereas the real CalendarListResource also
        /// has Get, Insert, Patch, Update and Delete.
        /// </summary>
        public virtual ListRequest List() => new ListRequest(service);

        public class ListRequest : CalendarBaseServiceRequest<Data.CalendarList>
        {
            public ListRequest(IClientService service) : base(service) { InitParameters(); }
            public override string MethodName => "list";
            public override string HttpMethod => "GET";
            public override string RestPath => "users/me/calendarList";
        }
    }

    public class EventsResource
    {
        private readonly IClientService service;
        public EventsResource(IClientService service) { this.service = service; }

        /// <summary>
        /// There is no Patch, Move, Import or Watch request, unlike the real EventsResource, so
        /// changes go through Update's full PUT.
        /// </summary>
        public virtual ListRequest List(string calendarId) => new ListRequest(service, calendarId);
        public virtual GetRequest Get(string calendarId, string eventId) => new GetRequest(service, calendarId, eventId);
        public virtual InsertRequest Insert(Data.Event body, string calendarId) => new InsertRequest(service, body, calendarId);
        public virtual UpdateRequest Update(Data.Event body, string calendarId, string eventId) => new UpdateRequest(service, body, calendarId, eventId);
        public virtual DeleteRequest Delete(string calendarId, string eventId) => new DeleteRequest(service, calendarId, eventId);
        public virtual InstancesRequest Instances(string calendarId, string eventId) => new InstancesRequest(service, calendarId, eventId);
        public virtual QuickAddRequest QuickAdd(string calendarId, string text) => new QuickAddRequest(service, calendarId, text);

        public class ListRequest : CalendarBaseServiceRequest<Data.Events>
        {
            public ListRequest(IClientService service, string calendarId) : base(service)
            {
                CalendarId = calendarId;
                InitParameters();
            }

            /// <summary>
            /// Only these query parameters exist, while the real list request also has PageToken,
            /// Q, TimeZone and more, so results cannot be paged or searched.
            /// </summary>
            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("timeMin", RequestParameterType.Query)] public virtual System.DateTime? TimeMin { get; set; }
            [RequestParameter("timeMax", RequestParameterType.Query)] public virtual System.DateTime? TimeMax { get; set; }
            [RequestParameter("showDeleted", RequestParameterType.Query)] public virtual bool? ShowDeleted { get; set; }
            [RequestParameter("singleEvents", RequestParameterType.Query)] public virtual bool? SingleEvents { get; set; }
            [RequestParameter("maxResults", RequestParameterType.Query)] public virtual int? MaxResults { get; set; }
            [RequestParameter("orderBy", RequestParameterType.Query)] public virtual OrderByEnum? OrderBy { get; set; }

            /// <summary>
            /// Only StartTime is defined, while the real enum also has Updated.
            /// </summary>
            public enum OrderByEnum
            {
                [StringValue("startTime")] StartTime = 0
            }

            public override string MethodName => "list";
            public override string HttpMethod => "GET";
            public override string RestPath => "calendars/{calendarId}/events";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("timeMin", "query");
                AddParameter("timeMax", "query");
                AddParameter("showDeleted", "query");
                AddParameter("singleEvents", "query");
                AddParameter("maxResults", "query");
                AddParameter("orderBy", "query");
            }
        }

        public class GetRequest : CalendarBaseServiceRequest<Data.Event>
        {
            public GetRequest(IClientService service, string calendarId, string eventId) : base(service)
            {
                CalendarId = calendarId;
                EventId = eventId;
                InitParameters();
            }

            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
            public override string MethodName => "get";
            public override string HttpMethod => "GET";
            public override string RestPath => "calendars/{calendarId}/events/{eventId}";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("eventId", "path");
            }
        }

        public class InsertRequest : CalendarBaseServiceRequest<Data.Event>
        {
            private readonly Data.Event body;

            public InsertRequest(IClientService service, Data.Event body, string calendarId) : base(service)
            {
                CalendarId = calendarId;
                this.body = body;
                InitParameters();
            }

            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            /// <summary>
            /// SendNotifications is the only query option, whereas the real insert request also
            /// offers SendUpdates, MaxAttendees and others.
            /// </summary>
            [RequestParameter("sendNotifications", RequestParameterType.Query)] public virtual bool? SendNotifications { get; set; }
            protected override object GetBody() => body;
            public override string MethodName => "insert";
            public override string HttpMethod => "POST";
            public override string RestPath => "calendars/{calendarId}/events";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("sendNotifications", "query");
            }
        }

        public class UpdateRequest : CalendarBaseServiceRequest<Data.Event>
        {
            private readonly Data.Event body;

            public UpdateRequest(IClientService service, Data.Event body, string calendarId, string eventId) : base(service)
            {
                CalendarId = calendarId;
                EventId = eventId;
                this.body = body;
                InitParameters();
            }

            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
            protected override object GetBody() => body;
            public override string MethodName => "update";
            public override string HttpMethod => "PUT";
            public override string RestPath => "calendars/{calendarId}/events/{eventId}";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("eventId", "path");
            }
        }

        public class DeleteRequest : CalendarBaseServiceRequest<string>
        {
            public DeleteRequest(IClientService service, string calendarId, string eventId) : base(service)
            {
                CalendarId = calendarId;
                EventId = eventId;
                InitParameters();
            }

            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
            public override string MethodName => "delete";
            public override string HttpMethod => "DELETE";
            public override string RestPath => "calendars/{calendarId}/events/{eventId}";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("eventId", "path");
            }
        }

        public class InstancesRequest : CalendarBaseServiceRequest<Data.Events>
        {
            public InstancesRequest(IClientService service, string calendarId, string eventId) : base(service)
            {
                CalendarId = calendarId;
                EventId = eventId;
                InitParameters();
            }

            /// <summary>
            /// There is no TimeMin, TimeMax, MaxResults or other query option, which the real
            /// instances request takes, so the range of instances cannot be narrowed.
            /// </summary>
            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("eventId", RequestParameterType.Path)] public virtual string EventId { get; private set; }
            public override string MethodName => "instances";
            public override string HttpMethod => "GET";
            public override string RestPath => "calendars/{calendarId}/events/{eventId}/instances";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("eventId", "path");
            }
        }

        public class QuickAddRequest : CalendarBaseServiceRequest<Data.Event>
        {
            public QuickAddRequest(IClientService service, string calendarId, string text) : base(service)
            {
                CalendarId = calendarId;
                Text = text;
                InitParameters();
            }

            [RequestParameter("calendarId", RequestParameterType.Path)] public virtual string CalendarId { get; private set; }
            [RequestParameter("text", RequestParameterType.Query)] public virtual string Text { get; private set; }
            public override string MethodName => "quickAdd";
            public override string HttpMethod => "POST";
            public override string RestPath => "calendars/{calendarId}/events/quickAdd";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddParameter("calendarId", "path");
                AddParameter("text", "query");
            }
        }
    }
}
