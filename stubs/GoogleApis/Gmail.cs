// Stand-in for the Google.Apis.Gmail.v1 package, which no registry here serves: only the members that
// this project calls (labels list and create, messages import), built on the served Google.Apis core.
using System.Collections.Generic;
using Google.Apis.Services;
using Google.Apis.Util;
using GoogleApisStandIn;
using Newtonsoft.Json;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : StandInService
    {
        public GmailService(Initializer initializer) : base(initializer, "gmail", "https://gmail.googleapis.com/")
        {
            Users = new UsersResource(this);
        }

        public virtual UsersResource Users { get; private set; }

        public class Scope
        {
            public static string MailGoogleCom = "https://mail.google.com/";
        }

        /// <summary>
        /// Nested here, so that it doesn't clash with the Directory stand-in's UsersResource in a file
        /// that uses both namespaces.
        /// </summary>
        public class UsersResource
        {
            public UsersResource(IClientService service)
            {
                Labels = new LabelsResource(service);
                Messages = new MessagesResource(service);
            }

            public virtual LabelsResource Labels { get; private set; }
            public virtual MessagesResource Messages { get; private set; }

            public class LabelsResource
            {
                private readonly IClientService m_service;

                public LabelsResource(IClientService service)
                {
                    m_service = service;
                }

                public virtual ListRequest List(string userId)
                {
                    return new ListRequest(m_service, userId);
                }

                public virtual CreateRequest Create(Data.Label body, string userId)
                {
                    return new CreateRequest(m_service, body, userId);
                }

                public class ListRequest : GmailBaseServiceRequest<Data.ListLabelsResponse>
                {
                    public ListRequest(IClientService service, string userId) : base(service, "list", "GET", "labels", null, userId) { }
                }

                public class CreateRequest : GmailBaseServiceRequest<Data.Label>
                {
                    public CreateRequest(IClientService service, Data.Label body, string userId) : base(service, "create", "POST", "labels", body, userId) { }
                }
            }

            public class MessagesResource
            {
                private readonly IClientService m_service;

                public MessagesResource(IClientService service)
                {
                    m_service = service;
                }

                public virtual ImportRequest Import(Data.Message body, string userId)
                {
                    return new ImportRequest(m_service, body, userId);
                }

                /// <summary>
                /// The real ImportRequest also has optional query parameters such as
                /// InternalDateSource and NeverMarkSpam; this stub has none, so no such parameter
                /// is ever sent.
                /// </summary>
                public class ImportRequest : GmailBaseServiceRequest<Data.Message>
                {
                    public ImportRequest(IClientService service, Data.Message body, string userId) : base(service, "import", "POST", "messages/import", body, userId) { }
                }
            }
        }
    }

    /// <summary>
    /// The real GmailBaseServiceRequest holds only the common query parameters. This one also holds
    /// the userId path parameter and adds the gmail/v1/users/{userId}/ prefix, which each real
    /// request carries in its own rest path.
    /// </summary>
    public abstract class GmailBaseServiceRequest<TResponse> : StandInRequest<TResponse>
    {
        protected GmailBaseServiceRequest(IClientService service, string p_strMethodName, string p_strHttpMethod, string p_strRestPath, object p_objBody, string userId)
            : base(service, p_strMethodName, p_strHttpMethod, "gmail/v1/users/{userId}/" + p_strRestPath, p_objBody, "userId")
        {
            UserId = userId;
        }

        [RequestParameter("userId", RequestParameterType.Path)]
        public virtual string UserId { get; private set; }
    }

}

namespace Google.Apis.Gmail.v1.Data
{
    public class Label
    {
        [JsonProperty("id")]
        public virtual string Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }
    }

    public class ListLabelsResponse
    {
        [JsonProperty("labels")]
        public virtual IList<Label> Labels { get; set; }
    }

    public class Message
    {
        [JsonProperty("id")]
        public virtual string Id { get; set; }

        /// <summary>
        /// The whole RFC 822 message, base64url encoded.
        /// </summary>
        [JsonProperty("raw")]
        public virtual string Raw { get; set; }

        [JsonProperty("labelIds")]
        public virtual IList<string> LabelIds { get; set; }
    }
}
