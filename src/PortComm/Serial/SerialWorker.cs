/*
 * A CommWorker that overrides nothing, so running it starts a thread whose DoWork returns at once.
 */
using PortComm.Worker;
using CommException;
//
namespace PortComm.Serial
{//

    public class SerialWorker : CommWorker
    {
        #region (1) 초기화 작업

        /// <summary>
        ///     ▣ 생성자
        /// </summary>
        public SerialWorker() { 
		}
        #endregion
	}
}
