/*
 * Holds an accepted socket and, once its worker thread runs, polls it every 500 ms and reads out
 * any pending bytes until IsActive is cleared.
 */
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using SeltaTro.Utility;

namespace SeltaTro.Debug
{
	/// <summary>
	/// Summary description for TcpClient.
	/// </summary>
	public class TcpClient
	{
		System.Net.Sockets.Socket _Socket;
		System.Threading.Thread _Thread;
		
		private bool _Active;
		public bool IsActive {get{return _Active;}set{_Active=value;}}

		public Socket Socket{get{return _Socket;}}
		
		public TcpClient(System.Net.Sockets.Socket Client)
		{
			_Socket=Client;
		}

		private void StartThread()
		{
			// The guard stops a second call from starting another thread. IsActive is set before
			// Start so the loop does not exit at once.
			if(_Thread!=null)return;
			IsActive=true;
			_Thread=new Thread(new ThreadStart(WorkerThread));
			_Thread.Start();
		}

		private void WorkerThread()
		{
			while(IsActive)
			{
				System.Threading.Thread.Sleep(500);
				
				int available=Socket.Available;
				if(available>0)
				{
					byte[] data=new byte[available];
					Socket.Receive(data);
				}
			}
		}

	}
}
