/*
 * Sends requests in-process: the request stream goes straight to the assigned ILocalDispatch
 * server, and the server's response stream is read back into the response message.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace BranoMex.SDK
{
  #region LocalClientChannel
  [ClientChannel(false)]
  public class LocalClientChannel : ClientChannel, IMultiThreadAwareChannel
  {
    private ILocalDispatch fServer;

    public LocalClientChannel() { }

    [Category("Channel")]
    public ILocalDispatch Server
    {
      get { return fServer;  }
      set { fServer = value; }
    }

    /// <summary>
    /// Builds a fresh channel and copies the base settings plus the same Server reference, so the
    /// clone dispatches to the same server object.
    /// </summary>
    public override object Clone()
    {
      LocalClientChannel creturn = new LocalClientChannel();
      creturn.CopyProperties(this);
      return creturn;
    }

    protected override void CopyProperties(ClientChannel aSource)
    {
      LocalClientChannel aLocalSource = aSource as LocalClientChannel;
      base.CopyProperties(aSource);
      this.Server = aLocalSource.Server;
    }

    /// <summary>
    /// Left empty, so no busy check is made before dispatch.
    /// </summary>
    protected override void CheckChannelBusy() { }

    protected override void IntDispatch(Stream aRequestStream, IMessage aResponseMessage)
    {
      if (fServer == null)
        throw new Exception("No Server assigned.");

      Stream ResponseStream;
      fServer.Dispatch(aRequestStream, out ResponseStream);
      aResponseMessage.InitializeRead(this);
      aResponseMessage.ReadFromStream(ResponseStream);
    }
  }
  #endregion
}
