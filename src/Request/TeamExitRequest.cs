/*
 * Records a team leaving the project by posting a TeamExit as a plain nested requestJson object.
 * TeamNo is required, and ExitTime is a string the caller formats.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Team/Exit", ContentType = "application/json")]
    public class TeamExitRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public TeamExit RequestJson { get; set; }
    }

    public class TeamExit
    {
        [JsonProperty("teamNo")]
        [Required]
        public string TeamNo { get; set; }

        [JsonProperty("exitTime")]
        public string ExitTime { get; set; }
    }
}
