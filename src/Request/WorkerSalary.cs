using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 发布工资单
    /// </summary>
    public class WorkerSalary
    {
        /// <summary>
        /// 唯一标识<br />
        /// 格式是发放人-月份-当前时间。
        /// </summary>
        [JsonProperty("payCardCode"), Required]
        public string PayCardCode { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 发放方式<br />
        /// 1线上工资发放<br />
        /// 4线下发放
        /// </summary>
        [JsonProperty("payWay"), Required]
        public int PayWay { get; set; }

        /// <summary>
        /// 发放时间<br />
        /// 如：2020-4-10
        /// </summary>
        [JsonProperty("payDate"), Required]
        public string PayDate { get; set; }

        /// <summary>
        ///  附件
        /// </summary>
        [JsonProperty("attachments")]
        public List<string> Attachments { get; set; }

        /// <summary>
        /// 用户列表
        /// </summary>
        [JsonProperty("dataList"), Required]
        public List<PayrollDetail> DataList { get; set; }
    }
}
