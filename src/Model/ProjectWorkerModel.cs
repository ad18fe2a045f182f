using VelraTro.Security.Upstream.QianNan.Request;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Model
{
    /// <summary>
    /// 工人进场请求模型
    /// </summary>
    public class ProjectWorkerModel
    {
        /// <summary>
        /// 总包商统一社会信用代码<br />
        /// 必填
        /// </summary>
        [JsonProperty("corpCode"), Required]
        public string CorpCode { get; set; }

        /// <summary>
        /// 班组编号<br />
        /// 必填
        /// </summary>
        [JsonProperty("teamNo"), Required]
        public string TeamNo { get; set; }

        /// <summary>
        /// 是否班组长（1:是；0:否）<br />
        /// 必填
        /// </summary>
        [JsonProperty("isLeader"), Required]
        public int IsLeader { get; set; }

        /// <summary>
        /// 身份证号<br />
        /// 必填
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 工种 必填
        /// </summary>
        [JsonProperty("workRole"), Required]
        public string WorkRole { get; set; }

        /// <summary>
        /// 人员类别（WORKER：农民工；FREE：自由职业者；CADRE：干部） 必填
        /// </summary>
        [JsonProperty("managerType"), Required]
        public string ManagerType { get; set; }

        /// <summary>
        /// 联系人电话  必填
        /// </summary>
        [JsonProperty("phone"), Required]
        public string Phone { get; set; }

        /// <summary>
        /// 劳动合同信息 必填  详见ContractInfo
        /// </summary>
        [JsonProperty("contractInfo"), Required]
        public ContractInfo ContractInfo { get; set; }

        /// <summary>
        /// 银行卡信息 必填 详见 BankCardInfo
        /// </summary>
        [JsonProperty("bankCardInfo"), Required]
        public BankCardInfo BankCardInfo { get; set; }

        /// <summary>
        /// 是否购买工伤保险（1:是;0:否） 必填
        /// </summary>
        [JsonProperty("miurInsurance"), Required]
        public int MiurInsurance { get; set; }

        /// <summary>
        /// 是否购买养老保险（1:是;0:否） 必填
        /// </summary>
        [JsonProperty("endowmentInsurance"), Required]
        public int EndowmentInsurance { get; set; }

        /// <summary>
        /// 是否购买工程意外险（1:是;0:否） 必填
        /// </summary>
        [JsonProperty("hasBuyInductrial"), Required]
        public int HasBuyInductrial { get; set; }

        /// <summary>
        /// 是否购买意外伤害险（1:是;0:否） 必填
        /// </summary>
        [JsonProperty("hasBuyAccidentharm"), Required]
        public int HasBuyAccidentharm { get; set; }

        /// <summary>
        /// 紧急联系人
        /// </summary>
        [JsonProperty("urgentLinkMan")]
        public string UrgentLinkMan { get; set; }

        /// <summary>
        /// 紧急联系人电话
        /// </summary>
        [JsonProperty("urgentLinkManPhone")]
        public string UrgentLinkManPhone { get; set; }

        /// <summary>
        /// 工卡号（物理编码进行类似IP地址运算）
        /// </summary>
        [JsonProperty("cardNumber")]
        public string CardNumber { get; set; }
    }

    /// <summary>
    /// 人员进场名片管理模块, 银行卡信息
    /// </summary>
    public class BankCardInfo
    {
        /// <summary>
        /// 银行开户银行一级联代码  必填
        /// </summary>
        [JsonProperty("payRollTopBankCode"), Required]
        public string PayRollTopBankCode { get; set; }

        /// <summary>
        /// 银行卡号 必填
        /// </summary>
        [JsonProperty("payRollBankCardNumber"), Required]
        public string PayRollBankCardNumber { get; set; }

        /// <summary>
        /// 银行开户银行全称 与bankCode对应 异常信息会覆盖bankCode对应的银行全称 必填
        /// </summary>
        [JsonProperty("payRollBankName"), Required]
        public string PayRollBankName { get; set; }

        /// <summary>
        /// 银行开户银行一级联名称 与bankCode对应 异常信息会覆盖bankCode对应的银行名称
        /// </summary>
        [JsonProperty("payRollTopBankName")]
        public string PayRollTopBankName { get; set; }

        /// <summary>
        /// 银行联行号
        /// </summary>
        [JsonProperty("bankLinkNumber")]
        public string BankLinkNumber { get; set; }
    }

    /// <summary>
    /// 人员进场名片管理模块, 劳动合同信息
    /// </summary>
    public class ContractInfo
    {
        /// <summary>
        /// 合同周期类型（11:月结 ;22:按小时计费; 33:按天计费; 76:按件计费; 88:按工程量 99:其他） 必填
        /// </summary>
        [JsonProperty("contractPeriodType"), Required]
        public int ContractPeriodType { get; set; }

        /// <summary>
        /// 开始日期 如2017-05-18 必填
        /// </summary>
        [JsonProperty("contractBTime"), Required]
        public string ContractBTime { get; set; }

        /// <summary>
        /// 结束日期 如2017-11-18 必填
        /// </summary>
        [JsonProperty("contractETime"), Required]
        public string ContractETime { get; set; }

        /// <summary>
        /// 合同编码 必填
        /// </summary>
        [JsonProperty("contractCode"), Required]
        public string ContractCode { get; set; }

        /// <summary>
        /// 用工角色（1:农民工 2:专业管理人员） 必填
        /// </summary>
        [JsonProperty("contractWorkerRole"), Required]
        public int ContractWorkerRole { get; set; }

        /// <summary>
        /// 附件名称，多个附件用（,）号隔开  必填
        /// </summary>
        [JsonProperty("appendixName"), Required]
        public string AppendixName { get; set; }

        /// <summary>
        /// 合同类型[1:电子签署合同 2:劳动合同书]  必填
        /// </summary>
        [JsonProperty("contractType"), Required]
        public int ContractType { get; set; }

        /// <summary>
        /// 合同图片  必填
        /// </summary>
        [JsonProperty("images"), Required]
        public System.Collections.Generic.List<string> Images { get; set; }

        /// <summary>
        /// 工资发放单位
        /// </summary>
        [JsonProperty("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 工资金额（元）
        /// </summary>
        [JsonProperty("unitPrice")]
        public decimal UnitPrice { get; set; }
    }
}
