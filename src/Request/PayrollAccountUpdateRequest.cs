/*
 * Updates a payroll account by posting a PayBackAccountUpdate as a plain nested requestJson
 * object. PayBackAccountUpdate mirrors PayBackAccount and adds a required AccountNo.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/PayrollAccount/Update", ContentType = "application/json")]
    public class PayrollAccountUpdateRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public PayBackAccountUpdate RequestJson { get; set; }
    }

    public class PayBackAccountUpdate
    {
        /// <summary>
        /// Uses the same JSON name, accountNo, as PayrollAccountQueryResult.AccountNo, which a
        /// query returns.
        /// </summary>
        [JsonProperty("accountNo")]
        [Required]
        public string AccountNo { get; set; }

        [JsonProperty("bankTypeCode")]
        [Required]
        public string BankTypeCode { get; set; }

        [JsonProperty("cardCode")]
        [Required]
        public string CardCode { get; set; }

        [JsonProperty("userName")]
        [Required]
        public string UserName { get; set; }

        [JsonProperty("payrollBankCardName")]
        [Required]
        public string PayrollBankCardName { get; set; }

        [JsonProperty("bankLinkNumber")]
        public string BankLinkNumber { get; set; }

        [JsonProperty("personName")]
        public string PersonName { get; set; }

        [JsonProperty("personPhone")]
        public string PersonPhone { get; set; }

        /// <summary>
        /// As in PayBackAccount, Remarks is serialized as other.
        /// </summary>
        [JsonProperty("other")]
        public string Remarks { get; set; }
    }
}
