using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 人员进场请求模型
    /// </summary>
    public class HeadManModel
    {
        /// <summary>
        /// 总包商统一社会信用代码 可空
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        /// <summary>
        /// 身份证号 必填
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 联系电话  必填
        /// </summary>
        [JsonProperty("phone"), Required]
        public string Phone { get; set; }

        /// <summary>
        /// 进场时间 必填
        /// </summary>
        [JsonProperty("indate"), Required]
        public string Indate { get; set; }

        /// <summary>
        /// 工种 必填
        /// </summary>
        [JsonProperty("workRole"), Required]
        public string WorkRole { get; set; }

        /// <summary>
        /// 人员类别（WORKER：农民工；FREE：自由职业者；CADRE：干部） 必填
        /// </summary>
        [JsonProperty("managerType"), Required]
        public string ManagerType { get; set; }

        /// <summary>
        /// 职务  可空
        /// </summary>
        [JsonProperty("occupation")]
        public string Occupation { get; set; }

        /// <summary>
        /// 人员类型 必填
        /// </summary>
        [JsonProperty("personType")]
        public int PersonType { get; set; } = 4;
    }
}
