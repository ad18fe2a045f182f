/*
 * Checks the rules behind the pushes. An existing payroll account and project worker are edited
 * rather than added again, and an empty OrgOutId makes all three pushes return true with no
 * message recorded. A management person whose company has no management team throws FailException,
 * while platform refusals turn into a false result. Personnel bank accounts map to platform codes
 * and names, and the manager type defaults from the company type. Most tests push the project
 * first so that later pushes find their company and payroll account.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.Abstractions.Model;
using VelraTro.Security.Upstream.QianNan;
using VelraTro.Security.Upstream.QianNan.Request;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the pushes rest on.
    /// </summary>
    public sealed class RuleTests : IDisposable
    {
        /// <summary>
        /// A fresh Harness is created for each test, since xUnit constructs the class once per
        /// test.
        /// </summary>
        private readonly Harness _harness = new Harness();

        public void Dispose() => _harness.Dispose();

        [Fact]
        public async Task ExistingPayrollAccountAndProjectWorker_AreEditedNotAddedAgain()
        {
            // The first pass creates the payroll account and the project worker that the second
            // pass must edit.
            await _harness.Service.PushProjectAsync(new[] { Harness.Project() }, _harness.Auth);
            await _harness.Service.PushPersonnelAsync(new[] { Harness.Person("522121198506204513") }, _harness.Auth);
            // The same person is pushed again with a new phone and no team leader ID number.
            var again = Harness.Person("522121198506204513");
            again.Phone = "13900000000";
            again.Team.TeamLeaderIDNum = null;

            // The project is pushed again with a different branch name for its payroll account.
            Assert.True(await _harness.Service.PushProjectAsync(new[] { Harness.Project("贵阳银行股份有限公司花果园支行") }, _harness.Auth));
            Assert.True(await _harness.Service.PushPersonnelAsync(new[] { again }, _harness.Auth));

            // There is still one bank row and it keeps its first number, but it now carries the
            // new branch name, so the account was edited rather than added.
            var bank = Assert.Single((await _harness.Ask(new QueryBankInfosRequest(new Page { PageIndex = 1, PageSize = 50 })))["rows"]);
            Assert.Equal("B000001", (string)bank["bankNo"]);
            Assert.Equal("贵阳银行股份有限公司花果园支行", (string)bank["bankName"]);
            // Likewise there is one project worker for the ID number, now with the new phone.
            Assert.Equal("13900000000", (string)Assert.Single(await _harness.ProjectWorkers("522121198506204513"))["phone"]);
        }

        [Fact]
        public async Task EmptyOrgOutId_ReturnsTrueWithoutACall()
        {
            var auth = new AuthInfo { EndPoint = _harness.Auth.EndPoint, OrgOutId = "" };

            // Null lists also return true when the OrgOutId is empty.
            Assert.True(await _harness.Service.PushProjectAsync(null, auth));
            Assert.True(await _harness.Service.PushPersonnelAsync(null, auth));
            Assert.True(await _harness.Service.PushSalaryAsync(new[] { Harness.Salary(Harness.Person("522121198506204513"), "T000009", 11) }, auth));
            // No recorded message means no platform call was made for any of the three pushes.
            Assert.Empty(_harness.Messages);
        }

        [Fact]
        public async Task ManagementPerson_WhoseCompanyHasNoManagementTeam_Throws()
        {
            var manager = Harness.Person("520102198003152417");
            // IdentityType 1 makes this a management person. No project was pushed, so the company
            // has no management team, and the push throws rather than returning false.
            manager.IdentityType = 1;

            await Assert.ThrowsAsync<FailException>(() => _harness.Service.PushPersonnelAsync(new[] { manager }, _harness.Auth));
        }

        [Fact]
        public async Task PlatformRefusal_MakesThePushReturnFalse()
        {
            var project = Harness.Project();
            project.Corps.First().CorpName = null;
            var unnamed = Harness.Person("522601199211083516");
            unnamed.IDCard.Name = null;

            // The platform takes no payroll account without a branch name.
            Assert.False(await _harness.Service.PushProjectAsync(new[] { Harness.Project(null) }, _harness.Auth));
            Assert.False(await _harness.Service.PushProjectAsync(new[] { project }, _harness.Auth));
            Assert.False(await _harness.Service.PushPersonnelAsync(new[] { unnamed }, _harness.Auth));
            // The salary belongs to the refused person and names a team number that no push in
            // this test created.
            Assert.False(await _harness.Service.PushSalaryAsync(new[] { Harness.Salary(unnamed, "T000009", 11) }, _harness.Auth));
        }

        [Fact]
        public async Task PersonnelBankAccounts_AreMappedToThePlatformsCodesAndNames()
        {
            await _harness.Service.PushProjectAsync(new[] { Harness.Project() }, _harness.Auth);
            // The three accounts cover a short bank code, a longer code and an account without a
            // child bank name.
            var accounts = new[]
            {
                new PersonnelSalaryAccount { BankCode = 313, BankName = "城市商业银行", ChildBankName = "贵州银行", BankCardNum = "6214000000000001" },
                new PersonnelSalaryAccount { BankCode = 3130000, BankName = "城市商业银行", ChildBankName = "贵阳银行", BankCardNum = "6224000000000002" },
                new PersonnelSalaryAccount { BankCode = 402, BankName = "贵州省农村信用社", BankCardNum = "6231000000000003" }
            };
            // Each person gets an ID number that differs only in its last digit, along with one of
            // the accounts.
            var people = accounts.Select((account, i) => Harness.Person($"52260119921108351{i}", account)).ToArray();

            Assert.True(await _harness.Service.PushPersonnelAsync(people, _harness.Auth));

            // Task.WhenAll keeps input order, so the results line up with the people and the
            // accounts.
            var sent = await Task.WhenAll(people.Select(async person => Assert.Single(await _harness.ProjectWorkers(person.IDCard.IDNum))));
            Assert.Equal(new[] { "ZYCBANK", "GYCB", "402" }, sent.Select(worker => (string)worker["payrollTopBankCode"]));
            // Where a child bank name is given it is sent as the bank name; otherwise the
            // platform's name for the code is sent.
            Assert.Equal(new[] { "贵州银行", "贵阳银行", "农村信用社（含北京农村商业银行）、东莞农信" }, sent.Select(worker => (string)worker["payrollBankName"]));
        }

        [Fact]
        public async Task ManagerType_DefaultsByCompanyType()
        {
            await _harness.Service.PushProjectAsync(new[] { Harness.Project() }, _harness.Auth);
            // Four management people get company types 9, 8, 7 and 1, and one ordinary worker is
            // added after the loop.
            var corpTypes = new[] { 9, 8, 7, 1 };
            var people = corpTypes.Select((corpType, i) => Harness.Person($"52010219800315241{i}")).ToList();
            for (var i = 0; i < corpTypes.Length; i++)
            {
                people[i].IdentityType = 1;
                people[i].CorpType = corpTypes[i];
                // Every manager has the same position name, so the manager type can differ only by
                // company type.
                people[i].PositionName = "门卫";
            }
            people.Add(Harness.Person("522601199211083519"));

            Assert.True(await _harness.Service.PushPersonnelAsync(people, _harness.Auth));

            var sent = await Task.WhenAll(people.Select(async person => Assert.Single(await _harness.ProjectWorkers(person.IDCard.IDNum))));
            // Types 9 and 8 get distinct manager types and 7 and 1 fall back to the same default.
            // The ordinary worker is sent an empty manager type.
            Assert.Equal(new[] { "1013", "1011", "1099", "1099", "" }, sent.Select(worker => (string)worker["managerType"]));
            // Management people are sent with workerRole 2 and the ordinary worker with workerRole
            // 1.
            Assert.Equal(new[] { 2, 2, 2, 2, 1 }, sent.Select(worker => (int)worker["workerRole"]));
        }
    }
}
