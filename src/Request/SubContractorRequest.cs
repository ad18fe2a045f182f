/*
 * Adds a subcontractor to a project by posting a SubContractor as a plain nested requestJson
 * object. InviteType and CorpCode carry JsonRequired, so Json.NET throws if either is null at
 * serialization. The inviting company, the entry and exit times, the project manager details and
 * the image list are optional.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using VelraTro.Security.Upstream.QianNan.Model;
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectSubContractor/Add", ContentType = "application/json")]
    public class SubContractorRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public SubContractor RequestJson { get; set; }
    }

    public class SubContractor
    {
        [JsonProperty("inviteType")]
        [JsonRequired]
        public string InviteType { get; set; }

        [JsonProperty("corpCode")]
        [JsonRequired]
        public string CorpCode { get; set; }

        [JsonProperty("inviteCompany")]
        public InviteCompany InviteCompany { get; set; }

        /// <summary>
        /// Entry and exit times are plain strings, so the caller must format them.
        /// </summary>
        [JsonProperty("entryTime")]
        public string EntryTime { get; set; }

        [JsonProperty("exitTime")]
        public string ExitTime { get; set; }

        [JsonProperty("pmIDCardNumber")]
        public string PmIDCardNumber { get; set; }

        [JsonProperty("pmIDCardType")]
        public string PmIDCardType { get; set; }

        [JsonProperty("pmName")]
        public string PmName { get; set; }

        [JsonProperty("pmPhone")]
        public string PmPhone { get; set; }

        [JsonProperty("images")]
        public List<string> Images { get; set; }
    }
}
