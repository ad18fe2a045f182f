using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 基础班组管理
    /// </summary>
    public class BaseProjectTeam
    {
        /// <summary>
        /// 班组编码 修改时必选
        /// </summary>
        [JsonProperty("teamNo", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TeamNo { get; set; }

        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        /// <summary>
        /// 班组名称
        /// </summary>
        [JsonProperty("teamName")]
        public string TeamName { get; set; }

        /// <summary>
        /// 班组负责人姓名
        /// </summary>
        [JsonProperty("responsiblePersonName")]
        public string ResponsiblePersonName { get; set; }

        /// <summary>
        /// 班组负责人手机号
        /// </summary>
        [JsonProperty("responsiblePersonPhone")]
        public string ResponsiblePersonPhone { get; set; }

        /// <summary>
        /// 班组负责人身份证
        /// </summary>
        [JsonProperty("responsiblePersonIdNumber")]
        public string ResponsiblePersonIdNumber { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Remark { get; set; }

        /// <summary>
        /// 进场时间，如：2019-10-23 10:18:01
        /// </summary>
        [JsonProperty("entryTime", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string EntryTime { get; set; }

        /// <summary>
        /// 进场附件
        /// </summary>
        [JsonProperty("entryAttachments", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IEnumerable<Attachment> EntryAttachments { get; set; }

        /// <summary>
        /// 班组类型 0-总包 1-分包
        /// </summary>
        [JsonProperty("teamType", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int TeamType { get; set; }
    }
}
