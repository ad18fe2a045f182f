/*
 * Queries project subcontractors, sending only the signed BaseRequest fields.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectSubContractor/Query", ContentType = "application/json")]
    public class SubContractorQueryRequest : BaseRequest
    {

    }
}
