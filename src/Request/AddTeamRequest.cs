/*
 * Posts a BaseProjectTeam to the team add endpoint, encrypted and signed through
 * BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectTeamMaster/add", ContentType = "application/json")]
    public class AddTeamRequest : BaseRequest<BaseProjectTeam>
    {
        public AddTeamRequest(BaseProjectTeam data) : base(data) { }
    }
}
