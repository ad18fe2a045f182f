using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 项目基本信息
    /// </summary>
    public class ProjectCorpInfo
    {
        /// <summary>
        /// 统一社会信用代码,长度1-32
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        /// <summary>
        /// 企业名称，长度1-50
        /// </summary>
        [JsonProperty("corpName")]
        public string CorpName { get; set; }

        /// <summary>
        /// 企业类型：01 建设单位 02 施工总承包单位 03 勘察单位 04 设计单位 05 监理单位
        /// </summary>
        [JsonProperty("corpType")]
        public string CorpType { get; set; }

        /// <summary>
        /// 城市代码
        /// </summary>
        [JsonProperty("areaCode")]
        public string AreaCode { get; set; }

        /// <summary>
        /// 注册日期，如：yyyy-MM-dd
        /// </summary>
        [JsonProperty("registerDate")]
        public string RegisterDate { get; set; }

        /// <summary>
        /// 法人身份证号
        /// </summary>
        [JsonProperty("pmIdCardNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PMIdCardNumber { get; set; }

        /// <summary>
        /// 法人姓名
        /// </summary>
        [JsonProperty("pmName", NullValueHandling = NullValueHandling.Ignore)]
        public string PMName { get; set; }

        /// <summary>
        /// 法人联系方式
        /// </summary>
        [JsonProperty("pmPhone", NullValueHandling = NullValueHandling.Ignore)]
        public string PMPhone { get; set; }
    }
}
