/*
 * Holds one page of rows plus the paging totals from a list response.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class PageResponse<TItem>
    {
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        [JsonProperty("pageIndex")]
        public int PageIndex { get; set; }

        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        /// <summary>
        /// True while rows remain beyond this page. For example, PageSize 20, PageIndex 2 and
        /// TotalCount 45 give 40 &lt; 45, so true; PageIndex 3 gives 60, so false.
        /// </summary>
        public bool IsHasNextPage => PageSize * PageIndex < TotalCount;

        [JsonProperty("rows")]
        public IEnumerable<TItem> Rows { get; set; }
    }
}
