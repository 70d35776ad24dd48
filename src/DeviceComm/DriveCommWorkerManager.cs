/*
 * Declares a public class in this namespace that has no members.
 */
namespace DeviceComm
{
    public class DriveCommWorkerManager
    {
    }
}
