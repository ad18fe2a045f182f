/*
 * Posts a ProjectWorkerContract to the worker contract add endpoint; BaseRequest<TData> signs the
 * request and encrypts the contract into requestJson.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorkerContract/add", ContentType = "application/json")]
    public class AddProjectWorkerContractRequest : BaseRequest<ProjectWorkerContract>
    {
        public AddProjectWorkerContractRequest(ProjectWorkerContract data) : base(data) { }
    }
}
