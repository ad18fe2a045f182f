/*
 * Updates a worker by posting a ProjectWorkerModel as a plain nested requestJson object.
 * ProjectWorkerUpdate adds nothing to that model, so any instance of it fits the property.
 */
using VelraTro.Security.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectWorker/Update", ContentType = "application/json")]
    public class ProjectWorkerUpdateRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public ProjectWorkerModel RequestJson { get; set; }
    }

    public class ProjectWorkerUpdate : ProjectWorkerModel
    {

    }
}
