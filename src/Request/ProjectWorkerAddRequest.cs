/*
 * Adds a worker by posting a ProjectWorkerAdd as a plain nested requestJson object.
 * ProjectWorkerAdd extends ProjectWorkerModel with a required entry date, Indate, sent as a
 * string.
 */
using VelraTro.Security.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectWorker/Add", ContentType = "application/json")]
    public class ProjectWorkerAddRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public ProjectWorkerAdd RequestJson { get; set; }
    }

    public class ProjectWorkerAdd : ProjectWorkerModel
    {
        [JsonProperty("indate")]
        [Required]
        public string Indate { get; set; }
    }
}
