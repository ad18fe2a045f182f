using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using VelraTro.Security.Upstream.QianNan.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 人员更新请求模型
    /// </summary>
    [PostRequest("api/Worker/Update", ContentType = "application/json")]
    public class WorkerUpdateRequest : BaseRequest
    {
        /// <summary>
        /// 请求数据
        /// </summary>
        [JsonProperty("requestJson")]
        public WorkerUpdate RequestJson { get; set; }
    }

    /// <summary>
    /// 人员更新数据模型
    /// </summary>
    public class WorkerUpdate : WorkerModel
    {
        /// <summary>
        /// 工号
        /// </summary>
        [JsonProperty("workerNo")]
        public string WorkerNo { get; set; }
    }
}
