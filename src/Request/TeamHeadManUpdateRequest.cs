/*
 * Changes a team's head man by posting a TeamHeadManUpdate as a plain nested requestJson object.
 * It names the team by TeamNo and the person by IdentityCode, and both are Required.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Team/HeadManUpdate", ContentType = "application/json")]
    public class TeamHeadManUpdateRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public TeamHeadManUpdate RequestJson { get; set; }
    }

    public class TeamHeadManUpdate
    {
        [JsonProperty("teamNo")]
        [Required]
        public string TeamNo { get; set; }

        [JsonProperty("identityCode")]
        [Required]
        public string IdentityCode { get; set; }
    }
}
