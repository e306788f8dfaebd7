// Stand-in: the common part of the Gmail, Calendar and Directory client stand-ins in this folder.
// Each is built on the served Google.Apis core, so every request really goes over HTTP through the
// service's HttpClient, with the credential given in the initializer.
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;

namespace GoogleApisStandIn
{
    public abstract class StandInService : BaseClientService
    {
        private readonly string m_strName;
        private readonly string m_strBaseUri;

        /// <summary>
        /// The initializer's BaseUri, when set, replaces the service's own root.
        /// </summary>
        protected StandInService(Initializer initializer, string p_strName, string p_strBaseUri) : base(initializer)
        {
            m_strName = p_strName;
            m_strBaseUri = BaseUriOverride ?? p_strBaseUri;
        }

        public override IList<string> Features { get { return new string[0]; } }
        public override string Name { get { return m_strName; } }
        public override string BaseUri { get { return m_strBaseUri; } }
        public override string BasePath { get { return ""; } }
    }

    /// <summary>
    /// A request with one path parameter, whose value the subclass holds in a property marked with
    /// RequestParameter.
    /// </summary>
    public abstract class StandInRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        private readonly string m_strMethodName;
        private readonly string m_strHttpMethod;
        private readonly string m_strRestPath;
        private readonly object m_objBody;

        protected StandInRequest(IClientService service, string p_strMethodName, string p_strHttpMethod, string p_strRestPath, object p_objBody, string p_strPathParameter)
            : base(service)
        {
            m_strMethodName = p_strMethodName;
            m_strHttpMethod = p_strHttpMethod;
            m_strRestPath = p_strRestPath;
            m_objBody = p_objBody;
            InitParameters();
            RequestParameters.Add(p_strPathParameter, new Parameter { Name = p_strPathParameter, IsRequired = true, ParameterType = "path" });
        }

        public override string MethodName { get { return m_strMethodName; } }
        public override string HttpMethod { get { return m_strHttpMethod; } }
        public override string RestPath { get { return m_strRestPath; } }

        protected override object GetBody()
        {
            return m_objBody;
        }
    }
}
