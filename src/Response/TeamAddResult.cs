/*
 * Carries the teamNo field from a team add response.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class TeamAddResult
    {
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }
    }
}
