/*
 * Posts a ProjectCorpInfo to the project corporation add endpoint, signed and encrypted by
 * BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectCorpInfo/add", ContentType = "application/json")]
    public class ProjectCorpRequest : BaseRequest<ProjectCorpInfo>
    {
        public ProjectCorpRequest(ProjectCorpInfo data) : base(data) { }
    }
}
