/*
 * Runs a line-based command protocol, one connection per worker. The worker gets a session from
 * its CommandBasedServer, records both endpoints, raises the client-connected event and sends the
 * greeting. It then reads lines, splits each into an upper-cased command word and its parameters,
 * and calls the handler the server has registered under that word. A single CommandEventArgs is
 * reused for every command on the connection, so handlers get the same object each time with new
 * values. When the loop ends, the disconnected event is raised.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace BranoMex.InternetPack.CommandBased
{
	#region Events

	/// <summary>
	/// Carries one parsed command line to a handler, together with the session, connection and
	/// server passed to the base class.
	/// </summary>
	public class CommandEventArgs : SessionEventArgs
	{
		private string 		fCommand;
		private string		fAllParameters;
		private string[]	fParameters;
		
		public string Command 
		{
			get
			{
				return fCommand;
			}
			set
			{
				fCommand = value;
			}
		}

		public string AllParameters
		{
			get
			{
				return fAllParameters;
			}
			set
			{
				fAllParameters = value;
			}
		}

		public string[] Parameters
		{
			get
			{
				return fParameters;
			}
			set
			{
				fParameters = value;
			}
		}

		public CommandEventArgs(object session, Connection connection, Server server) : base (session, connection, server)
		{
		}
	}

	#endregion

	#region CommandBasedWorker

	internal class CommandBasedWorker : Worker
	{
		/// <summary>
		/// Separator for splitting the parameter text; each single space is one break.
		/// </summary>
		private char[] 	SPACE = {' '};
		
		public CommandBasedWorker() : base()
		{			
		}

		protected override void DoWork()
		{
			CommandBasedServer server = (CommandBasedServer)this.Owner;
			CommandBasedSession session = server.CreateSession();
			session.RemoteEndPoint = (IPEndPoint)this.DataConnection.RemoteEndPoint;
			session.LocalEndPoint = (IPEndPoint)this.DataConnection.LocalEndPoint;
			
			try
			{
				server.InvokeOnClientConnected(new SessionEventArgs(session, this.DataConnection, server));
				this.DataConnection.WriteLine(server.Greeting);

				CommandEventArgs eventArgs = new CommandEventArgs(session, this.DataConnection, server);

				while (this.DataConnection.Connected)
				{
                    // Surrounding whitespace is trimmed, so a line of only spaces counts as empty
                    // and is skipped.
                    string msg = this.DataConnection.ReadLine().Trim();
					if (msg.Length == 0)
						continue;
					
					// For "user  bob  x" the space is at 4, so Command is "USER", AllParameters is
					// "bob  x" and Parameters is ["bob", "", "x"], because a double space yields
					// an empty entry.
					int pos = msg.IndexOf(' ');
					if (pos == -1)
					{
						eventArgs.Command = msg.ToUpper();
						eventArgs.AllParameters = "";
						eventArgs.Parameters = new string[] {};
					}
					else
					{
						eventArgs.Command = msg.Substring(0, pos).ToUpper();
						eventArgs.AllParameters = msg.Substring(pos + 1).Trim();
						eventArgs.Parameters = eventArgs.AllParameters.Split(SPACE);
					}

					// The lookup uses the upper-cased word, so a client's casing does not matter;
					// a null result means the command is unknown.
					OnCommandHandler handler = (OnCommandHandler)server.commands[eventArgs.Command];
					if (handler == null)
					{
						// UnknownCommand is used as a format string, with the command word as {0}.
						this.DataConnection.WriteLine(String.Format(server.UnknownCommand, eventArgs.Command));
						continue;
					}

					try
					{	
						handler(server, eventArgs);
					}
					catch (Exception E)
					{
						// A failing handler does not end the session; the server reports the error
						// and the loop reads the next line.
						server.HandleCommandException(this.DataConnection, E);
					}
				}
			
			}
			catch
			{}

			// Reached when Connected turns false or when an exception escapes the loop, which the
			// empty catch swallows.
			server.InvokeOnClientDisconnected(new SessionEventArgs(session, this.DataConnection, server));
		}
	}

	#endregion
}
