using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using VelraTro;
using VelraTro.CAP;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.Abstractions.Model;
using VelraTro.Security.Upstream.QianNan.Request;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The provider joined as a host joins it, its named HttpClient reaching the platform's stand-in
    /// in this process, and the messages it publishes recorded.
    /// </summary>
    public sealed class Harness : IDisposable, ICapPublisher
    {
        /// <summary>
        /// Codes of the two corps that Project pushes; Person and Salary put their worker under the
        /// first.
        /// </summary>
        public const string GeneralCorp = "91520102MA6H7K3Q2X";
        public const string OtherCorp = "91520103MA6J2L8R5T";
        private const string AppKey = "qn-demo-app-0001";
        private const string AppSecret = "Sec8Demo";

        private readonly WebApplicationFactory<Program> _platform = new WebApplicationFactory<Program>();
        private readonly WebApplication _host;

        public Harness()
        {
            var builder = WebApplication.CreateBuilder();
            builder.Services.AddQianNanRealNameService();
            builder.Services.AddSingleton<ICapPublisher>(this);
            builder.Services.ConfigureHttpClientDefaults(client => client.ConfigurePrimaryHttpMessageHandler(() => _platform.Server.CreateHandler()));
            _host = builder.Build();
            Service = _host.Services.GetRequiredService<BaseRealNameService>();
        }

        public BaseRealNameService Service { get; }

        public AuthInfo Auth { get; } = new AuthInfo { EndPoint = "http://localhost/", OrgOutId = $"{AppKey}:{AppSecret}" };

        public List<JObject> Messages { get; } = new List<JObject>();

        /// <summary>
        /// The message name is dropped: only the content, converted to a JObject, is kept, in
        /// publishing order, for the life of the harness.
        /// </summary>
        public Task PublishAsync<T>(string name, T contentObj, CancellationToken cancellationToken = default)
        {
            Messages.Add(JObject.FromObject(contentObj));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks the stand-in with one of the provider's own requests and gives the result.
        /// </summary>
        public async Task<JToken> Ask(BaseRequest request)
        {
            request.EndPointBaseUri = new Uri(Auth.EndPoint);
            request.Token = AppKey;
            request.Key = AppSecret;
            using var client = _platform.CreateClient();
            var answer = await client.ExecuteAsyc<JObject>(request, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DateParseHandling = DateParseHandling.None });
            Assert.True((bool)answer["success"], (string)answer["message"]);
            return answer["result"];
        }

        public async Task<JArray> ProjectWorkers(string idCardNumber)
        {
            return (JArray)(await Ask(new QueryProjectWorkerRequest(new QueryProjectWorker { PageIndex = 1, PageSize = 50, IdCardNumber = idCardNumber })))["rows"];
        }

        /// <summary>
        /// branchName lets a test push the same payroll account again with only the branch name
        /// changed.
        /// </summary>
        public static PushProjectRequest Project(string branchName = "贵阳银行股份有限公司南明支行")
        {
            return new PushProjectRequest
            {
                Corps = new[]
                {
                    new PushProjectCorp { CorpCode = GeneralCorp, CorpName = "贵州黔建建设工程有限公司", CorpType = 1, District = 520102, FoundedDate = new DateTime(2009, 4, 16) },
                    new PushProjectCorp { CorpCode = OtherCorp, CorpName = "贵阳筑诚工程监理咨询有限公司", CorpType = 7, District = 520103, FoundedDate = new DateTime(2012, 9, 3) }
                },
                Salary = new SalaryAccount { BankCode = 313, BankName = "城市商业银行", ChildBankName = "贵阳银行", BankCardNum = "21000123456789012", BranchName = branchName, BranchNo = "313701000125" }
            };
        }

        /// <summary>
        /// A worker of the general contractor's steel team, with a .png photo and one contract picture.
        /// </summary>
        public static PushPersonnelRequest Person(string idCardNumber, PersonnelSalaryAccount account = null)
        {
            return new PushPersonnelRequest
            {
                Id = 3002,
                Name = "李大山",
                CorpCode = GeneralCorp,
                CorpName = "贵州黔建建设工程有限公司",
                CorpType = 1,
                IdentityType = 2,
                WorkType = (WorkType)10,
                Phone = "13708512345",
                EntryTime = new DateTime(2026, 3, 5, 8, 0, 0),
                IDCard = new IDCard { Name = "李大山", IDNum = idCardNumber, Photograph = "http://localhost/photo.png" },
                Team = new PersonnelTeam { Id = 601, Name = "钢筋班", TeamLeaderName = "李大山", TeamLeaderPhone = "13708512345", TeamLeaderIDNum = idCardNumber, EntryTime = new DateTime(2026, 3, 5) },
                Constract = new LaborContract { ContractPictures = new[] { "http://localhost/photo.png" }, DateOfContract = new DateTime(2026, 3, 5), ValidityPeriod = new DateTime(2026, 12, 31) },
                SalaryAccount = account ?? new PersonnelSalaryAccount { BankCode = 103, BankName = "中国农业银行", BankCardNum = "6228480012345678912" }
            };
        }

        /// <summary>
        /// teamNo is the platform's team number, carried in TeamOutId. Month must be 1 to 12, or
        /// DateTime throws; month 4 gives the first of April as pay month and the 28th of April as
        /// pay date, in the year fixed here.
        /// </summary>
        public static PushSalaryRequest Salary(PushPersonnelRequest person, string teamNo, int month)
        {
            return new PushSalaryRequest
            {
                Personnel = new Personnel { CorpCode = person.CorpCode, TeamOutId = teamNo, IDCard = person.IDCard },
                PaySalary = new PaySalary { Month = new DateTime(2026, month, 1), SalariesPayable = 8600, ActuallyPaidSalary = 8600, PayDate = new DateTime(2026, month, 28) },
                SalaryAccount = person.SalaryAccount
            };
        }

        public void Dispose()
        {
            ((IDisposable)_host).Dispose();
            _platform.Dispose();
        }
    }
}
