using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 上送工人数据
    /// </summary>
    public class ProjectWorker
    {
        /// <summary>
        /// 用工队伍单位编号
        /// </summary>
        [JsonProperty("corpCode")]
        public string CorpCode { set; get; }

        /// <summary>
        /// 用工队伍编号
        /// </summary>
        [JsonProperty("teamNo")]
        public string TeamNo { set; get; }

        /// <summary>
        /// 证件号码
        /// </summary>
        /// <remarks>
        /// 证件类型为身份证时要求满足18位的有效身份证格式，
        /// 不能为空，最大长度18位。
        /// </remarks>
        [JsonProperty("idCardNumber")]
        public string IdCardNumber { set; get; }

        /// <summary>
        /// 是否为班组长
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("isTeamLeader")]
        public int IsTeamLeader { set; get; }

        /// <summary>
        /// 工种类型
        /// </summary>
        [JsonProperty("workType")]
        public string WorkType { set; get; }

        /// <summary>
        /// 工人角色
        /// </summary>
        [JsonProperty("workerRole")]
        public int WorkerRole { get; set; }

        /// <summary>
        /// 管理人员类型
        /// </summary>
        [JsonProperty("managerType")]
        public string ManagerType { set; get; }

        /// <summary>
        /// 发卡日期
        /// </summary>
        /// <remarks>
        /// 格式yyyy-MM-dd
        /// </remarks>
        [JsonProperty("issueCardDate")]
        public string IssueCardDate { get; set; }

        /// <summary>
        /// 发卡照片URL
        /// </summary>
        [JsonProperty("issueCardPicUrl")]
        public string IssueCardPicUrl { get; set; }

        /// <summary>
        /// 考勤卡号
        /// </summary>
        /// <remarks>
        /// 项目IC卡的卡号
        /// </remarks>
        [JsonProperty("cardNumber")]
        public string CardNumber { set; get; }

        /// <summary>
        /// 手机号码
        /// </summary>
        /// <remarks>
        /// 正则校验：^$|^1[3456789][0-9]{9}$
        /// </remarks>
        [JsonProperty("phone")]
        public string Phone { set; get; }

        /// <summary>
        /// 工人状态
        /// </summary>
        /// <remarks>
        /// 0：未进场
        /// 1：在场
        /// </remarks>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public int? Status { set; get; }

        /// <summary>
        /// 进场时间
        /// </summary>
        /// <remarks>
        /// yyyy-mm-dd HH:mm:ss
        /// </remarks>
        [JsonProperty("entryTime")]
        public string EntryTime { set; get; }

        /// <summary>
        /// 劳务合同附件URL
        /// </summary>
        [JsonProperty("entryAttachmentUrl")]
        public string EntryAttachmentUrl { set; get; }

        /// <summary>
        /// 是否有医保
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("hasMedicalInsurance")]
        public int HasMedicalInsurance { set; get; }

        /// <summary>
        /// 是否有养老保险
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("hasAgeInsurance")]
        public int HasAgeInsurance { set; get; }

        /// <summary>
        /// 是否购买过工伤保险
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("hasBuyInsuranceWork")]
        public int HasBuyInsuranceWork { set; get; }

        /// <summary>
        /// 是否购买过意外保险
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("hasBuyInsuranceAccident")]
        public int HasBuyInsuranceAccident { set; get; }

        /// <summary>
        /// 是否签订合同
        /// </summary>
        /// <remarks>
        /// 0：否
        /// 1：是
        /// </remarks>
        [JsonProperty("hasContract")]
        public int HasContract { set; get; }

        /// <summary>
        /// 发薪银行总行行号
        /// </summary>
        [JsonProperty("payrollTopBankCode")]
        public string PayrollTopBankCode { set; get; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        [JsonProperty("payrollBankCardNumber")]
        public string PayrollBankCardNumber { set; get; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [JsonProperty("payrollBankName")]
        public string PayrollBankName { set; get; }

        /// <summary>
        /// 银行联行行号
        /// </summary>
        [JsonProperty("bankLinkNumber")]
        public string BankLinkNumber { set; get; }

        /// <summary>
        /// 工资发放方式
        /// </summary>
        [JsonProperty("wageApprovedWay")]
        public string WageApprovedWay { set; get; }

        /// <summary>
        /// 分包计量单位
        /// </summary>
        /// <remarks>
        /// 计日
        /// 计方
        /// 计重量
        /// 计米长度
        /// 计平方米
        /// </remarks>
        [JsonProperty("wageCriterion")]
        public decimal WageCriterion { set; get; }
    }
}
