//
namespace PortComm.Server
{
//
    public class CommServerParam
    {
    }
}
