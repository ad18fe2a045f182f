/*
 * Adds a worker's payroll by posting a WorkerSalary as a plain nested requestJson object,
 * alongside the signed BaseRequest fields.
 */
using VelraTro.Security.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/Payroll/Add", ContentType = "application/json")]
    public class WorkerAddPayrollRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public WorkerSalary RequestJson { get; set; }
    }
}
