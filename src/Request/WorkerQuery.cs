using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 人员查询请求模型
    /// </summary>
    [PostRequest("api/Worker/Query", ContentType = "application/json")]
    public class WorkerQueryRequest : BaseRequest
    {
        /// <summary>
        /// 请求数据
        /// </summary>
        [JsonProperty("requestJson")]
        public WorkerQuery RequestJson { get; set; }
    }

    /// <summary>
    /// 人员查询数据模型
    /// </summary>
    public class WorkerQuery
    {
        /// <summary>
        /// 身份证号<br />
        /// [注] identityCode或workerNo二选一，都不输入返回最后添加的五条数据。
        /// </summary>
        [JsonProperty("identityCode")]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 工号<br />
        /// [注]工号创建后不会变化
        /// </summary>
        [JsonProperty("workerNo")]
        public string WorkerNo { get; set; }
    }
}
