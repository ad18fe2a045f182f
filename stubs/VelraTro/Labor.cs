// Stands in for the larger platform's labour model library (VelraTro.Security.Model.Labor): the data
// that the host hands to a provider, with the members that the provider reads. Not the platform's
// own code; written from its callers.
using System;
using System.Collections.Generic;

namespace VelraTro.Security.Model.Labor
{
    public enum PoliticsType
    {
        未知 = 0,
        未维护 = 99
    }

    public enum Nation
    {
    }

    public enum EducationalLevel
    {
    }

    /// <summary>
    /// A work type; its numbers are the supervision platform's work-type codes.
    /// </summary>
    public enum WorkType
    {
    }

    public class SalaryAccount
    {
        public long BankCode { get; set; }

        public string BankName { get; set; }

        public string ChildBankName { get; set; }

        public string BankCardNum { get; set; }

        public string BranchName { get; set; }

        public string BranchNo { get; set; }
    }

    public class PersonnelSalaryAccount
    {
        public long BankCode { get; set; }

        public string BankName { get; set; }

        public string ChildBankName { get; set; }

        public string BankCardNum { get; set; }

        public string BranchNo { get; set; }
    }

    public class PushProjectCorp
    {
        public string CorpCode { get; set; }

        public string CorpName { get; set; }

        public int CorpType { get; set; }

        public long District { get; set; }

        public DateTime FoundedDate { get; set; }

        public string PMIdCard { get; set; }

        public string PMName { get; set; }

        public string PMPhone { get; set; }

        public string OutId { get; set; }
    }

    public class PushProjectRequest
    {
        public IEnumerable<PushProjectCorp> Corps { get; set; }

        /// <summary>
        /// The general contractor's payroll account.
        /// </summary>
        public SalaryAccount Salary { get; set; }
    }

    public class IDCard
    {
        public string Name { get; set; }

        public string IDNum { get; set; }

        public Nation Nation { get; set; }

        public string Address { get; set; }

        public string Authority { get; set; }

        /// <summary>
        /// Photo URLs, separated by ',' or ';'.
        /// </summary>
        public string Photograph { get; set; }
    }

    public class Personnel
    {
        public string CorpCode { get; set; }

        public string TeamOutId { get; set; }

        public IDCard IDCard { get; set; }

        public string Mugshot { get; set; }

        public EducationalLevel EducationalLevel { get; set; }

        public PoliticsType PoliticalStatus { get; set; }

        public string EmergencyContact { get; set; }

        public string EmergencyContactPhone { get; set; }
    }

    public class PersonnelTeam
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string TeamLeaderName { get; set; }

        public string TeamLeaderPhone { get; set; }

        public string TeamLeaderIDNum { get; set; }

        public DateTime EntryTime { get; set; }

        public string OutId { get; set; }
    }

    public class LaborContract
    {
        public IEnumerable<string> ContractPictures { get; set; }

        public DateTime DateOfContract { get; set; }

        public DateTime ValidityPeriod { get; set; }
    }

    public class PushPersonnelRequest : Personnel
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string CorpName { get; set; }

        public int CorpType { get; set; }

        /// <summary>
        /// 1 for management staff.
        /// </summary>
        public int IdentityType { get; set; }

        public string PositionName { get; set; }

        public bool IsTeamLeader { get; set; }

        public WorkType WorkType { get; set; }

        public string Phone { get; set; }

        public DateTime EntryTime { get; set; }

        public int Status { get; set; }

        public PersonnelTeam Team { get; set; }

        public LaborContract Constract { get; set; }

        public PersonnelSalaryAccount SalaryAccount { get; set; }

        public string OutId { get; set; }
    }

    public class PaySalary
    {
        public DateTime Month { get; set; }

        public decimal SalariesPayable { get; set; }

        public decimal ActuallyPaidSalary { get; set; }

        public bool IsBackPay { get; set; }

        public DateTime PayDate { get; set; }
    }

    public class PushSalaryRequest
    {
        public Personnel Personnel { get; set; }

        public PaySalary PaySalary { get; set; }

        public PersonnelSalaryAccount SalaryAccount { get; set; }

        public string OutId { get; set; }
    }
}

namespace VelraTro.Security.Model.Enums.Common
{
    /// <summary>
    /// How an attendance was taken.
    /// </summary>
    public enum AttendWay
    {
        FACE,
        CARD,
        ID_CARD,
        MANUAL,
        APP,
        IRIS
    }
}
