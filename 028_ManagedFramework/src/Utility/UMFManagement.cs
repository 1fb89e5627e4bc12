/*
 * Singleton that controls an external process. UMFStart launches the executable at
 * NativeFrameworkPath, clears LocalCommandManager.Authenticated and waits for SetEvent or 7
 * seconds. UMFStop kills Framework.exe and closes the connections. UMFRestart chains stop, a
 * one-second pause, start, re-authentication and event re-registration.
 */
using System.Threading;
using CbCommunication;
using ManagedFramework.Metrology;
using ManagedFramework.Net.Sockets;
using ManagedFramework.Sys;

namespace ManagedFramework.Utility
{
	public class UMFManagement
	{
		/// <summary>
		/// Auto-reset: one SetEvent releases one waiting UMFStart. A Set with no waiter stays
		/// signalled, so the next UMFStart returns at once.
		/// </summary>
		private readonly AutoResetEvent pAutoEvent;
		private static readonly UMFManagement instance;

		private UMFManagement()
		{
			pAutoEvent = new AutoResetEvent(false);
		}

		static UMFManagement()
		{
			instance = new UMFManagement();
		}

		public static UMFManagement Instance
		{
			get { return instance; }
		}

		public void UMFStart()
		{
			EXEManager.StartEXE(Path.EnvironmentInfo.Instance.NativeFrameworkPath, "");
			LocalCommandManager.Authenticated = false;
			// The bool result is ignored, so UMFStart returns the same way after a signal or after
			// the 7000 ms timeout.
			pAutoEvent.WaitOne(7000, false);
		}

		public void UMFStop()
		{
			TaskManager.TaskManager.KillProcess("Framework.exe");
			LocalCommandManager.Close();
			TcpListener.Instance.CloseConnections();
			ConnectionManager.Instance.CloseConnections();
		}

		public void UMFRestart()
		{
			UMFStop();
			Thread.Sleep(1000);
			UMFStart();
			// Authentication and re-registration run only after UMFStart has returned, that is,
			// after the signal or the timeout.
			AuthenticationManager.Instance.Authenticate();
			EventManager.Instance.ReRegisterUmfEvent("localhost");
		}

		public void SetEvent()
		{
			pAutoEvent.Set();
		}
	}
}
