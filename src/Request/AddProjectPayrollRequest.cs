/*
 * Posts a ProjectPayroll to the project payroll add endpoint, with the payload encrypted into
 * requestJson by BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectPayroll/addProjectPayroll", ContentType = "application/json")]
    public class AddProjectPayrollRequest : BaseRequest<ProjectPayroll>
    {
        public AddProjectPayrollRequest(ProjectPayroll data) : base(data) { }
    }
}
