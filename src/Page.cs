/*
 * Paging request parameters serialized as pageIndex and pageSize; nothing here enforces the
 * documented start at 1 or the limit of 20.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    public class Page
    {
        /// <summary>
        /// 分页码，从1开始
        /// </summary>
        [JsonProperty("pageIndex")]
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页显示条数，最大20
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
    }
}
