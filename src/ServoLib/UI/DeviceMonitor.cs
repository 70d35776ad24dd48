/*
 * Polls one device over a CommServer on a background thread and reports its state through the
 * CheckDeviceState event. Start stores the server and device serial, then launches Run. On each
 * cycle, Run passes a mutex gate, sleeps, and reads a parameter block from the device. Suspend
 * holds that mutex to block the loop and Resume releases it. Stop unblocks the loop and then joins
 * the thread.
 */
using System;
using System.Threading;
using PortComm.Server;

namespace ServoLib.UI
{
	/// <summary>
	/// 设备监控类
	/// </summary>
	public class DeviceMonitor : IDisposable
	{
		#region 成员
		private CommServer	commServer;
		private uint		deviceSn;
		private Thread		workerThread;
		private Mutex		mutex;
		/// <summary>
		/// One instance is reused for every event, so handlers see it overwritten on the next
		/// cycle, and DeviceState keeps its old value when a read fails.
		/// </summary>
		private DeviceMonitorEventArgs eventArgs;
		private bool		isRunning = false;
		private bool		isSuspended = false;
		private bool		isCheckDeviceState = true; //判断是否进行设备状态检查，少量命令状态检查时会失败，导致反复弹出"通信失败"窗口
		
		//执行间隔设置
		private int			exeCycle = 600;				//600ms
		#endregion

		#region 事件
		public event System.EventHandler CheckCommState;
		public event System.EventHandler CheckDeviceState;
		#endregion

		#region 构造与析构
		public DeviceMonitor()
		{
			mutex = new Mutex();
			eventArgs = new DeviceMonitorEventArgs();
		}

		public void Dispose()
		{
			Stop();
		}
		#endregion

		#region 启动与停止
		public void Start(CommServer server, uint devSn)
		{
			if (isRunning == true) return;

			commServer	= server;
			deviceSn	= devSn;
			workerThread	= new Thread(this.Run);
			isSuspended = false;
			isRunning	= true;
			// Runs before the worker starts, so the first poll comes at least about 1.6 s after
			// Start (1000 ms here plus the 600 ms cycle).
			Start_Delay();
			workerThread.Start();
			while (!workerThread.IsAlive) ;	//等待线程启动完成
		}

		private void Start_Delay()
		{
			Thread.Sleep(1000);
		}
		#endregion

		#region 挂起与恢复监控
		public void Suspend()
		{
			// The calling thread takes the mutex and keeps it, so Run blocks at its next WaitOne.
			// Resume must be called from this same thread, because a Mutex is owned by the thread
			// that acquired it.
			if (isRunning == true && isSuspended == false) 
			{
				mutex.WaitOne();
				isSuspended = true;
			}
		}

		public void Resume()
		{
			if (isRunning == true && isSuspended == true)
			{
				mutex.ReleaseMutex();
				isSuspended = false;
			}
		}

		public void Stop()
		{
			if (isRunning == true) 
			{
				// Releasing first lets a blocked Run pass its gate and see isRunning false;
				// otherwise Join would wait forever.
				if (true == isSuspended) 
				{
					Resume();
				}
				isRunning = false;	
				workerThread.Join();
				workerThread = null;
				commServer = null;
			}
		}
		#endregion

		#region 设备状态监测控制
		public void CheckDeviceState_Pause()
		{
			if (isCheckDeviceState) 
			{
				isCheckDeviceState = false;
			}
		}
		public void CheckDeviceState_Resume()
		{
			if (isCheckDeviceState == false)
			{
				isCheckDeviceState = true;
			}
		}	
		#endregion

		#region 工作线程
		private void Run()
		{
			while (isRunning)
			{
				// Taking and at once releasing the mutex acts as a gate that only waits while
				// Suspend holds it.
				mutex.WaitOne();
				mutex.ReleaseMutex();

				//休息一会儿
				Thread.Sleep(exeCycle);

				CheckCommState_RiseEvent();
				CheckDeviceState_RiseEvent();
			}
		}
		
		private void CheckCommState_RiseEvent()
		{
			if (null == commServer) return;
			
		}

		private void CheckDeviceState_RiseEvent()
		{
			if (isCheckDeviceState == false) 
			{
				return;
			}

			if (null == commServer) return;
			
			//读取设备状态
			uint[] pn = new uint[3]{ deviceSn, 0x406, 2 }; //读取PN反馈错误信息

			//读取设备状态 U写法
			uint logCommID = commServer.LogIn();
			// The request is sent under its login ID and its status is then polled. Only a status
			// of 20013 leads to copying two bytes, and only a buffer status of 10000 updates
			// DeviceState.
			commServer.ReadPn(logCommID, pn);
			uint status = ReadDeviceState_Wait(logCommID);
			eventArgs.CommResult = status;
			
			//读取PN数据
			if ((uint)20013 == status) 
			{
				byte[] buffer = new byte[2];
				status = commServer.ReadBuffer(logCommID, pn[2], buffer);
				if ((uint)10000 == status) 
				{
					eventArgs.DeviceState = BitConverter.ToUInt16(buffer, 0);
				}
			}
			//结束通信
			commServer.LogOut(logCommID);
			
			//触发事件
			if (CheckDeviceState != null) 
			{
				// Raised on the worker thread on every enabled cycle, whether or not the read
				// succeeded, after the login has been closed.
				CheckDeviceState(this, eventArgs);
			}
		}

		/// <summary>
		/// Polls ReadStatus up to 51 times (count 50 down to 0), sleeping 5 ms between tries, so it
		/// gives up after about 255 ms and returns the last status read.
		/// </summary>
		private uint ReadDeviceState_Wait(uint commID)
		{
			uint status = 0;
			int count = 50;

			while (count >= 0)
			{
				//读取通信状态
				status = commServer.ReadStatus(commID);
				if ((uint)20013 == status)
				{
					break;
				}

				//休息一小会儿
				System.Threading.Thread.Sleep(5);
				--count;
			}
			return status;
		}
		#endregion
	}

	/// <summary>
	/// 设备监控参数
	/// </summary>
	public class DeviceMonitorEventArgs : EventArgs
	{
		#region 通信状态
        public uint CommResult
        {
            get { return this.commResult; }
            set { this.commResult = value; }
        }
		
		/// <summary>
		/// DeviceMonitor never sets this; it only writes CommResult and DeviceState.
		/// </summary>
		public uint CommState
		{
			get { return this.commState; }
			set { this.commState = value; }
		}

		public uint DeviceState
		{
			get { return this.deviceState; }
			set { this.deviceState = value; }
		}
		#endregion

		#region 私有成员
		uint commState = 0;
		uint deviceState = 0;
		uint commResult = 0;
		#endregion
	}
}
