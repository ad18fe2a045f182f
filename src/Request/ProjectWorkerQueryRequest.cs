/*
 * Pages through project workers by posting a ProjectWorkerQuery as a plain nested requestJson
 * object. PageIndex and PageSize are required; TeamNo and IdentityCode narrow the search.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectWorker/Query", ContentType = "application/json")]
    public class ProjectWorkerQueryRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public ProjectWorkerQuery RequestJson { get; set; }
    }

    public class ProjectWorkerQuery
    {
        [JsonProperty("pageIndex")]
        [Required]
        public int PageIndex { get; set; }

        [JsonProperty("pageSize")]
        [Required]
        public int PageSize { get; set; }

        /// <summary>
        /// No null handling is set, so an unset TeamNo is sent as null.
        /// </summary>
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }

        [JsonProperty("identityCode")]
        public string IdentityCode { get; set; }
    }
}
