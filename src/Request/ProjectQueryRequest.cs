/*
 * Queries project status, sending only the signed BaseRequest fields.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Project/Query", ContentType = "application/json")]
    public class ProjectQueryRequest : BaseRequest
    {

    }
}
