/*
 * Adds a payroll bank account by posting a PayBackAccount under requestJson as a plain nested
 * object, alongside the token, code, date and sign that BaseRequest supplies. The first four
 * fields of PayBackAccount are marked Required for DataAnnotations validation; the rest are
 * optional.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/PayrollAccount/Add", ContentType = "application/json")]
    public class PayrollAccountRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public PayBackAccount RequestJson { get; set; }
    }

    public class PayBackAccount
    {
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
        /// Remarks is sent under the JSON name other.
        /// </summary>
        [JsonProperty("other")]
        public string Remarks { get; set; }
    }
}
