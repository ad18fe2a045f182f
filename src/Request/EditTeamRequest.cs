/*
 * Posts a BaseProjectTeam to the team edit endpoint through the signed, encrypted
 * BaseRequest<TData> envelope.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectTeamMaster/edit", ContentType = "application/json")]
    public class EditTeamRequest : BaseRequest<BaseProjectTeam>
    {
        public EditTeamRequest(BaseProjectTeam data) : base(data) { }
    }
}
