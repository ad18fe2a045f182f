/*
 * Posts a ProjectWorker to the worker edit endpoint, with the payload encrypted into requestJson
 * by BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorker/edit", ContentType = "application/json")]
    public class EditProjectWorkerRequest : BaseRequest<ProjectWorker>
    {
        public EditProjectWorkerRequest(ProjectWorker data) : base(data) { }
    }
}
