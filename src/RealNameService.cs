/*
 * Pushes project companies, personnel and salaries from the local model to a supervision platform
 * over HTTP and writes the platform's ids back onto the local objects. Each public override
 * returns true without sending anything when auth.OrgOutId is empty; otherwise it derives
 * credentials from that value through GetGeneralContractor. Each person goes through a fixed chain
 * of team, basic worker info, project worker record and contract, while salaries are grouped into
 * payrolls by company, team and month. Every platform call ends in RequestServerAsync, which puts
 * the endpoint and credentials onto the request. RequestServer wraps that call so that failures
 * come back as an unsuccessful UpstreamResultMessage rather than an exception.
 */
using VelraTro.AutoMapper;
using VelraTro.CAP;
using VelraTro.Security.Model;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.Abstractions.Model;
using VelraTro.Security.Upstream.QianNan.Model;
using VelraTro.Security.Upstream.QianNan.Request;
using VelraTro.Security.Upstream.QianNan.Response;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTro.Security.Upstream.QianNan
{
    [Description("建信开太平监管平台")]
    [Provider(ProviderName)]
    public partial class RealNameService : BaseRealNameService
    {
        /// <summary>
        /// Names both the [Provider] registration and the HttpClient created from _clientFactory
        /// for every platform request and image download.
        /// </summary>
        internal const string ProviderName = "QianNan";
        private readonly IHttpClientFactory _clientFactory;
        private readonly IServiceProvider _service;
        private readonly ILogger _logger;
        private readonly ICapPublisher _capPublisher;

        /// <summary>
        /// Built on first use and then shared by all instances. It is used for deserializing
        /// platform responses and for serializing anything that gets logged; null properties are
        /// omitted and unknown JSON members are ignored.
        /// </summary>
        private static JsonSerializerSettings _jsonSettings;
        private static JsonSerializerSettings JsonSettings
        {
            get
            {
                if (_jsonSettings == null)
                {
                    var settings = new JsonSerializerSettings
                    {
                        Formatting = Formatting.None,
                        TypeNameHandling = TypeNameHandling.None,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Local,
                        NullValueHandling = NullValueHandling.Ignore,
                    };
                    settings.Converters.Add(new JsonDateTimeConverter());
                    _jsonSettings = settings;
                }
                return _jsonSettings;
            }
        }

        /// <summary>
        /// Pause taken after each company in PushProjectAsync and before each further page in the
        /// recursive paged queries.
        /// </summary>
        private readonly TimeSpan _sleepTime = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// Bank codes for which GetBankName(SalaryAccount) sends the child bank name. Each code
        /// appears in both its three-digit and seven-digit form, such as 313 and 3130000.
        /// </summary>
        private readonly long[] BankParents = new long[] { 313, 314, 317, 320, 401, 402, 3130000, 3140000, 3170000, 3200000, 4010000, 4020000 };

        public RealNameService(IHttpClientFactory clientFactory, IServiceProvider service, ICapPublisher capPublisher, IWebHostEnvironment env, ILoggerFactory loggerFactory)
            : base(capPublisher, env, loggerFactory)
        {
            _clientFactory = clientFactory;
            _service = service;
            _logger = loggerFactory.CreateLogger<RealNameService>();
            _capPublisher = capPublisher;
        }

        #region Override

        /// <summary>
        /// Pushes each project's participating companies and then its payroll account. The result
        /// is the AND of every call, so one failure makes it false while the remaining items are
        /// still sent.
        /// </summary>
        public override async Task<bool> PushProjectAsync(IEnumerable<PushProjectRequest> request, AuthInfo auth, CancellationToken cancellationToken = default)
        {
            if (auth.OrgOutId.IsEmpty()) return true;

            var general = GetGeneralContractor(auth);
            // Credentials are built before this check. A null or empty request returns false,
            // unlike an empty OrgOutId, which returns true.
            if (request == null || !request.Any()) return false;

            bool result = true;
            foreach (var item in request)
            {
                if (item.Corps != null && item.Corps.Count() > 0)
                {
                    foreach (var corp in item.Corps)
                    {
                        // Companies of types 7 to 11 are not sent here. Only the remaining types
                        // are registered as project companies.
                        if (corp.CorpType == 7 || corp.CorpType == 8 || corp.CorpType == 9 || corp.CorpType == 10 || corp.CorpType == 11) continue;

                        // CorpType is padded to three digits (2 becomes 002), AreaCode keeps the
                        // first six characters of the district, and the manager's ID, name and
                        // phone are trimmed or sent as null when empty.
                        ProjectCorpInfo corpInfo = new ProjectCorpInfo
                        {
                            CorpCode = corp.CorpCode,
                            CorpName = corp.CorpName,
                            CorpType = corp.CorpType.ToString().PadLeft(3, '0'),
                            AreaCode = corp.District.ToString().Left(6),
                            RegisterDate = corp.FoundedDate.ToString("yyyy-MM-dd"),
                            PMIdCardNumber = corp.PMIdCard.HasVal() ? corp.PMIdCard.Trim() : null,
                            PMName = corp.PMName.HasVal() ? corp.PMName.Trim() : null,
                            PMPhone = corp.PMPhone.HasVal() ? corp.PMPhone.Trim() : null
                        };
                        var corpResult = await RequestServerCommonAsync<ProjectCorpRequest, string>(new ProjectCorpRequest(corpInfo), general);
                        if (corpResult.ResultData.HasVal())
                        {
                            // The platform id is written onto the company before SyncWriteResult
                            // so that the recorded result carries it.
                            corp.OutId = corpResult.ResultData;
                        }

                        await SyncWriteResult(corpResult, corp);
                        result &= corpResult.IsSuccessful;
                        Thread.Sleep(_sleepTime);
                    }
                }

                // 总包单位
                var accountResult = await SetPayrollAccountAsync(item.Salary, general);
                result &= accountResult;
            }
            return result;
        }
        /// <summary>
        /// For each person the order is team, then worker, then project worker, then contract, and
        /// a failed step skips the remaining steps for that person and makes the result false.
        /// </summary>
        public override async Task<bool> PushPersonnelAsync(IEnumerable<PushPersonnelRequest> request, AuthInfo auth, CancellationToken cancellationToken = default)
        {
            if (auth.OrgOutId.IsEmpty()) return true;

            var general = GetGeneralContractor(auth);

            bool result = true;
            // Caches the team number for each team and identity type for the length of this call,
            // keyed as in 42_1. A failed team upload is not cached, so the next member of that
            // team tries again.
            var keyValues = new Dictionary<string, string>();

            // Ordering by a bool puts false before true, so team leaders are pushed after the
            // other members.
            var personnels = request.OrderBy(p => p.IsTeamLeader);

            foreach (var personnel in personnels)
            {
                bool isSuccess = true;

                // 先上传班组信息
                string teamNo = string.Empty;
                string key = $"{personnel.Team.Id}_{personnel.IdentityType}";
                if (!keyValues.ContainsKey(key))
                {
                    // SetTeamAsync throws FailException when a manager's company has no management
                    // team. That exception leaves this method, and the people after this one are
                    // not pushed.
                    teamNo = await SetTeamAsync(personnel, general);
                    if (!teamNo.HasVal()) // 上传班组失败，直接跳过
                    { result = false; continue; };

                    keyValues.Add(key, teamNo);
                }
                else
                {
                    teamNo = keyValues[key];
                }

                isSuccess &= await UploadWorkerInfoAsync(personnel, general);
                if (!isSuccess) { result = false; continue; }

                // 人员应该是提前上传完毕
                isSuccess &= await UpdateProjectWorkerAsync(personnel, teamNo, general);
                if (!isSuccess) { result = false; continue; }

                // 同步合同
                isSuccess &= await UpdateProjectWorkerContractAsync(personnel, general);
                if (!isSuccess) { result = false; continue; }
            }

            return result;
        }

        /// <summary>
        /// Builds one payroll per company, team and month and sends it with one line per salary.
        /// Each salary line is then stamped with that payroll's result.
        /// </summary>
        public override async Task<bool> PushSalaryAsync(IEnumerable<PushSalaryRequest> request, AuthInfo auth, CancellationToken cancellationToken = default)
        {
            if (auth.OrgOutId.IsEmpty()) return true;

            var general = GetGeneralContractor(auth);

            bool result = true;
            if (request.HasVal())
            {
                // ProjectPayroll's value equality merges the lines of one company, team and month.
                var grp = request.GroupBy(item => new ProjectPayroll
                {
                    CorpCode = item.Personnel.CorpCode,
                    TeamNo = item.Personnel.TeamOutId,
                    PayMonth = item.PaySalary.Month.ToString("yyyy-MM")
                });
                foreach (var g in grp)
                {
                    // The key is cloned so that Items is set on a copy rather than on the grouping
                    // key.
                    var payroll = g.Key.Clone<ProjectPayroll>();
                    payroll.Items = g.Select(item => new ProjectPayrollItem
                    {
                        IdCardNumber = item.Personnel.IDCard.IDNum,
                        PayRollBankCardNumber = item.SalaryAccount.BankCardNum,
                        PayRollBankName = GetBankName(item.SalaryAccount),
                        PayRollBankCode = GetBankCode(item.SalaryAccount),
                        TotalPayAmount = item.PaySalary.SalariesPayable,
                        ActualAmount = item.PaySalary.ActuallyPaidSalary,
                        IsBackPay = item.PaySalary.IsBackPay ? 1 : 0,
                        BalanceDate = item.PaySalary.PayDate.ToString("yyyy-MM-dd")
                    });
                    var payrollResult = await RequestServerCommonAsync<AddProjectPayrollRequest, string>(new AddProjectPayrollRequest(payroll), general);
                    result &= payrollResult.HasVal() && payrollResult.IsSuccessful;

                    // Every line in the group receives the same OutId and the same recorded
                    // result, whether the call succeeded or not.
                    foreach (var item in g)
                    {
                        if (payrollResult.ResultData.HasVal())
                        {
                            item.OutId = payrollResult.ResultData;
                        }
                        await SyncWriteResult(payrollResult, item);
                    }

                    // Once any payroll fails, the later groups are not sent; results already
                    // written for earlier groups stay as they are.
                    if (!result) break;
                }
            }
            return result;
        }

        #endregion

        #region Platform calls

        /// <summary>
        /// Finds the platform's bank-account record whose BankNumber equals bankNumber after
        /// trimming, ignoring case. The query carries no card filter, so pages of 50 are scanned
        /// from page 0 with one recursive call per further page. It returns null when nothing
        /// matches or when any page fails, and exceptions from RequestServerAsync are not caught
        /// here.
        /// </summary>
        private async Task<BankInfo> QueryBankInfosAsync(string bankNumber, AuthInfo auth, int page = 0)
        {
            bankNumber = bankNumber.Trim();

            BankInfo result = null;

            var response = await RequestServerAsync<QueryBankInfosRequest, PageResponse<BankInfo>>(new QueryBankInfosRequest(new Page { PageIndex = page, PageSize = 50 }), auth);
            // A failed or empty page ends the search with null, even when earlier pages were read.
            if (!response.IsSuccessful || !response.Result.HasVal() || response.Result.TotalCount <= 0 || !response.Result.Rows.HasVal())
                return null;
            result = response.Result.Rows.FirstOrDefault((item) => item.BankNumber.HasVal() && item.BankNumber.Trim().Equals(bankNumber, StringComparison.OrdinalIgnoreCase));
            if (result.HasVal()) return result;

            if (response.Result.IsHasNextPage)
            {
                Thread.Sleep(_sleepTime);
                result = await QueryBankInfosAsync(bankNumber, auth, page + 1);
            }

            return result;
        }
        /// <summary>
        /// Looks up a team of the given company page by page, in the same way as
        /// QueryBankInfosAsync. corpCode must not be null because it is trimmed without a null
        /// check; teamName may be null.
        /// </summary>
        private async Task<ProjectTeam> QueryTeamAsync(string teamName, string corpCode, int teamType, AuthInfo auth, int page = 0)
        {
            teamName = teamName?.Trim();
            corpCode = corpCode.Trim();

            ProjectTeam result = null;

            var response = await RequestServerAsync<QueryTeamRequest, PageResponse<ProjectTeam>>(new QueryTeamRequest(new QueryTeam { PageIndex = page, PageSize = 50 }), auth);
            if (!response.IsSuccessful || !response.Result.HasVal() || response.Result.TotalCount <= 0 || !response.Result.Rows.HasVal())
                return null;
            // For teamType 2 the first type-2 team of the company matches whatever its name. For
            // teamType 1 the type must be 1 and the trimmed team name must also match, ignoring
            // case.
            result = response.Result.Rows.FirstOrDefault(item => item.CorpCode.HasVal() && item.CorpCode.Trim().Equals(corpCode, StringComparison.OrdinalIgnoreCase) && ((teamType == 2 && item.TeamType == teamType) || (teamType == 1 && item.TeamType == teamType && item.TeamName.HasVal() && item.TeamName.Trim().Equals(teamName, StringComparison.OrdinalIgnoreCase))));
            if (result.HasVal()) return result;

            if (response.Result.IsHasNextPage)
            {
                Thread.Sleep(_sleepTime);
                result = await QueryTeamAsync(teamName, corpCode, teamType, auth, page + 1);
            }

            return result;
        }
        /// <summary>
        /// A single lookup by trimmed ID number that returns null when the call fails or the
        /// platform has no record.
        /// </summary>
        private async Task<WorkerBasicInfo> QueryWorkerBasicInfoAsync(string idCardNumber, AuthInfo auth)
        {
            idCardNumber = idCardNumber.Trim();
            WorkerBasicInfo result = null;

            var response = await RequestServerAsync<QueryWorkerBasicInfoRequest, WorkerBasicInfo>(new QueryWorkerBasicInfoRequest(new QueryWorkerBasicInfo { IdCardNumber = idCardNumber }), auth);
            if (response.IsSuccessful && response.Result.HasVal())
            {
                result = response.Result;
            }
            return result;
        }
        /// <summary>
        /// Collects the rows with Status 1 from every page into one list. The list is never null:
        /// it is empty when the first call fails, and a failing later page keeps the rows already
        /// gathered.
        /// </summary>
        private async Task<IEnumerable<ProjectWorker>> QueryProjectWorkerAsync(string corpCode, string idCardNumber, AuthInfo auth, int page = 0)
        {
            idCardNumber = idCardNumber.Trim();
            List<ProjectWorker> result = new List<ProjectWorker>();

            var response = await RequestServerAsync<QueryProjectWorkerRequest, PageResponse<ProjectWorker>>(new QueryProjectWorkerRequest(new QueryProjectWorker { PageIndex = page, PageSize = 50, IdCardNumber = idCardNumber }), auth);
            if (response.IsSuccessful && response.Result.HasVal() && response.Result.Rows.HasVal())
            {
                var items = response.Result.Rows.Where(i => i.Status == 1);
                if (items.HasVal())
                {
                    result.AddRange(items);
                }

                if (response.Result.IsHasNextPage)
                {
                    var nextPageItems = await QueryProjectWorkerAsync(corpCode, idCardNumber, auth, page + 1);
                    if (nextPageItems.HasVal())
                    {
                        result.AddRange(nextPageItems);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Checks only the first page of 50 rows and reports true when it holds any row.
        /// </summary>
        private async Task<bool> ExistsProjectWorkerContractAsync(string corpCode, string idCardNumber, AuthInfo auth)
        {
            idCardNumber = idCardNumber.Trim();

            var response = await RequestServerAsync<QueryProjectWorkerContractRequest, PageResponse<ProjectWorkerContract>>(new QueryProjectWorkerContractRequest(new QueryProjectWorkerContract { PageIndex = 0, PageSize = 50, CorpCode = corpCode, IdCardNumber = idCardNumber }), auth);
            return response.IsSuccessful && response.Result.HasVal() && response.Result.Rows.HasVal();
        }
        /// <summary>
        /// Makes the platform's bank-account record for a card match the local account: it edits a
        /// found record only when something differs, and otherwise adds a new record. An account or
        /// card number that is missing returns true without any call.
        /// </summary>
        private async Task<bool> SetPayrollAccountAsync(SalaryAccount salaryAccount, AuthInfo auth)
        {
            if (salaryAccount.HasVal() && salaryAccount.BankCardNum.HasVal())
            {
                var response = await QueryBankInfosAsync(salaryAccount.BankCardNum, auth);

                var bankCode = GetBankCode(salaryAccount);

                // A match without a BankNo counts as not found, so a new record is added in that
                // case.
                if (response.HasVal() && response.BankNo.HasVal())
                {
                    bool isNeedUpdate = false;
                    // Local values that are empty never overwrite the platform's values.
                    // Comparisons ignore case, and the local branch name and number are compared
                    // after trimming.
                    if (bankCode.HasVal() && !string.Equals(response.BankCode, bankCode, StringComparison.OrdinalIgnoreCase))
                    {
                        response.BankCode = bankCode;
                        isNeedUpdate = true;
                    }
                    if (salaryAccount.BranchName.HasVal() && !string.Equals(response.BankName, salaryAccount.BranchName.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        response.BankName = salaryAccount.BranchName.Trim();
                        isNeedUpdate = true;
                    }
                    if (salaryAccount.BranchNo.HasVal() && !string.Equals(response.BankLinkNumber, salaryAccount.BranchNo.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        response.BankLinkNumber = salaryAccount.BranchNo.Trim();
                        isNeedUpdate = true;
                    }

                    if (isNeedUpdate)
                    {
                        var apiResult = await RequestServerCommonAsync<EditCorpInfoBankInfoRequest, BankInfo>(new EditCorpInfoBankInfoRequest(response), auth);
                        return apiResult.HasVal() && apiResult.IsSuccessful;
                    }
                    // When nothing differs, no edit is sent and the step counts as successful.
                    return true;
                }
                else
                {
                    response = new BankInfo
                    {
                        BankCode = bankCode,
                        BankName = salaryAccount.BranchName?.Trim(),
                        BankNumber = salaryAccount.BankCardNum.Trim(),
                        BankLinkNumber = salaryAccount.BranchNo?.Trim()
                    };
                    var apiResult = await RequestServerCommonAsync<AddCorpInfoBankInfoRequest, BankInfo>(new AddCorpInfoBankInfoRequest(response), auth);
                    return apiResult.HasVal() && apiResult.IsSuccessful;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the platform team number for the person's team, or an empty string when none is
        /// obtained, which PushPersonnelAsync treats as a failure. Managers (IdentityType 1) must
        /// already have a type-2 team and get a FailException otherwise. For everyone else the team
        /// is edited when found and added when not.
        /// </summary>
        private async Task<string> SetTeamAsync(PushPersonnelRequest personnel, AuthInfo auth)
        {
            string result = string.Empty;
            if (personnel.HasVal() && personnel.Team.HasVal())
            {
                var workType = GetWorkType(personnel);
                // With leader name A, work-type text W and team name T, the name is AWT. The team
                // is matched and stored under this composed name, not under the bare team name.
                string teamName = $"{personnel.Team.TeamLeaderName}{workType.Item2}{personnel.Team.Name}";

                var teamType = personnel.IdentityType == 1 ? 2 : 1;
                var team = await QueryTeamAsync(teamName, personnel.CorpCode, teamType, auth);

                // Type-2 teams are only looked up, never created or edited here.
                if (teamType == 2)
                {
                    if (team.HasVal())
                    {
                        result = team.TeamNo;
                    }
                    else
                    {
                        //插入异常信息
                        throw new FailException($"参建单位：{personnel.CorpName},没有管理班组");
                    }

                    return result;
                }
                else if (team.HasVal() && team.TeamNo.HasVal() && team.CorpCode.HasVal())
                {
                    // Copies the found team and then overwrites each field whose local value is
                    // present and differs; EntryTime is compared in yyyy-MM-dd form.
                    BaseProjectTeam value = new BaseProjectTeam
                    {
                        TeamNo = team.TeamNo,
                        CorpCode = team.CorpCode,
                        TeamName = teamName,
                        ResponsiblePersonName = team.ResponsiblePersonName,
                        ResponsiblePersonPhone = team.ResponsiblePersonPhone,
                        ResponsiblePersonIdNumber = team.ResponsiblePersonIdNumber,
                        Remark = team.Remark,
                        EntryTime = team.EntryTime,
                        EntryAttachments = team.EntryAttachments
                    };

                    var isExistsUpdate = false;
                    if (personnel.Team.HasVal() && teamName.HasVal() && !string.Equals(value.TeamName, teamName, StringComparison.OrdinalIgnoreCase))
                    {
                        value.TeamName = teamName.Trim();
                        isExistsUpdate = true;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderName.HasVal() && !string.Equals(value.ResponsiblePersonName, personnel.Team.TeamLeaderName, StringComparison.OrdinalIgnoreCase))
                    {
                        value.ResponsiblePersonName = personnel.Team.TeamLeaderName.Trim();
                        isExistsUpdate = true;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderPhone.HasVal() && !string.Equals(value.ResponsiblePersonPhone, personnel.Team.TeamLeaderPhone, StringComparison.OrdinalIgnoreCase))
                    {
                        value.ResponsiblePersonPhone = personnel.Team.TeamLeaderPhone.Trim();
                        isExistsUpdate = true;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderIDNum.HasVal() && !string.Equals(value.ResponsiblePersonIdNumber, personnel.Team.TeamLeaderIDNum, StringComparison.OrdinalIgnoreCase))
                    {
                        value.ResponsiblePersonIdNumber = personnel.Team.TeamLeaderIDNum.Trim();
                        isExistsUpdate = true;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderIDNum.HasVal() && !string.Equals(value.ResponsiblePersonIdNumber, personnel.Team.TeamLeaderIDNum, StringComparison.OrdinalIgnoreCase))
                    {
                        value.ResponsiblePersonIdNumber = personnel.Team.TeamLeaderIDNum.Trim();
                        isExistsUpdate = true;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.EntryTime.HasVal())
                    {
                        var time = personnel.Team.EntryTime.ToString("yyyy-MM-dd");
                        if (!string.Equals(value.EntryTime, time, StringComparison.OrdinalIgnoreCase))
                        {
                            value.EntryTime = time;
                            isExistsUpdate = true;
                        }
                    }
                    if (personnel.Team.HasVal() && value.TeamType != teamType)
                    {
                        value.TeamType = teamType;
                        isExistsUpdate = true;
                    }

                    // Entry attachments are replaced only when an edit is actually sent.
                    if (isExistsUpdate)
                    {
                        value.EntryAttachments = new List<Attachment> { Attachment.GetDefault(personnel.Team.Id.ToString()) };
                        var pushResult = await RequestServerCommonAsync<EditTeamRequest, string>(new EditTeamRequest(value), auth);
                        if (pushResult.HasVal() && pushResult.IsSuccessful)
                        {
                            // The existing TeamNo is returned, while OutId comes from the edit's
                            // result data. If the edit fails, the result stays empty and the
                            // person is skipped.
                            result = team.TeamNo;

                            personnel.Team.OutId = pushResult.ResultData;
                            await SyncWriteResult(pushResult, personnel.Team);
                        }
                    }
                    else
                    {
                        // An unchanged team is reused without calling the platform.
                        return team.TeamNo;
                    }
                }
                else
                {
                    // A new team starts from the computed type and only the local fields that are
                    // present.
                    var value = new BaseProjectTeam
                    {
                        TeamType = teamType
                    };
                    if (personnel.Team.HasVal() && personnel.CorpCode.HasVal())
                    {
                        value.CorpCode = personnel.CorpCode.Trim();
                    }
                    if (personnel.Team.HasVal() && teamName.HasVal())
                    {
                        value.TeamName = teamName;
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderName.HasVal())
                    {
                        value.ResponsiblePersonName = personnel.Team.TeamLeaderName.Trim();
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderPhone.HasVal())
                    {
                        value.ResponsiblePersonPhone = personnel.Team.TeamLeaderPhone.Trim();
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderIDNum.HasVal())
                    {
                        value.ResponsiblePersonIdNumber = personnel.Team.TeamLeaderIDNum.Trim();
                    }
                    if (personnel.Team.HasVal() && personnel.Team.TeamLeaderIDNum.HasVal())
                    {
                        value.ResponsiblePersonIdNumber = personnel.Team.TeamLeaderIDNum.Trim();
                    }
                    if (personnel.Team.HasVal() && personnel.Team.EntryTime.HasVal())
                    {
                        value.EntryTime = personnel.Team.EntryTime.ToString("yyyy-MM-dd");
                    }

                    // Entry attachments are added only when an entry time was set.
                    if (value.EntryTime.HasVal())
                    {
                        value.EntryAttachments = new List<Attachment> { Attachment.GetDefault(personnel.Team.Id.ToString()) };
                    }

                    var pushResult = await RequestServerCommonAsync<AddTeamRequest, string>(new AddTeamRequest(value), auth);
                    // A new team counts only when the platform returns its number in ResultData.
                    if (pushResult.HasVal() && pushResult.IsSuccessful && pushResult.ResultData.HasVal())
                    {
                        result = pushResult.ResultData;

                        personnel.Team.OutId = pushResult.ResultData;
                        await SyncWriteResult(pushResult, personnel.Team);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Registers the person's basic details on the platform unless the platform already has a
        /// record for the ID number; an existing record counts as success and is not updated.
        /// </summary>
        private async Task<bool> UploadWorkerInfoAsync(Personnel personnel, AuthInfo auth)
        {
            bool result = false;
            if (personnel.HasVal() && personnel.IDCard.HasVal())
            {
                var basicInfo = await QueryWorkerBasicInfoAsync(personnel.IDCard.IDNum, auth);
                if (basicInfo.HasVal())
                {
                    return true;
                }

                string mugshotImageUrl = string.Empty;
                string idCardImageUrl = string.Empty;
                if (personnel.Mugshot.HasVal())
                {
                    // Both images are fetched, scaled to 100×100 and sent as JPEG data URIs. A
                    // failed download leaves the URI empty, and the head image then falls back to
                    // the mugshot.
                    mugshotImageUrl = await GetFileBase64UriStringByUrl(personnel.Mugshot.ImageAbsoluteUri(), new Size(100, 100));
                }
                // Photograph can hold several URLs separated by ',' or ';'; only the first is
                // used.
                if (personnel.IDCard.HasVal() && personnel.IDCard.Photograph.HasVal() && personnel.IDCard.Photograph.Split(',', ';')[0].HasVal())
                {
                    idCardImageUrl = await GetFileBase64UriStringByUrl(personnel.IDCard.Photograph?.Split(',', ';')[0].ImageAbsoluteUri(), new Size(100, 100));
                }

                // CultureLevelType and PoliticsType send the enum's integer, except that 未知 and
                // 未维护 political status both send 13.
                var info = new WorkerBasicInfo
                {
                    WorkerName = personnel.IDCard.Name,
                    IdCardNumber = personnel.IDCard.IDNum,
                    Nation = personnel.IDCard.Nation.GetText(),
                    Address = personnel.IDCard.Address,
                    HeadImageUrl = idCardImageUrl.HasVal() ? idCardImageUrl : mugshotImageUrl,  // 优先使用身份证上人脸照片
                    GrantOrg = personnel.IDCard.Authority,
                    CultureLevelType = ((int)personnel.EducationalLevel).ToString(),
                    PoliticsType = (personnel.PoliticalStatus == PoliticsType.未知 || personnel.PoliticalStatus == PoliticsType.未维护) ? "13" : ((int)personnel.PoliticalStatus).ToString(),
                    UrgentLinkMan = personnel.EmergencyContact,
                    UrgentLinkManPhone = personnel.EmergencyContactPhone
                };
                var response = await RequestServerCommonAsync<UploadWorkerInfoRequest, string>(new UploadWorkerInfoRequest(info), auth);
                // Success also requires the platform to return data in ResultData.
                return response.HasVal() && response.IsSuccessful && response.ResultData.HasVal();
            }

            // A person without an ID card returns false, which stops that person's chain in
            // PushPersonnelAsync.
            return result;
        }
        /// <summary>
        /// Adds the person to the team on the project, or edits the record when the platform
        /// already has one of the same company.
        /// </summary>
        private async Task<bool> UpdateProjectWorkerAsync(PushPersonnelRequest personnel, string teamNo, AuthInfo auth)
        {
            // EntryTime is sent with seconds, HasContract is 1 whenever a contract is present, and
            // the bank card and branch number are taken from the salary account and become null
            // when there is no account.
            var worker = new ProjectWorker
            {
                CorpCode = personnel.CorpCode,
                TeamNo = teamNo,
                IdCardNumber = personnel.IDCard.IDNum,
                IsTeamLeader = personnel.IsTeamLeader ? 1 : 0,
                WorkType = GetWorkType(personnel).Item1,
                WorkerRole = personnel.IdentityType == 1 ? 2 : 1, // 用工角色：1 农民工，2 管理人员
                ManagerType = GetManagerType(personnel),
                Phone = personnel.Phone,
                EntryTime = personnel.EntryTime.ToString("yyyy-MM-dd HH:mm:ss"),
                HasContract = personnel.Constract.HasVal() ? 1 : 0,
                PayrollTopBankCode = GetBankCode(personnel.SalaryAccount),
                PayrollBankName = GetBankName(personnel.SalaryAccount),
                PayrollBankCardNumber = personnel.SalaryAccount?.BankCardNum,
                BankLinkNumber = personnel.SalaryAccount?.BranchNo
            };

            // The record is edited when the platform already has an active (Status 1) project
            // record for this ID number under the same company code, ignoring case; otherwise a
            // new record is added.
            var workers = await QueryProjectWorkerAsync(personnel.CorpCode, personnel.IDCard.IDNum, auth);
            var response = workers.Any(item => string.Equals(item.CorpCode, personnel.CorpCode, StringComparison.OrdinalIgnoreCase))
                ? await RequestServerCommonAsync<EditProjectWorkerRequest, string>(new EditProjectWorkerRequest(worker), auth)
                : await RequestServerCommonAsync<AddProjectWorkerRequest, string>(new AddProjectWorkerRequest(worker), auth);
            if (response.HasVal() && response.IsSuccessful)
            {
                if (response.ResultData.HasVal())
                {
                    personnel.OutId = response.ResultData;
                }
                // OutId and the write-back happen only on success; an empty ResultData leaves the
                // existing OutId as it is.
                await SyncWriteResult(response, personnel);
            }
            return response.HasVal() && response.IsSuccessful;
        }
        /// <summary>
        /// Sends the person's labour contract unless it is already on the platform. No contract, or
        /// a contract that already exists, returns true without sending.
        /// </summary>
        private async Task<bool> UpdateProjectWorkerContractAsync(PushPersonnelRequest request, AuthInfo auth)
        {
            bool result = true;
            if (request.HasVal() && request.IDCard.HasVal() && request.Constract.HasVal())
            {
                // Status 1 is taken to mean the contract already exists, so the platform is not
                // asked.
                var isExist = request.Status == 1 ? true : await ExistsProjectWorkerContractAsync(request.CorpCode, request.IDCard.IDNum, auth);
                if (isExist) return result;

                var contractImages = new List<Attachment>();
                var i = 0;
                // Keeps at most two images, each scaled to 1000×1000; failed downloads are skipped
                // and do not count. With pictures bad, a, b, c, the attachments are a as
                // {Id}_0.jpg and b as {Id}_1.jpg.
                foreach (var url in request.Constract.ContractPictures)
                {
                    var base64 = await GetFileBase64UriStringByUrl(url.ImageAbsoluteUri(), new Size(1000, 1000));
                    if (base64.HasVal())
                    {
                        contractImages.Add(new Attachment { Name = $"{request.Id}_{i}.jpg", Data = base64 });
                        i++;
                        if (i > 1) break;
                    }
                }

                var contract = new ProjectWorkerContract
                {
                    CorpCode = request.CorpCode,
                    IdCardNumber = request.IDCard.IDNum,
                    WorkerName = request.Name,
                    ContractPeriodType = 0,// 指定合同起止日期
                    StartDate = request.Constract.DateOfContract.ToString("yyyy-MM-dd"),
                    EndDate = request.Constract.ValidityPeriod.ToString("yyyy-MM-dd"),
                    Attachments = contractImages
                };
                var response = await RequestServerCommonAsync<AddProjectWorkerContractRequest, string>(new AddProjectWorkerContractRequest(contract), auth);
                result = response.HasVal() && response.IsSuccessful;
            }
            return result;
        }

        #endregion

        #region private methods

        private async Task<bool> IsCanUploadDataAsync(AuthInfo auth)
        {
            // True only when the platform answers with code 200 and application status 03; the
            // response is logged either way.
            var response = await RequestServerCommonAsync<ProjectQueryRequest, ProjectQueryResult>(new ProjectQueryRequest(), auth);
            _logger.LogInformation($"建信开太平监管平台->{JsonConvert.SerializeObject(response, JsonSettings)}");

            return response.Code == "200" && response.ResultData != null && response.ResultData.PrjApplyStatus != null && response.ResultData.PrjApplyStatus == "03";
        }

        /// <summary>
        /// Keeps only the endpoint from auth and takes the app key and secret from OrgOutId.
        /// </summary>
        private AuthInfo GetGeneralContractor(AuthInfo auth)
        {
            var result = new AuthInfo
            {
                EndPoint = auth.EndPoint
            };

            if (!string.IsNullOrWhiteSpace(auth.OrgOutId))
            {
                // The value must hold exactly one colon: k:s gives key k and secret s. Any other
                // shape leaves both credentials unset.
                var parts = auth.OrgOutId.Split(':');
                if (parts != null && parts.Length == 2)
                {
                    result.AppKey = parts[0];
                    result.AppSecret = parts[1];
                }
            }

            return result;
        }

        #endregion

        #region 信息格式处理

        /// <summary>
        /// Downloads the file and returns it as a Base64 string, or null when the download fails.
        /// </summary>
        private async Task<string> GetFileBase64StringByUrl(string url, Size? size = null)
        {
            byte[] result = null;
            if (!size.HasValue)
            {
                // Size.Empty is the marker for sending the file as downloaded, without resizing.
                size = Size.Empty;
            }
            using (var client = _clientFactory.CreateClient(ProviderName))
            using (var msg = new HttpRequestMessage(HttpMethod.Get, url))
            {
                try
                {
                    using var response = await client.SendAsync(msg);
                    response.EnsureSuccessStatusCode();
                    result = await response.Content.ReadAsByteArrayAsync();
                }
                catch (Exception)
                {
                    // Any HTTP or network failure, including a non-success status, becomes null
                    // rather than an exception.
                    result = null;
                }
            }

            // Only when a size is given is the image zoomed to that size and re-encoded as JPEG.
            if (result.HasVal() && result.Length > 0 && size.Value.Equals(Size.Empty) == false)
            {
                using var image = result.Zoom(size.Value, true);
                result = image.ToBytes(ImageFormat.Jpeg, 90);
            }

            return result.HasVal() ? Convert.ToBase64String(result) : null;
        }
        private async Task<string> GetFileBase64UriStringByUrl(string url, Size? size = null)
        {
            // A failed or empty download yields null rather than a data URI without data.
            var base64String = await GetFileBase64StringByUrl(url, size);
            if (base64String.IsEmpty())
            {
                return null;
            }

            // A resized image is always JPEG; otherwise the MIME type comes from the URL extension.
            return $"data:{(size.HasValue ? "image/jpeg" : Path.GetExtension(url).ContentType().ToLower())};base64,{base64String}";
        }
        #endregion

        #region http请求
        private async Task<UpstreamResultMessage<TResultData>> RequestServerCommonAsync<TRequest, TResultData>(TRequest request, AuthInfo auth) where TRequest : BaseRequest
        {
            // Gives typed platform calls a single entry point into RequestServer.
            return await RequestServer<TRequest, TResultData>(request, auth);
        }

        /// <summary>
        /// Never throws: every outcome, including exceptions, comes back as an
        /// UpstreamResultMessage whose IsSuccessful says whether it worked. Each response is
        /// logged.
        /// </summary>
        private async Task<UpstreamResultMessage<TResultData>> RequestServer<TRequest, TResultData>(TRequest request, AuthInfo auth) where TRequest : BaseRequest
        {
            try
            {
                var response = await RequestServerAsync<TRequest, TResultData>(request, auth);
                _logger.LogInformation($"建信开太平监管平台->{JsonConvert.SerializeObject(response, JsonSettings)}");

                // A null response, which has no code of its own, is reported as code 00001 with
                // the request type in the message.
                var result = (response == null) ? new UpstreamResultMessage<TResultData>
                {
                    Code = "00001",
                    IsSuccessful = false,
                    Message = $"{typeof(TRequest).FullName} 请求失败"
                } : new UpstreamResultMessage<TResultData>
                {
                    Code = response.Code.ToString(),
                    Message = response.Message,
                    IsSuccessful = response.HasVal() && response.IsSuccessful,
                    ResultData = response.Result
                };
                if (result.IsSuccessful)
                {
                    return result;
                }
                else
                {
                    // On failure both the platform's message and the serialized request are logged
                    // to help trace the call.
                    _logger.LogError($"{typeof(TRequest).FullName} 请求失败->{result.Message}");
                    _logger.LogError($"请求实例->{JsonConvert.SerializeObject(request, JsonSettings)}");
                }
                return result;
            }
            catch (Exception exp)
            {
                _logger.LogError(exp, exp.Message);
                // An exception is reported as code 00001, with the exception text in Error.
                return new UpstreamResultMessage<TResultData>
                {
                    Code = "00001",
                    Message = "程序异常",
                    IsSuccessful = false,
                    Error = exp.Message
                };
            }
        }

        /// <summary>
        /// Puts the endpoint, token and key onto the request itself, so the request object is
        /// changed. auth.EndPoint must be an absolute URI or new Uri throws. The paged queries call
        /// this method directly, so such exceptions reach their callers.
        /// </summary>
        async Task<ResponseResult<TResultData>> RequestServerAsync<TRequest, TResultData>(TRequest request, AuthInfo auth) where TRequest : BaseRequest
        {
            using var client = _clientFactory.CreateClient(ProviderName);
            request.EndPointBaseUri = new Uri(auth.EndPoint);
            request.Token = auth.AppKey;
            request.Key = auth.AppSecret;
            request.Logger = _logger;
            request.Service = _service;

            return await client.ExecuteAsyc<ResponseResult<TResultData>>(request, JsonSettings);
        }

        #endregion
    }
}
