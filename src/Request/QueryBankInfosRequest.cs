/*
 * Pages through corporate bank info. The parameterless constructor sends a new Page, so the paging
 * fields keep their defaults.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("corpBankInfo/projectCorpInfoBankInfos/queryPageList", ContentType = "application/json")]
    public class QueryBankInfosRequest : BaseRequest<Page>
    {
        public QueryBankInfosRequest() : this(new Page()) { }

        public QueryBankInfosRequest(Page data) : base(data) { }
    }
}
