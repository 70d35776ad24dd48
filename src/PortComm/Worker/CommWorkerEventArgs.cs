/*
 * Event data for CommWorker events; Message defaults to empty and carries WorkMessageUpdate text,
 * while ExceptionObject stays null except for HasException.
 */
using System;
//
namespace PortComm.Worker
{
//
    public class CommWorkerEventArgs : EventArgs
    {
        private string message = "";
        public string Message { get { return message; } set { message = value; } }
        //
        private Exception exceptionObject = null;
        public Exception ExceptionObject { get { return exceptionObject; } set { exceptionObject = value; } }
    }
}
