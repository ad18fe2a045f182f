/*
 * Posts a ProjectWorker to the worker add endpoint, encrypted into requestJson and signed by
 * BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorker/add", ContentType = "application/json")]
    public class AddProjectWorkerRequest : BaseRequest<ProjectWorker>
    {
        public AddProjectWorkerRequest(ProjectWorker data) : base(data) { }
    }
}
