/*
 * One worker's line in a payroll's detailList, serialized with Json.NET. Days, WorkHours and
 * BackPayMonth are left out of the JSON when null; their default is null, so a Days of 0 is still
 * written. The amounts and IsBackPay have no ignore setting, so they are always sent, zero
 * included. Amounts are decimals, so cents stay exact.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 项目工资单细节
    /// </summary>
    public class ProjectPayrollItem
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("idCardNumber")]
        public string IdCardNumber { get; set; }

        /// <summary>
        /// 结算天数
        /// </summary>
        [JsonProperty("days", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int? Days { get; set; }

        /// <summary>
        /// 结算工时
        /// </summary>
        [JsonProperty("workHours", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public decimal? WorkHours { get; set; }

        /// <summary>
        /// 工资支付卡号
        /// </summary>
        [JsonProperty("payRollBankCardNumber")]
        public string PayRollBankCardNumber { get; set; }

        /// <summary>
        /// 工资支付银行代码
        /// </summary>
        [JsonProperty("payRollBankCode")]
        public string PayRollBankCode { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [JsonProperty("payRollBankName")]
        public string PayRollBankName { get; set; }

        /// <summary>
        /// Written on every item, so an unset total goes out as 0 instead of being omitted; this is
        /// the total the balanceDate note expects to be filled in at month end.
        /// </summary>
        [JsonProperty("totalPayAmount")]
        public decimal TotalPayAmount { get; set; }

        /// <summary>
        /// 实发工资，即支付给工人的金额
        /// </summary>
        [JsonProperty("actualAmount")]
        public decimal ActualAmount { get; set; }

        /// <summary>
        /// 是否为补发工资
        /// </summary>
        [JsonProperty("isBackPay")]
        public int IsBackPay { get; set; }

        /// <summary>
        /// 补发工资对应月份
        /// </summary>
        [JsonProperty("backPayMonth", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string BackPayMonth { get; set; }

        /// <summary>
        /// 结算日期 例如：2019-10-25 如果工资分多次发放，此处填写出资日期，实发工资金额置0，到月底再写入工资总额
        /// </summary>
        [JsonProperty("balanceDate")]
        public string BalanceDate { get; set; }
    }
}
