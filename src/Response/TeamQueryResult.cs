/*
 * Holds one team from a team query: its number, corporation, work type, name, entry and exit
 * times, head count, status codes and the head man's identity code.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class TeamQueryResult
    {
        [JsonProperty("teamNo")]
        public string TeamNo { get; set; }

        [JsonProperty("corpCode")]
        public string CorpCode { get; set; }

        [JsonProperty("workType")]
        public string WorkType { get; set; }

        [JsonProperty("teamName")]
        public string TeamName { get; set; }

        [JsonProperty("entryTime")]
        public string EntryTime { get; set; }

        /// <summary>
        /// Serialized under ExitTime with a capital E. When reading, Json.NET falls back to a
        /// case-insensitive name match.
        /// </summary>
        [JsonProperty("ExitTime")]
        public string ExitTime { get; set; }

        [JsonProperty("personNum")]
        public int PersonNum { get; set; }

        [JsonProperty("teamStatus")]
        public int TeamStatus { get; set; }

        [JsonProperty("headManStatus")]
        public int HeadManStatus { get; set; }

        [JsonProperty("identityCode")]
        public string IdentityCode { get; set; }
    }
}
