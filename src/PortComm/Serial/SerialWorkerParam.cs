/*
 * An empty class with a parameterless constructor; it does not derive from CommWorkerParam, so
 * CommWorker.Run cannot take it.
 */
using PortComm.Worker;
using CommException;
//
namespace PortComm.Serial
{//

    public class SerialWorkerParam
    {

        #region (1) 초기화 작업

        /// <summary>
        ///     ▣ 생성자
        /// </summary>
        public SerialWorkerParam() {
			//
		}
        #endregion
	}
}
