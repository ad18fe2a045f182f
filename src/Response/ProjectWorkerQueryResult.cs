/*
 * Holds a worker as a query returns it: ProjectWorkerModel plus the entry date, the exit time and
 * an integer IsExit flag.
 */
using VelraTro.Security.Upstream.QianNan.Model;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class ProjectWorkerQueryResult : ProjectWorkerModel
    {
        [JsonProperty("indate")]
        [Required]
        public string Indate { get; set; }

        [JsonProperty("exitTime")]
        public string ExitTime { get; set; }

        [JsonProperty("isExit")]
        public int IsExit { get; set; }
    }
}
