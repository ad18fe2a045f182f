using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 总包商信息添加（1.0开放）请求模型
    /// </summary>
    public class InviteCompany
    {
        /// <summary>
        /// 总包商名称<br />
        /// 必填。
        /// </summary>
        [JsonProperty("corpName"), JsonRequired]
        public string CorpName { get; set; }

        /// <summary>
        /// 注册地编号<br />
		/// 必填，见数据字典表字典代号为“SZDM”。
        /// </summary>
        [JsonProperty("regAreaCode"), JsonRequired]
        public string RegAreaCode { get; set; }

        /// <summary>
        /// 联系地址<br />
        /// 必填。
        /// </summary>
        [JsonProperty("contactAddress"), JsonRequired]
        public string ContactAddress { get; set; }

        /// <summary>
        /// 注册资本，
        /// 必填。
        /// </summary>
        [JsonProperty("regCapital"), JsonRequired]
        public decimal RegCapital { get; set; }

        /// <summary>
        /// 实缴注册资本<br />
		/// 必填。
        /// </summary>
        [JsonProperty("factRegCapital"), JsonRequired]
        public decimal FactRegCapital { get; set; }

        /// <summary>
        /// 资本币种<br />
        /// 必填<br />
		/// F本位币 <br />
		/// W外国货币
        /// </summary>
        [JsonProperty("capitalCurrencyType"), JsonRequired]
        public string CapitalCurrencyType { get; set; }

        /// <summary>
        /// 注册日期 yyyy-MM-dd<br />
        /// 必填
        /// </summary>
        [JsonProperty("regDate"), JsonRequired]
        public string RegDate { get; set; }

        /// <summary>
        /// 联系人手机<br />
        /// 必填
        /// </summary>
        [JsonProperty("officePhone"), JsonRequired]
        public string OfficePhone { get; set; }

        /// <summary>
        /// 注册地址
        /// </summary>
        [JsonProperty("regAddress")]
        public string RegAddress { get; set; }
    }
}
