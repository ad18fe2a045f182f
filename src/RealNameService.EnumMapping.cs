/*
 * Turns personnel and salary-account data into the codes and names the platform accepts. The other
 * part of RealNameService calls these methods when it builds team, worker, payroll-account and
 * payroll payloads. GetManagerType picks a manager code from identity type, company type and
 * position name. GetWorkType turns the work-type enum into a padded code plus its text. The
 * GetBankCode and GetBankName overloads start from the stored bank code or name and adjust the
 * result for code 313 or 3130000 with certain child bank names; GetBankName(SalaryAccount) reads
 * the BankParents field declared in the other part.
 */
using VelraTro.AutoMapper;
using VelraTro.Security.Model;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.QianNan.Model;
using VelraTro.Security.Upstream.QianNan.Request;
using VelraTro.Security.Upstream.QianNan.Response;
using System;
using System.Linq;

namespace VelraTro.Security.Upstream.QianNan
{
    // 添加枚举转换关系
    public partial class RealNameService
    {
        /// <summary>
        /// Returns an empty string for anyone whose IdentityType is not 1, so only managers get a
        /// code. Position names are matched exactly, without trimming, and each company type has
        /// its own table and fallback, so one title can map differently: 技术负责人 gives 1030 for
        /// CorpType 9, but for CorpType 8 it is not a listed case and falls to the default 1011.
        /// </summary>
        private string GetManagerType(PushPersonnelRequest request)
        {
            string result = string.Empty;
            if (request.IdentityType == 1)
            {
                result = "1099";
                // Only CorpType 9, 8 and 7 have their own tables; every other value takes the
                // final branch.
                if (request.CorpType == 9) // 分包
                {
                    switch (request.PositionName)
                    {
                        #region 项目管理
                        case "项目经理": result = "1009"; break;
                        case "项目副经理": result = "1014"; break;
                        case "项目总监": result = "1015"; break;
                        case "项目工程师": result = "1012"; break;
                        case "项目管理员": result = "1013"; break;
                        #endregion
                        #region 管理人员其中一员
                        case "施工员": result = "1016"; break;
                        case "质量员": result = "1017"; break;
                        case "安全员": result = "1018"; break;
                        case "标准员": result = "1019"; break;
                        case "材料员": result = "1020"; break;
                        case "机械员": result = "1021"; break;
                        case "劳务员": result = "1022"; break;
                        case "资料员": result = "1023"; break;
                        case "测量员": result = "1025"; break;
                        case "试验员": result = "1026"; break;
                        case "造价员": result = "1027"; break;
                        #endregion
                        #region 管理负责人
                        case "质量负责人": result = "1028"; break;
                        case "安全负责人": result = "1029"; break;
                        case "技术负责人": result = "1030"; break;
                        #endregion
                        // An unlisted position under CorpType 9 falls back to 1013, the same code
                        // as 项目管理员.
                        default: result = "1013"; break;
                    }
                }
                else if (request.CorpType == 8) // 施工
                {
                    switch (request.PositionName)
                    {
                        case "项目总工程师": result = "1008"; break;
                        case "项目经理": result = "1009"; break;
                        case "工程经理": result = "1010"; break;
                        case "项目技术负责人": result = "1011"; break;
                        case "项目工程师": result = "1012"; break;
                        // An unlisted position under CorpType 8 falls back to 1011, the code of
                        // 项目技术负责人.
                        default: result = "1011"; break;
                    }
                }
                else if (request.CorpType == 7) // 监理
                {
                    switch (request.PositionName)
                    {
                        #region 项目管理
                        case "总监理工程师": result = "1001"; break;
                        case "副总监理工程师": result = "1002"; break;
                        case "总监理工程师代表": result = "1024"; break;
                        #endregion
                        #region 管理人员其中一员
                        case "专业监理工程师": result = "1004"; break;
                        case "监理工程师": result = "1005"; break;
                        case "监理员": result = "1006"; break;
                        #endregion
                        #region 管理负责人
                        case "安全监理工程师": result = "1003"; break;
                        case "监理安全员": result = "1007"; break;
                        #endregion
                        // An unlisted supervision position falls back to 1099.
                        default: result = "1099"; break;
                    }
                }
                else // 总包
                {
                    switch (request.PositionName)
                    {
                        case "项目经理": result = "1009"; break;
                        case "劳务员": result = "1022"; break;
                        case "安全员": result = "1018"; break;
                        case "生产经理": result = "1031"; break;
                        case "技术负责人": result = "1030"; break;
                        case "物资材料工程师": result = "1032"; break;
                        default: result = "1099"; break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// The person's work type as the platform's code, padded to three digits, and its text.
        /// </summary>
        private Tuple<string, string> GetWorkType(PushPersonnelRequest request)
        {
            // The enum's integer value is left-padded to three digits, so 7 becomes 007; PadLeft
            // never truncates, so 1234 stays 1234. Item1 becomes the worker's WorkType code and
            // Item2 goes into the composed team name in SetTeamAsync.
            return new Tuple<string, string>(((int)request.WorkType).ToString().PadLeft(3, '0'), request.WorkType.GetText());
        }
        /// <summary>
        /// Sends the first three digits of the bank code. For code 313 two named banks (贵州银行, 贵阳银行)
        /// are swapped for platform codes.
        /// </summary>
        private string GetBankCode(SalaryAccount account)
        {
            string result = string.Empty;
            if (account.HasVal())
            {
                // Only the first three characters of the numeric code are kept, so 3130000 becomes
                // 313 and 402 passes unchanged.
                result = account.BankCode.ToString().Left(3);

                // Both the three- and seven-digit forms of 313 are checked. The child bank name
                // must match exactly; any other child name keeps the three-digit code.
                if (account.BankCode == 313 || account.BankCode == 3130000)
                {
                    if (account.ChildBankName == "贵州银行")
                    {
                        result = "ZYCBANK";
                    }
                }

                if (account.BankCode == 313 || account.BankCode == 3130000)
                {
                    if (account.ChildBankName == "贵阳银行")
                    {
                        result = "GYCB";
                    }
                }
            }

            // A null account leaves the result as the empty string, and the value is trimmed
            // before it is returned.
            return result.Value().Trim();
        }
        /// <summary>
        /// Applies the same mapping as the SalaryAccount overload to a person's salary account for
        /// PayrollTopBankCode; this result is not trimmed.
        /// </summary>
        private string GetBankCode(PersonnelSalaryAccount account)
        {
            string result = string.Empty;
            if (account.HasVal())
            {
                result = account.BankCode.ToString().Left(3);

                if (account.BankCode == 313 || account.BankCode == 3130000)
                {
                    if (account.ChildBankName == "贵州银行")
                    {
                        result = "ZYCBANK";
                    }
                }
                if (account.BankCode == 313 || account.BankCode == 3130000)
                {
                    if (account.ChildBankName == "贵阳银行")
                    {
                        result = "GYCB";
                    }
                }
            }

            return result.Value();
        }

        private string GetBankName(SalaryAccount account)
        {
            // 企业信息
            if (account.HasVal())
            {
                // For codes listed in BankParents, in either the three- or seven-digit form, the
                // child bank name is sent instead of the bank name. A null account returns null.
                return BankParents.Contains(account.BankCode) ? account.ChildBankName.Value() : account.BankName.Value();
            }
            return null;
        }
        /// <summary>
        /// Builds a person's bank name in two steps. First, 贵州银行 or 贵阳银行 under code 313 or 3130000
        /// replaces the bank name. Then a few names are rewritten to the platform's wording.
        /// </summary>
        private string GetBankName(PersonnelSalaryAccount account)
        {
            // 个人信息
            string result = null;
            if (account.HasVal())
            {
                result = account.BankName.Value();

                if (account.BankCode == 313 || account.BankCode == 3130000)
                {
                    // 贵州银行 and 贵阳银行 take the child name.
                    if (account.ChildBankName == "贵州银行" || account.ChildBankName == "贵阳银行")
                    {
                        result = account.ChildBankName.Value();
                    }
                }
            }

            // An empty name skips the rewriting, and a null account never reaches it.
            if (result.HasVal())
            {
                if (result == "集友银行")
                    result = "集友银行有限公司";

                if (result == "光大银行")
                    result = "中国光大银行";

                if (result == "中国邮政储蓄银行")
                    result = "中国邮政储蓄银行（代收付）";

                // Unlike the exact matches above, this is a substring test, so any name containing
                // 农村信用社, such as 某县农村信用社联合社, becomes the same combined label.
                if (result.Contains("农村信用社") || result == "北京农村商业银行")
                {
                    result = "农村信用社（含北京农村商业银行）、东莞农信";
                }
            }

            return result.Value();
        }
    }
}
