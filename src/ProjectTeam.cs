using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 上送用工队伍清场数据
    /// </summary>
    public class ProjectTeam : BaseProjectTeam
    {
        /// <summary>
        /// 离场单位信息
        /// </summary>
        [JsonProperty("corpName", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CorpName { set; get; }

        /// <summary>
        /// 离场时间
        /// </summary>
        [JsonProperty("exitTime", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ExitTime { set; get; }

        /// <summary>
        /// 劳务合同附件URL
        /// </summary>
        [JsonProperty("exitAttachments", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IEnumerable<Attachment> ExitAttachments { set; get; }
    }
}
