/*
 * Switches servo-on off for one axis. After login and drive matching it sends the disable task
 * built by DriveSonToggleWorker, then reads the drive state back into the shared
 * DriveSonToggleData so that SonIsOn reflects the result. Unlike the toggle in the base class, it
 * never reads the state first, so it sends the disable writes whatever state the drive is in.
 */
using System.Windows.Forms;

using DeviceComm.Drive;
using ServoLib.Language;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveSonOffWorker : DriveSonToggleWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            {
                uint matchRes = MatchOnlineDriveInfo();
                // Only a match result of 10000u runs the service, while LogOut and WorkEnd follow
                // either way.
                if (matchRes == 10000u)
                {
                    MatchDriveInfoEnd_RaiseEvent(matchRes);
                    
                    // Run service !
                    SonOff_Run();
                }
                else
                {
                    MatchDriveInfoEnd_RaiseEvent(matchRes);
                }
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }
        
        private void SonOff_Run()
        {
            // The parameter, its Data and the AxisInfoObject must all be present. Any null ends
            // the run before a task event is raised.
            DriveSonToggleWorkerParameter param = theWorkerParam as DriveSonToggleWorkerParameter;
            if (null == param)
            {
                return;
            }

            DriveSonToggleData data = param.Data;
            if (null == data)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (null == axisInfo)
            {
                return;
            }

            // ------------------------------------------------------------
            // Disable Son
            // ------------------------------------------------------------
           
			
			// Disable Son : 7C0.14(IO D14 : Force SON)  ----------------------------------------------------------------------
			{
                DrvCommTask task = DisableSON_CreateCommTask(1, data, axisInfo);
                TaskStart_RaiseEvent(task);

                int execRes = ExecuteDrvCommTask(task);
                Delay(1 * 50);

                TaskEnd_RaiseEvent(task);

                // A failed disable skips the read-back, so DriveState keeps whatever value it had
                // before.
                if (1 != execRes)
                {
                    return;
                }
			}
			
           
            // ------------------------------------------------------------
            // Read drive state
            // ------------------------------------------------------------

            // step 2.
            {
                DrvCommTask task = ReadDriveState_CreateCommTask(2, data, axisInfo);
                this.TaskStart_RaiseEvent(task);

                int execRes = ExecuteDrvCommTask(task);
                // Nothing follows the read-back, so a failure here leaves DriveState unchanged and
                // TaskEnd still fires.
                if (1 == execRes)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }

                Delay(1 * 50);
                this.TaskEnd_RaiseEvent(task);
            }
        }

    }
}
