/*
 * Reads the workerNo field from a worker add response.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class WorkAddResult
    {
        [JsonProperty("workerNo")]
        public string WorkerNo { get; set; }
    }
}
