/*
 * Marks a worker as leaving a project. ExitProjectWorker names the worker by corporate code, team
 * number and ID card number, and BaseRequest<TData> encrypts it into requestJson.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorker/exit", ContentType = "application/json")]
    public class ExitProjectWorkerRequest : BaseRequest<ExitProjectWorker>
    {
        public ExitProjectWorkerRequest(ExitProjectWorker data) : base(data) { }
    }

    public class ExitProjectWorker
    {
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }

        [JsonProperty("idCardNumber")]
        public string IdCardNumber { get; set; }

        /// <summary>
        /// Sent as a plain string, so the caller must format the time.
        /// </summary>
        [JsonProperty("exitTime")]
        public string ExitTime { get; set; }

        [JsonProperty("exitAttachments")]
        public string ExitAttachments { get; set; }
    }
}
