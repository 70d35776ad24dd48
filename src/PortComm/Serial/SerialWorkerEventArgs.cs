/*
 * An empty class with a parameterless constructor; unlike CommWorkerEventArgs, it does not derive
 * from EventArgs.
 */
using PortComm.Worker;
using CommException;
//
namespace PortComm.Serial
{//
    public class SerialWorkerEventArgs
    {//

        /// <summary>
        ///     ▣ 생성자
        /// </summary>
        public SerialWorkerEventArgs() { 
		}
	}
}
