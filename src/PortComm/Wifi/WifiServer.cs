using CommException;
using PortComm.Wifi;
using Where = PortComm.Server.CommServer;

namespace PortComm.Wifi
{
    /// <summary>
    ///     Wifi Communication Server
    /// </summary>
    public class WifiServer : Where
    {
        #region (1) 서비스 작업

        /// <summary>
        ///     ▣ 백그라운드 서비스 작업 내용 (override)
        /// </summary>
        protected override void DoServiceWork()
        {
            // Run and Stop events bracket the loop, so ServiceStop is raised only after the loop
            // exits.
            ServiceRun_RaiseEvent();
            Wifi2SerialCommService();
            ServiceStop_RaiseEvent();
        }

        /// <summary>
        ///     ▣ Wifi2Serial Communication 처리
        /// </summary>
        void Wifi2SerialCommService()
        {
            // This loop does no work and spins a full core until Stop sets isWaitStop.
            do
            {
            } while (!isWaitStop);
        }
        #endregion
    }
}
