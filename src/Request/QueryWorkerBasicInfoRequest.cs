/*
 * Looks up a worker's basic information by ID card number or worker number, sending the chosen
 * keys encrypted in requestJson.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("worker/workerBasicInfo/queryWorkerBasicInfo", ContentType = "application/json")]
    public class QueryWorkerBasicInfoRequest : BaseRequest<QueryWorkerBasicInfo>
    {
        public QueryWorkerBasicInfoRequest(QueryWorkerBasicInfo data) : base(data) { }
    }

    public class QueryWorkerBasicInfo
    {
        /// <summary>
        /// A key left null is dropped from the JSON, so only the keys that are set reach the
        /// server.
        /// </summary>
        [JsonProperty("idCardNumber", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string IdCardNumber { get; set; }

        [JsonProperty("workerNo", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string WorkerNo { get; set; }
    }
}
