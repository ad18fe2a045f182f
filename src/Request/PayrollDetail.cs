using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 工资明细
    /// </summary>
    public class PayrollDetail
    {
        /// <summary>
        /// 总包商统一社会信用代码
        /// </summary>
        [JsonProperty("corpCode"), Required]
        public string CorpCode { get; set; }

        /// <summary>
        /// 班组编号
        /// </summary>
        [JsonProperty("teamNo"), Required]
        public string TeamNo { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 发放类型<br />
        /// 0当月工资<br />
        /// 1补发工资
        /// </summary>
        [JsonProperty("isBackPay"), Required]
        public int IsBackPay { get; set; }

        /// <summary>
        /// 工资所属月份<br />
        /// 当isBackPay=1时发放（yyyyMM）
        /// </summary>
        [JsonProperty("backPayMonth")]
        public string BackPayMonth { get; set; }

        /// <summary>
        /// 需发放年
        /// </summary>
        [JsonProperty("payYear"), Required]
        public int PayYear { get; set; }

        /// <summary>
        ///  需发放月
        /// </summary>
        [JsonProperty("payMonth"), Required]
        public int PayMonth { get; set; }

        /// <summary>
        /// 工作天数
        /// </summary>
        [JsonProperty("workDays")]
        public int WorkDays { get; set; }

        /// <summary>
        /// 工作小时数
        /// </summary>
        [JsonProperty("workHours")]
        public decimal WorkHours { get; set; }

        /// <summary>
        /// 当月应发金额
        /// </summary>
        [JsonProperty("needPay"), Required]
        public decimal NeedPay { get; set; }

        /// <summary>
        /// 当月实发金额
        /// </summary>
        [JsonProperty("realPay"), Required]
        public decimal RealPay { get; set; }

        /// <summary>
        ///  当月银行发放金额
        /// </summary>
        [JsonProperty("bankPay"), Required]
        public decimal BankPay { get; set; }
    }
}
