/*
 * Lists project workers page by page, optionally filtered by ID card number or team number. There
 * is no parameterless constructor, so callers must supply the filter.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorker/list", ContentType = "application/json")]
    public class QueryProjectWorkerRequest : BaseRequest<QueryProjectWorker>
    {
        public QueryProjectWorkerRequest(QueryProjectWorker data) : base(data) { }
    }

    public class QueryProjectWorker : Page
    {
        /// <summary>
        /// A null value drops this key from the serialized JSON entirely.
        /// </summary>
        [JsonProperty("idCardNumber", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string IdCardNumber { get; set; }

        [JsonProperty("teamNo", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TeamNo { get; set; }
    }
}
