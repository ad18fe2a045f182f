/*
 * Reuses WorkerUpdate unchanged as the shape of a worker query result.
 */
using VelraTro.Security.Upstream.QianNan.Request;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class WorkerQueryResult : WorkerUpdate
    {

    }
}
