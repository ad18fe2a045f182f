using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 工人离场上传请求模型
    /// </summary>
    [PostRequest("api/ProjectWorker/Exit", ContentType = "application/json")]
    public class WorkerExitRequest : BaseRequest
    {
        /// <summary>
        /// 请求数据
        /// </summary>
        [JsonProperty("requestJson")]
        public WorkerExit RequestJson { get; set; }
    }

    /// <summary>
    /// 工人离场上传数据模型
    /// </summary>
    public class WorkerExit
    {
        /// <summary> 
        /// 班组编号
        /// </summary>
        [JsonProperty("teamNo"), Required]
        public string TeamNo { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 退场日期 yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("exitTime"), Required]
        public string ExitTime { get; set; }
    }
}
