/*
 * Plain holder for an OAuth access token reply, with every field kept as text.
 */
namespace SysGappWriter
{
    class AccessTokenResponse
    {       
       
            public string access_token { get; set; }
            public string token_type { get; set; }
            public string expires_in { get; set; }
    }
}
