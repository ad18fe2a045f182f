/*
 * Posts a BankInfo to the corporate bank-info add endpoint, signed and encrypted into requestJson
 * by BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("corpBankInfo/projectCorpInfoBankInfos/addCorpInfoBankInfo", ContentType = "application/json")]
    public class AddCorpInfoBankInfoRequest : BaseRequest<BankInfo>
    {
        public AddCorpInfoBankInfoRequest(BankInfo data) : base(data) { }
    }
}
