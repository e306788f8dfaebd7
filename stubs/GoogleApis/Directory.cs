// Stand-in for the Google.Apis.Admin.Directory.directory_v1 package, which no registry here serves:
// only the members that this project calls (users get), built on the served Google.Apis core.
using Google.Apis.Services;
using Google.Apis.Util;
using GoogleApisStandIn;
using Newtonsoft.Json;

namespace Google.Apis.Admin.Directory.directory_v1
{
    public class DirectoryService : StandInService
    {
        public DirectoryService(Initializer initializer) : base(initializer, "admin", "https://admin.googleapis.com/")
        {
            Users = new UsersResource(this);
        }

        public virtual UsersResource Users { get; private set; }

        public class Scope
        {
            public static string AdminDirectoryUser = "https://www.googleapis.com/auth/admin.directory.user";
        }
    }

    public class UsersResource
    {
        private readonly IClientService m_service;

        public UsersResource(IClientService service)
        {
            m_service = service;
        }

        public virtual GetRequest Get(string userKey)
        {
            return new GetRequest(m_service, userKey);
        }

        public class GetRequest : StandInRequest<Data.User>
        {
            public GetRequest(IClientService service, string userKey)
                : base(service, "get", "GET", "admin/directory/v1/users/{userKey}", null, "userKey")
            {
                UserKey = userKey;
            }

            [RequestParameter("userKey", RequestParameterType.Path)]
            public virtual string UserKey { get; private set; }
        }
    }
}

namespace Google.Apis.Admin.Directory.directory_v1.Data
{
    /// <summary>
    /// The real User has many more fields; this stub maps only primaryEmail, so Newtonsoft drops
    /// every other field of a response.
    /// </summary>
    public class User
    {
        [JsonProperty("primaryEmail")]
        public virtual string PrimaryEmail { get; set; }
    }
}
