/*
 * Adds a team by posting a TeamAdd as a plain nested requestJson object, which pairs the team's
 * details with its head man. Both parts are marked Required for DataAnnotations validation.
 */
using VelraTro.Security.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Team/Add", ContentType = "application/json")]
    public class TeamAddRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public TeamAdd RequestJson { get; set; }
    }

    public class TeamAdd
    {
        [JsonProperty("teamInfo")]
        [Required]
        public TeamInfoModel TeamInfo { get; set; }

        [JsonProperty("headMan")]
        [Required]
        public HeadManModel HeadMan { get; set; }
    }
}
