/*
 * Bank account details serialized with Json.NET. bankNo, personName and personPhone are left out
 * of the JSON when null, while the other four fields are always written, as null if unset.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 银行卡信息
    /// </summary>
    public class BankInfo
    {
        /// <summary>
        /// Omitted only when null; an empty string is still written, because null is the only
        /// default value for a string.
        /// </summary>
        [JsonProperty("bankNo", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BankNo { get; set; }

        /// <summary>
        /// 银行代码
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName { get; set; }

        /// <summary>
        /// 账户账号
        /// </summary>
        [JsonProperty("bankNumber")]
        public string BankNumber { get; set; }

        /// <summary>
        /// 大额联行号
        /// </summary>
        [JsonProperty("bankLinkNumber")]
        public string BankLinkNumber { get; set; }

        /// <summary>
        /// 个人姓名
        /// </summary>
        [JsonProperty("personName", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PersonName { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        [JsonProperty("personPhone", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PersonPhone { get; set; }
    }
}
