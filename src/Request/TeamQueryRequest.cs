/*
 * Queries teams by posting a TeamQuery, with an optional team number, as a plain nested
 * requestJson object.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Team/Query", ContentType = "application/json")]
    public class TeamQueryRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public TeamQuery RequestJson { get; set; }
    }

    public class TeamQuery
    {
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }
    }
}
