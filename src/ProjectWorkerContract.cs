using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 上送工人合同数据
    /// </summary>
    public class ProjectWorkerContract
    {
        /// <summary>
        /// 用工队伍单位编码
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { set; get; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty("idCardNumber")]
        public string IdCardNumber { set; get; }

        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("workerName")]
        public string WorkerName { set; get; }

        /// <summary>
        /// 分包签署工人合同时工期类型
        /// </summary>
        /// <remarks>
        /// 0-明确的时间段
        /// 1-明确的时间点
        /// </remarks>
        [JsonProperty("contractPeriodType")]
        public int ContractPeriodType { set; get; }

        /// <summary>
        /// 分包合同签订的开工时间
        /// </summary>
        /// <remarks>
        /// 格式yyyy-MM-dd
        /// 如果contractPeriodType=0时，这里是明确的开工时间
        /// 如果contractPeriodType=1时，这里是明确的竣工时间
        /// </remarks>
        [JsonProperty("startDate")]
        public string StartDate { set; get; }

        /// <summary>
        /// 分包合同签订的竣工时间
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate { set; get; }

        /// <summary>
        /// 附件URL
        /// </summary>
        [JsonProperty("attachments")]
        public IEnumerable<Attachment> Attachments { set; get; }

        /// <summary>
        /// 计薪单位
        /// </summary>
        /// <remarks>
        /// 1-计时
        /// 2-计日
        /// 3-计月
        /// 4-计方
        /// 5-计平方
        /// 6-计延米
        /// 7-计吨
        /// 8-计千克
        /// </remarks>
        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(0)]
        public int? Unit { set; get; }

        /// <summary>
        /// 计薪单价
        /// 以元为单位
        /// 小数点后保留2位小数
        /// </summary>
        [JsonProperty("unitPrice", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(0)]
        public decimal? UnitPrice { set; get; }
    }
}
