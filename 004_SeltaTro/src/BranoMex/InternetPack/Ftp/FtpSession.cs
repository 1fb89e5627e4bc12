/*
 * Holds the per-connection state of an FTP session on top of the endpoints in CommandBasedSession.
 * This covers the working directory starting at "/", a pending rename source, transfer flags, the
 * restart offset, and the passive listener, data connection and transfer thread in use. When a
 * transfer ends, FtpTransferThread resets State to LoggedIn and clears ActiveConnection and
 * TransferThread.
 */
using System.IO;
using System.Net.Sockets;
using BranoMex.InternetPack.CommandBased;

namespace BranoMex.InternetPack.Ftp
{
  public class FtpSession : CommandBasedSession
  {
    private string fDirectory = "/";
    public virtual string Directory
    {
      get { return fDirectory; }
      set { fDirectory = value; }
    }

    private string fRenameFrom = null;
    internal virtual string RenameFrom
    {
      get { return fRenameFrom; }
      set { fRenameFrom = value; }
    }

    public object UserData
    {
      get { return fUserData; }
      set { fUserData = value; }
    }

    private object fUserData = null;
    private bool fImage = false;

    internal bool Image
    {
      get { return fImage; }
      set { fImage = value; }
    }

    private FtpState fState = FtpState.Start;

    public FtpState State
    {
      get { return fState; }
      set { fState = value; }
    }

    private long fRestartPoint = 0;

    internal long RestartPoint
    {
      get { return fRestartPoint; }
      set { fRestartPoint = value; }
    }

    private SimpleServer fPassiveServer = null;
    internal SimpleServer PassiveServer
    {
      get { return fPassiveServer; }
      set { fPassiveServer = value; }
    }

    private Connection fActiveConnection = null;
    internal Connection ActiveConnection
    {
      get { return fActiveConnection; }
      set { fActiveConnection = value; }
    }

    private FtpTransferThread fTransferThread = null;

    internal FtpTransferThread TransferThread
    {
      get { return fTransferThread; }
      set { fTransferThread = value; }
    }

    private bool fPassive = false;
    /// <summary>
    /// Turning passive mode off closes and drops any open passive listener. Turning it on leaves
    /// PassiveServer untouched, so that listener has to be assigned separately.
    /// </summary>
    internal bool Passive
    {
      get { return fPassive; }
      set 
      {
        fPassive = value;
        if (!fPassive)
          if (fPassiveServer != null)
          {
            fPassiveServer.Close();
            fPassiveServer = null;
          }
      }
    }

    private string fUserName = null;

    public string Username
    {
      get { return fUserName; }
      set { fUserName = value; }
    }
  }
}
