/*
 * Posts a ProjectWorkerAttendance record to the attendance add endpoint; BaseRequest<TData> signs
 * the request and encrypts the record into requestJson.
 */
using VelraTro.Security.Model;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    [PostRequest("openapi/projectWorkerAttendance/add", ContentType = "application/json")]
    public class AddProjectWorkerAttendanceRequest : BaseRequest<ProjectWorkerAttendance>
    {
        public AddProjectWorkerAttendanceRequest(ProjectWorkerAttendance data) : base(data) { }
    }
}
