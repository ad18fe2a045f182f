using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 项目工资单
    /// </summary>
    public class ProjectPayroll
    {
        /// <summary>
        /// 工资单号
        /// 修改时要带上
        /// </summary>
        [JsonProperty("payRollNo", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string PayRollNo { get; set; }

        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        /// <summary>
        /// 班组代码
        /// </summary>
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }

        /// <summary>
        /// 支付月度 例如： 2019-10
        /// </summary>
        [JsonProperty("payMonth")]
        public string PayMonth { get; set; }

        /// <summary>
        /// 考勤图片 （格式为xxx.jpeg）
        /// data字段为String格式 如：data:image/jpeg; base64,xxxxxx
        /// </summary>
        [JsonProperty("attachments", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<Attachment> Attachments { get; set; }

        /// <summary>
        /// 工资明据结算详情
        /// </summary>
        [JsonProperty("detailList", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<ProjectPayrollItem> Items { get; set; }

        /// <summary>
        /// Payrolls are equal when company, team and month are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // PayRollNo, Attachments and Items are ignored. Two payrolls for the same corp, team
            // and month are therefore equal, and Distinct or a HashSet keeps only the first.
            // Comparison is ordinal and case-sensitive.
            return obj is ProjectPayroll other && CorpCode == other.CorpCode && TeamNo == other.TeamNo && PayMonth == other.PayMonth;
        }

        /// <summary>
        /// Must hash exactly the fields Equals compares. Changing them after insertion into a hash
        /// set makes the entry unreachable.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(CorpCode, TeamNo, PayMonth);
        }
    }
}
