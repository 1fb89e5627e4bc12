using System;
using System.Collections.Generic;
using System.Threading;

namespace DorteTor.Network
{
	/// <summary>
	/// Base class with network informations for the devices 
	/// </summary>
	public class Statistic
	{
		List<EventHandler<NetworkConnectedArgs>> netConnectedEvent = new List<EventHandler<NetworkConnectedArgs>>();
	
		/// <summary>
		/// Event that address notifications about network connection
		/// </summary>
		public event EventHandler<NetworkConnectedArgs> NetworkConnected
		{
			add
			{
				//One time notification what was the last state before...
				netConnectedEvent.Add(value);
				// A new subscriber is called at once with the current state, before any change is
				// detected.
				value(this, new NetworkConnectedArgs(connected));
			}
			remove
			{
				netConnectedEvent.Remove(value);
			}
		}

		bool connected = false;

		/// <summary>
		/// Starts a background thread that monitors the connection state
		/// </summary>
		public void MakeStats()
		{
			Thread statsThread = new Thread(StatsThread);
			statsThread.Name = "ConnectionStats";
			statsThread.IsBackground = true;
			statsThread.Start();
		}

		private void OnConnected(bool connected)
		{
			for (int i = 0; i < netConnectedEvent.Count; i++)
			{
				// Loops by index over the live list, so handlers run on the monitoring thread.
				netConnectedEvent[i](this, new NetworkConnectedArgs(connected));
			}
		}

		private void StatsThread()
		{
			while (true)
			{
				// The link is polled every five seconds, so a drop can take that long to be
				// reported.
				Connected = NetInfo.IsEthConnected;
				Thread.Sleep(5000);
			}
		}


		private bool Connected
		{
			get
			{
				return connected;
			}
			set
			{
				if (value != connected)
				{
					// Handlers run before the field is updated, so during the callback the
					// Connected property still returns the old state.
					OnConnected(value);
					connected = value;
				}
			}
		}
	}

	/// <summary>
	/// Argument class for carrying network status informations.
	/// </summary>
	public class NetworkConnectedArgs : EventArgs
	{
		bool connected;

		/// <summary>
		/// Holds connected status
		/// </summary>
		public bool Connected
		{
			get { return connected; }
		}

		/// <summary>
		/// Creates the arguments with the given connection state
		/// </summary>
		public NetworkConnectedArgs(bool connected)
		{
			this.connected = connected;
		}
	}
}
