/*
 * Updates a subcontractor by posting a SubContractorUpdate as a plain nested requestJson object.
 * CorpCode is its only JsonRequired field, so serializing with it null throws. Unlike
 * SubContractor, it has no InviteType and no InviteCompany; the project manager fields, the times
 * and the images are optional.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("api/ProjectSubContractor/Update", ContentType = "application/json")]
    public class SubContractorUpdateRequest : BaseRequest
    {
        [JsonProperty("requestJson")]
        public SubContractorUpdate RequestJson { get; set; }
    }

    public class SubContractorUpdate
    {
        [JsonProperty("corpCode")]
        [JsonRequired]
        public string CorpCode { get; set; }

        [JsonProperty("pmName")]
        public string PmName { get; set; }

        [JsonProperty("pmPhone")]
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
