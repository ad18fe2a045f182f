using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 人员创建请求模型
    /// </summary>
    [PostRequest("api/Worker/Add", ContentType = "application/json")]
    public class WorkerAddRequest : BaseRequest
    {
        /// <summary>
        /// 请求数据
        /// </summary>
        [JsonProperty("requestJson")]
        public WorkerAdd RequestJson { get; set; }
    }

    /// <summary>
    /// 人员创建数据模型
    /// </summary>
    public class WorkerAdd : WorkerModel
    {
    }
}

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 人员添加或修改模型
    /// </summary>
    public class WorkerModel
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("userName"), Required]
        public string UserName { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [JsonProperty("sex"), Required]
        public string Sex { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [JsonProperty("nation"), Required]
        public string Nation { get; set; }

        /// <summary>
        /// 住址
        /// </summary>
        [JsonProperty("address"), Required]
        public string Address { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        [JsonProperty("birthday")]
        public string Birthday { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        [JsonProperty("headImage"), Required]
        public string HeadImage { get; set; }

        /// <summary>
        /// 政治面貌
        /// </summary>
        [JsonProperty("politicsType"), Required]
        public string PoliticsType { get; set; }

        /// <summary>
        /// 文化程度
        /// </summary>
        [JsonProperty("cultureLevelType"), Required]
        public string CultureLevelType { get; set; }

        /// <summary>
        /// 签发机关
        /// </summary>
        [JsonProperty("grantOrg"), Required]
        public string GrantOrg { get; set; }
    }
}
