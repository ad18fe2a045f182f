/*
 * Updates a team by posting a TeamUpdate as a plain nested requestJson object. TeamNo picks the
 * team and TeamInfo carries the new details; both are marked Required.
 */
using VelraTro.Security.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Team/Update", ContentType = "application/json")]
    public class TeamUpdateRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public TeamUpdate RequestJson { get; set; }
    }

    public class TeamUpdate
    {
        [JsonProperty("teamNo")]
        [Required]
        public string TeamNo { get; set; }

        [JsonProperty("teamInfo")]
        [Required]
        public TeamInfoModel TeamInfo { get; set; }
    }
}
