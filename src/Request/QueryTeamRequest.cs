/*
 * Lists teams page by page, filtered by team number and team type. Constructing it without
 * arguments starts from an empty QueryTeam.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectTeamMaster/list", ContentType = "application/json")]
    public class QueryTeamRequest : BaseRequest<QueryTeam>
    {
        public QueryTeamRequest() : this(new QueryTeam()) { }

        public QueryTeamRequest(QueryTeam data) : base(data) { }
    }

    public class QueryTeam : Page
    {
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }

        /// <summary>
        /// A TeamType of 0 equals the declared default and is left out of the JSON. TeamNo has no
        /// such rule and goes out as null.
        /// </summary>
        [JsonProperty("teamType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(0)]
        public int TeamType { get; set; }
    }
}
