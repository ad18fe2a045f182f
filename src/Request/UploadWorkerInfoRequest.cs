/*
 * Uploads a WorkerBasicInfo to the worker basic-info endpoint, signed and encrypted into
 * requestJson by BaseRequest<TData>.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{

    [PostRequest("worker/workerBasicInfo/uploadWorkerInfo", ContentType = "application/json")]
    public class UploadWorkerInfoRequest : BaseRequest<WorkerBasicInfo>
    {
        public UploadWorkerInfoRequest(WorkerBasicInfo data) : base(data) { }
    }
}
