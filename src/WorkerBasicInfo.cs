/*
 * Holds one worker's identity and personal record as a flat set of properties that Newtonsoft.Json
 * turns into a JSON object, each property written under the key named in its JsonProperty
 * attribute. It has no methods or shared state, so callers just fill the properties and hand the
 * object to the serializer. Properties with no handling settings are always written, as JSON null
 * when unset. The optional ones are left out of the output when unset.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// Uses three serialization rules. Core fields such as WorkerName, IdCardNumber, Nation,
    /// Address, HeadImageUrl, GrantOrg, CultureLevelType and PoliticsType have no handling
    /// settings, so an unset value is sent as null rather than dropped. Most optional strings
    /// combine NullValueHandling.Ignore with DefaultValueHandling.Ignore; a string's default is
    /// null, so they are omitted only when null, and an empty string is still written. IsJoined and
    /// HasBadMedicalHistory are nullable ints with only NullValueHandling.Ignore, so null omits the
    /// key while 0 is still sent as "isJoined": 0, keeping an explicit "no" distinct from "not
    /// given".
    /// </summary>
    public class WorkerBasicInfo
    {
        /// <summary>
        /// 实名制系统里工人编号
        /// </summary>
        [JsonProperty("workerNo", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string WorkerNo { set; get; }

        /// <summary>
        /// 工人姓名
        /// </summary>
        [JsonProperty("workerName")]
        public string WorkerName { set; get; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty("idCardNumber")]
        public string IdCardNumber { set; get; }

        /// <summary>
        /// 民族
        /// </summary>
        [JsonProperty("nation")]
        public string Nation { set; get; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { set; get; }

        /// <summary>
        /// 照片
        /// </summary>
        [JsonProperty("headImageUrl")]
        public string HeadImageUrl { set; get; }

        /// <summary>
        /// 发证机关
        /// </summary>
        [JsonProperty("grantOrg")]
        public string GrantOrg { set; get; }

        /// <summary>
        /// 文化程度 小学 中学 高中 专科 本科 研究生
        /// </summary>
        [JsonProperty("cultureLevelType")]
        public string CultureLevelType { set; get; }

        /// <summary>
        /// 政治面貌
        /// </summary>
        [JsonProperty("politicsType")]
        public string PoliticsType { set; get; }

        /// <summary>
        /// 身份证正面
        /// </summary>
        [JsonProperty("positiveIdCardImage_url", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PositiveIdCardImageUrl { set; get; }

        /// <summary>
        /// 身份证反面
        /// </summary>
        [JsonProperty("negativeIdCardImageUrl", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string NegativeIdCardImageUrl { set; get; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [JsonProperty("startDate", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string StartDate { set; get; }

        /// <summary>
        /// 有效截至日期
        /// </summary>
        [JsonProperty("expiryDate", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ExpiryDate { set; get; }

        /// <summary>
        /// 从业日期
        /// </summary>
        [JsonProperty("workDate", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string WorkDate { set; get; }

        /// <summary>
        /// 婚姻状态 未婚 已婚 丧偶 离婚
        /// </summary>
        [JsonProperty("maritalStatus", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string MaritalStatus { set; get; }

        /// <summary>
        /// 专业
        /// </summary>
        [JsonProperty("specialty", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Specialty { set; get; }

        /// <summary>
        /// 是否入团
        /// 0-否
        /// 1-是
        /// </summary>
        [JsonProperty("isJoined", NullValueHandling = NullValueHandling.Ignore)]
        public int? IsJoined { set; get; }

        /// <summary>
        /// 入团时间
        /// </summary>
        [JsonProperty("joinedTime", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string JoinedTime { set; get; }

        /// <summary>
        /// 是否有不良病史
        /// 0-否
        /// 1-是
        /// </summary>
        [JsonProperty("hasBadMedicalHistory", NullValueHandling = NullValueHandling.Ignore)]
        public int? HasBadMedicalHistory { set; get; }

        /// <summary>
        /// 紧急联系人
        /// </summary>
        [JsonProperty("urgentLinkMan", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UrgentLinkMan { set; get; }

        /// <summary>
        /// 紧急联系人电话
        /// </summary>
        [JsonProperty("urgentLinkManPhone", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UrgentLinkManPhone { set; get; }
    }
}
