/*
 * Lists worker contracts page by page, filtered by corporate code and ID card number. The
 * parameterless constructor starts from an empty filter.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorkerContract/list", ContentType = "application/json")]
    public class QueryProjectWorkerContractRequest : BaseRequest<QueryProjectWorkerContract>
    {
        public QueryProjectWorkerContractRequest() : this(new QueryProjectWorkerContract()) { }

        public QueryProjectWorkerContractRequest(QueryProjectWorkerContract data) : base(data) { }
    }

    public class QueryProjectWorkerContract : Page
    {
        /// <summary>
        /// A null filter is left out of the JSON. An empty string is not the default value, so it
        /// is still sent.
        /// </summary>
        [JsonProperty("corpCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CorpCode { get; set; }

        [JsonProperty("idCardNumber", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string IdCardNumber { get; set; }
    }
}
