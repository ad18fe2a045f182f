using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 班组添加请求模型
    /// </summary>
    public class TeamInfoModel
    {
        /// <summary>
        ///  总包商统一社会信用代码 文档可空
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        /// <summary>
        /// 工种 必填
        /// </summary>
        [JsonProperty("workType"), Required]
        public string WorkType { get; set; }

        /// <summary>
        /// 班组名称 必填
        /// </summary>
        [JsonProperty("teamName"), Required]
        public string TeamName { get; set; }

        /// <summary>
        /// 负责人姓名
        /// </summary>
        [JsonProperty("responsiblePersonName"), Required]
        public string ResponsiblePersonName { get; set; }

        /// <summary>
        /// 联系人电话 必填
        /// </summary>
        [JsonProperty("responsiblePersonPhone"), Required]
        public string ResponsiblePersonPhone { get; set; }

        /// <summary>
        /// 证件类型 必填
        /// </summary>
        [JsonProperty("responsiblePersonIDCardType"), Required]
        public string ResponsiblePersonIDCardType { get; set; }

        /// <summary>
        /// 证件信息
        /// </summary>
        [JsonProperty("responsiblePersonIDNumber"), Required]
        public string ResponsiblePersonIDNumber { get; set; }

        /// <summary>
        /// 进场时间 文档可为空
        /// </summary>
        [JsonProperty("entryTime")]
        public string EntryTime { get; set; }

        /// <summary>
        /// 备注 文档可为空
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 工资计算方式（1:包清工;2:按天计费;3:按小时计费） 必填
        /// </summary>
        [JsonProperty("wageApprovedWay"), Required]
        public int WageApprovedWay { get; set; }

        /// <summary>
        /// 工资标准（整数；单位:天/元；小时/元） 必填
        /// </summary>
        [JsonProperty("wageCriterion"), Required]
        public decimal WageCriterion { get; set; }
    }
}
