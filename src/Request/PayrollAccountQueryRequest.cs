/*
 * Queries payroll accounts by posting a PayBackAccount. Unlike BaseRequest<TData>, requestJson
 * here is serialized as a plain nested object and is not encrypted.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/PayrollAccount/Query", ContentType = "application/json")]
    public class PayrollAccountQueryRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public PayBackAccount RequestJson { get; set; }
    }
}
