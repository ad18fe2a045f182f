/*
 * Holds a payroll account read back from a query. It carries the account number along with the
 * bank type, card code, user name and payroll card name that PayBackAccount sends, and all five
 * are marked Required.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class PayrollAccountQueryResult
    {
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
    }
}
