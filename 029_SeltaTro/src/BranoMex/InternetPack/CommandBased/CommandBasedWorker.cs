/*
 * Serves one client connection for a command-based server: creates a session, records both
 * endpoints, raises the connected event and sends the greeting, then reads lines while connected.
 * Each non-empty line is split into an upper-cased command and its parameters, then dispatched
 * through the server's command table. Handler exceptions go to the server's exception handling,
 * any other exception ends the loop, and the disconnected event is raised afterwards.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace BranoMex.InternetPack.CommandBased
{
  /// <summary>
  /// Used internally to create new session in server
  /// </summary>
  class CommandBasedWorker : Worker
  {
	private char[] SPACE = new char[] { ' ' };

    public CommandBasedWorker() : base()
    {
    }

    protected override void DoWork() {
      CommandBasedServer Srv = (CommandBasedServer)Owner;
      CommandBasedSession Sess = Srv.CreateSession();
      Sess.RemoteEndPoint = (IPEndPoint)DataConnection.RemoteEndPoint;
      Sess.LocalEndPoint = (IPEndPoint)DataConnection.LocalEndPoint;
      try
      {
        Srv.InvokeOnClientConnected(new SessionEventArgs(Sess, DataConnection, Srv));
        DataConnection.WriteLine(Srv.Greeting);
        // A single argument object is reused for every line, so its fields are overwritten by each
        // command.
        CommandEventArgs e = new CommandEventArgs(Sess, DataConnection, Srv);

        while (DataConnection.Connected)
        {
          string op = DataConnection.ReadLine().Trim();
          if (op.Length == 0) continue;
          int d = op.IndexOf(' ');
          if (d== -1) // command only
          {
            e.Command = op.ToUpper();
            e.AllParameters = "";
            e.Parameters = new string[0];
            
          }
          else
          {
            e.Command = op.Substring(0, d).ToUpper();
            e.AllParameters = op.Substring(d + 1).Trim();
            

            // Split keeps empty entries, so "a  b" yields three parameters with an empty middle
            // one.
            e.Parameters = e.AllParameters.Split(SPACE);
          }
          OnCommandHandler h = (OnCommandHandler) Srv.commands[e.Command];


          if (h == null)
          {
            DataConnection.WriteLine(string.Format(Srv.UnknownCommand, e.Command));
            
          }
          else try {
              h(Srv, e);
          } catch (Exception ex) {
              Srv.HandleCommandException(DataConnection, ex);
          }
        } // while
      }
      catch {}
      Srv.InvokeOnClientDisconnected(new SessionEventArgs(Sess, DataConnection, Srv));
    }
  }
}
