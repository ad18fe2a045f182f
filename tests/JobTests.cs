/*
 * Runs each push of the service end to end through a Harness, one push per test. The three push
 * tests cover a project, its personnel and their salaries. Each checks the platform ids written
 * back onto the request objects, the messages the harness records and what harness queries return
 * afterwards. The personnel and salary tests push the project first, because their teams and
 * workers need the companies and payroll account it creates. The last test checks that the AES and
 * DES helpers return the text they encrypted.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.QianNan;
using VelraTro.Security.Upstream.QianNan.Request;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// One test for each job of the provider.
    /// </summary>
    public sealed class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// Harness and sees no other test's companies, teams or messages.
        /// </summary>
        private readonly Harness _harness = new Harness();

        /// <summary>
        /// xUnit calls Dispose after each test, which releases that test's Harness.
        /// </summary>
        public void Dispose() => _harness.Dispose();

        [Fact]
        public async Task PushProject_AddsCompaniesExceptSkippedTypesAndThePayrollAccount()
        {
            var request = Harness.Project();

            Assert.True(await _harness.Service.PushProjectAsync(new[] { request }, _harness.Auth));

            // The first company gets the first platform company number and the second keeps a null
            // OutId. Exactly one message is recorded, and it is for the first company.
            var corps = request.Corps.ToList();
            Assert.Equal("C000001", corps[0].OutId);
            Assert.Null(corps[1].OutId);
            Assert.Equal("C000001", (string)Assert.Single(_harness.Messages)["Entity"]["OutId"]);
            // The stand-in gives each company it takes a management team.
            var teams = await _harness.Ask(new QueryTeamRequest(new QueryTeam { PageIndex = 1, PageSize = 50 }));
            Assert.Equal(Harness.GeneralCorp, (string)Assert.Single(teams["rows"])["corpCode"]);
            // The project's payroll account is pushed as well, and the query expects exactly one
            // bank row with the code and account number fixed here.
            var bank = Assert.Single((await _harness.Ask(new QueryBankInfosRequest(new Page { PageIndex = 1, PageSize = 50 })))["rows"]);
            Assert.Equal("GYCB", (string)bank["bankCode"]);
            Assert.Equal("21000123456789012", (string)bank["bankNumber"]);
        }

        [Fact]
        public async Task PushPersonnel_SendsTeamWorkerProjectWorkerAndContract()
        {
            // The project goes first so that the company and payroll account exist before any team
            // or worker refers to them.
            await _harness.Service.PushProjectAsync(new[] { Harness.Project() }, _harness.Auth);
            var person = Harness.Person("522121198506204513");
            // A worker without an ID card photo, on a team with neither a leader name nor a leader ID number.
            var unphotographed = Harness.Person("522601199001011234");
            unphotographed.IDCard.Photograph = null;
            unphotographed.Team = new PersonnelTeam { Id = 602, Name = "木工班" };

            // Both people go in one call, and the second one shows that the push still succeeds
            // without a photo or team leader data.
            Assert.True(await _harness.Service.PushPersonnelAsync(new[] { person, unphotographed }, _harness.Auth));

            // The project push already created one team, so this person's team gets the second
            // platform team number, which is written back onto the request.
            Assert.Equal("T000002", person.Team.OutId);
            var team = await _harness.Ask(new QueryTeamRequest(new QueryTeam { PageIndex = 1, PageSize = 50, TeamNo = "T000002" }));
            Assert.Equal("李大山10钢筋班", (string)Assert.Single(team["rows"])["teamName"]);
            var worker = await _harness.Ask(new QueryWorkerBasicInfoRequest(new QueryWorkerBasicInfo { IdCardNumber = person.IDCard.IDNum }));
            // The .png photo is resized and so sent as JPEG.
            Assert.StartsWith("data:image/jpeg;base64,/9j/", (string)worker["headImageUrl"]);
            // Exactly one project worker exists for the ID number, and its id is the OutId written
            // back onto the person.
            var projectWorker = Assert.Single(await _harness.ProjectWorkers(person.IDCard.IDNum));
            Assert.Equal(person.OutId, (string)projectWorker["id"]);
            Assert.Equal("T000002", (string)projectWorker["teamNo"]);
            Assert.Equal("010", (string)projectWorker["workType"]);
            // The entry time is sent in the yyyy-MM-dd HH:mm:ss form.
            Assert.Equal("2026-03-05 08:00:00", (string)projectWorker["entryTime"]);
            var contracts = await _harness.Ask(new QueryProjectWorkerContractRequest(new QueryProjectWorkerContract { PageIndex = 1, PageSize = 50, IdCardNumber = person.IDCard.IDNum }));
            // One contract row is expected for the worker, carrying a single attachment.
            Assert.Single(Assert.Single(contracts["rows"])["attachments"]);
        }

        [Fact]
        public async Task PushSalary_SendsOnePayrollPerCompanyTeamAndMonth()
        {
            await _harness.Service.PushProjectAsync(new[] { Harness.Project() }, _harness.Auth);
            var leader = Harness.Person("522121198506204513");
            var worker = Harness.Person("522601199211083516");
            await _harness.Service.PushPersonnelAsync(new[] { leader, worker }, _harness.Auth);
            // Two salaries share the team and month 11 and one is for month 10 of the same team,
            // so two payrolls are expected.
            var salaries = new[] { Harness.Salary(leader, leader.Team.OutId, 11), Harness.Salary(worker, leader.Team.OutId, 11), Harness.Salary(leader, leader.Team.OutId, 10) };
            // Messages from the setup pushes are cleared so that the count below covers only the
            // salary push.
            _harness.Messages.Clear();

            Assert.True(await _harness.Service.PushSalaryAsync(salaries, _harness.Auth));

            // The two month-11 salaries share the first payroll number, and the month-10 salary
            // gets the second.
            Assert.Equal(new[] { "R000001", "R000001", "R000002" }, salaries.Select(salary => salary.OutId));
            // Each of the three salaries yields one successful message.
            Assert.Equal(3, _harness.Messages.Count(message => (bool)message["IsSuccessful"]));
        }

        [Fact]
        public void AesAndDes_DecryptWhatTheyEncrypt()
        {
            // The text holds Chinese characters, so the round trips also check that they survive
            // the encoding.
            const string text = "{\"idCardNumber\":\"522121198506204513\",\"workerName\":\"李大山\"}";

            // The AES key is 16 characters long and the DES key 8.
            var aes = AesEncrypt.Encrypt(text, "Sec8Demoqn-demo-");
            var des = DESEncrypt.Encrypt(text, "Sec8Demo");

            // Inequality only shows that the output is not the plain text; decrypting with the
            // same key must then give the text back.
            Assert.NotEqual(text, aes);
            Assert.NotEqual(text, des);
            Assert.Equal(text, AesEncrypt.Decrypt(aes, "Sec8Demoqn-demo-"));
            Assert.Equal(text, DESEncrypt.Decrypt(des, "Sec8Demo"));
            // A key too short for DES fails instead of sending the text as it is.
            Assert.ThrowsAny<ArgumentException>(() => DESEncrypt.Encrypt(text, "Sec8"));
        }
    }
}
