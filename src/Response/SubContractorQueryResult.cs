/*
 * Holds a subcontractor as a query returns it, using the same JSON names as SubContractor but
 * without InviteCompany. InviteType, CorpCode, PmName and PmPhone carry JsonRequired, so Json.NET
 * throws when reading a response that lacks any of them or holds null for one.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class SubContractorQueryResult
    {
        [JsonProperty("inviteType")]
        [JsonRequired]
        public string InviteType { get; set; }

        [JsonProperty("corpCode")]
        [JsonRequired]
        public string CorpCode { get; set; }

        [JsonProperty("pmName")]
        [JsonRequired]
        public string PmName { get; set; }

        [JsonProperty("pmPhone")]
        [JsonRequired]
        public string PmPhone { get; set; }

        [JsonProperty("pmIDCardNumber")]
        public string PmIDCardNumber { get; set; }

        [JsonProperty("pmIDCardType")]
        public string PmIDCardType { get; set; }

        [JsonProperty("entryTime")]
        public string EntryTime { get; set; }

        [JsonProperty("exitTime")]
        public string ExitTime { get; set; }

        [JsonProperty("images")]
        public List<string> Images { get; set; }
    }
}
