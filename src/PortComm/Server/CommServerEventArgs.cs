/*
 * Event data for CommServer events; Message defaults to empty, and ExceptionObject is filled only
 * when HasException is raised.
 */
using System;
//
namespace PortComm.Server
{
    //
    public class CommServerEventArgs : EventArgs
    {
        private string message = "";
        public string Message { get { return message; } set { message = value; } }
        //
        private Exception exceptionObject = null;
        public Exception ExceptionObject { get { return exceptionObject; } set { exceptionObject = value; } }
    }
}
