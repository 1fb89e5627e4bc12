/*
 * Runs one FTP file transfer on its own thread: the constructor starts Execute at once. Execute
 * hands the session's ActiveConnection to the server's store or retrieve handler as the data
 * channel, then writes the reply on the control connection. Session must be an FtpSession and
 * Server an FtpServer, since both are cast. Abort closes the data connection from outside and
 * swallows any error, including a null connection.
 */
using System;
using System.Threading;
using BranoMex.InternetPack.CommandBased;

namespace BranoMex.InternetPack.Ftp
{
  class FtpTransferThread
  {
    private FtpTransferEventArgs fArgs;
    private bool fStore;

    public FtpTransferThread(FtpTransferEventArgs Args, bool Store)
    {
      fArgs = Args;
      fStore = Store;

      Thread thr = new Thread(new ThreadStart(Execute));
      thr.Start();
    }

    public void Abort()
    {
      try
      {
        ((FtpSession)fArgs.Session).ActiveConnection.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Cuts at the first CRLF, then at the first LF, so an exception message becomes a single reply
    /// line: "disk full\r\nmore" gives "disk full".
    /// </summary>
    public static string GetFirstLine(string s)
    {
      if (s.IndexOf("\r\n") != -1)
        s = s.Substring(0, s.IndexOf("\r\n"));
      if (s.IndexOf("\n") != -1)
        s = s.Substring(0, s.IndexOf("\n"));

      return s;
    }

    private void Execute()
    {
      bool Success = true;

      try
      {
        if (fStore)
        {
          fArgs.DataChannel = ((FtpSession)fArgs.Session).ActiveConnection;
          ((FtpServer)fArgs.Server).InvokeOnStoreFile(fArgs);
        }
        else
        {
          fArgs.DataChannel = ((FtpSession)fArgs.Session).ActiveConnection;
          ((FtpServer)fArgs.Server).InvokeOnRetrieveFile(fArgs);
        }
      }
      catch (FtpException e)
      {
        // An FtpException already carries its reply code, so its ToString is sent as the reply
        // unchanged.
        fArgs.Connection.WriteLine(e.ToString());
        Success = false;
      }
      catch (Exception E)
      {
        fArgs.Connection.WriteLine("500 Internal Error " + GetFirstLine(E.Message));
        Success = false;
      }

      ((FtpSession)fArgs.Session).State = FtpState.LoggedIn;
      // Runs whether or not the handler failed. The session goes back to LoggedIn and the data
      // connection is closed, with errors ignored because the handler may have closed it already.
      try
      {
        // Close the DataChannel if it wasn't closed by the data event handler
        ((FtpSession)fArgs.Session).ActiveConnection.Close();
      }
      catch
      {
      }
      ((FtpSession)fArgs.Session).ActiveConnection = null;

      // 226 is sent only when no exception reached this method; on failure, the error line written
      // above is the only reply.
      if (Success)
        fArgs.Connection.WriteLine("226 Transfer complete");

      ((FtpSession)fArgs.Session).TransferThread = null;
    }
  }
}
