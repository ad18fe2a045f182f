using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 上游返回结果模型
    /// </summary>
    public class UpstreamResultMessage<TResultData> : UpstreamResult
    {
        /// <inheritdoc />
        public override string Code { get; set; }

        /// <summary>
        /// 返回错误消息
        /// </summary>
        public virtual string Error { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public TResultData ResultData { get; set; }
    }
}
