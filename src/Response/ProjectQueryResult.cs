/*
 * Carries a project's status and application status, both as strings.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class ProjectQueryResult
    {
        [JsonProperty("prjStatus")]
        public string PrjStatus { get; set; }

        [JsonProperty("prjApplyStatus")]
        public string PrjApplyStatus { get; set; }
    }
}
