//
namespace PortComm.Worker
{
//
    public class CommWorkerParam
    {
    }
}
