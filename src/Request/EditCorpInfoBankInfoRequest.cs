/*
 * Posts a BankInfo to the corporate bank-info edit endpoint, signed and encrypted into requestJson
 * by BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("corpBankInfo/projectCorpInfoBankInfos/editCorpInfoBankInfo", ContentType = "application/json")]
    public class EditCorpInfoBankInfoRequest : BaseRequest<BankInfo>
    {
        public EditCorpInfoBankInfoRequest(BankInfo data) : base(data) { }
    }
}
