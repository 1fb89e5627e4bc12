/*
 * Serves length-prefixed requests over TCP. The constructor creates a TcpServer on port 8090 by
 * default and subscribes HandleTcpConnection to its connection event. DoOpen and DoClose just open
 * and close that server. For each connection, HandleTcpConnection reads a four-byte big-endian
 * length and reads the request body into a clone of the default dispatcher's message. It
 * dispatches the request and writes the reply back behind the same kind of length prefix, with
 * optional AfterReceiveStream and BeforeSendStream hooks around the raw streams. A length of four
 * or less sends the system RODL instead, when allowed, and closes the connection; with KeepAlive
 * on, the loop reads further requests on the same connection.
 */
using System;
using System.ComponentModel;

using BranoMex.SDK.Helpers;
using BranoMex.InternetPack;

namespace BranoMex.SDK
{
  namespace Server
  {
    #region " IpTcpServerChannel "

    [ServerChannel]
    [DefaultClientChannel(typeof(IpTcpClientChannel))]
    public class IpTcpServerChannel : ServerChannel, IZeroConfServerChannel
    {
      #region Fields

      /// <summary>
      /// Used both as the initial TcpServer port and in the DefaultValue attribute on Port, so the
      /// designer treats 8090 as unchanged.
      /// </summary>
      private const Int32 DEFAULT_PORT = 8090;

      /// <summary>
      /// The channel creates this listener itself; Port reads and writes go straight through to it.
      /// </summary>
      private TcpServer fTcpServer;
      private Boolean fKeepAlive;
      private ServerSecurityOptions fSecurityOptions;

      #endregion
      #region Constructors

      public IpTcpServerChannel()
        : base()
      {
        fTcpServer = new TcpServer();
        fTcpServer.Port = DEFAULT_PORT;
        fTcpServer.OnTcpConnection += HandleTcpConnection;
        fKeepAlive = true;
        fSecurityOptions = new ServerSecurityOptions(true);
      }

      public IpTcpServerChannel(IContainer aContainer)
        : this()
      {
        aContainer.Add(this);
      }
      #endregion
      #region Properties

      [DefaultValue(DEFAULT_PORT)]
      [Category("Server")]
      public Int32 Port
      {
        get
        {
          return fTcpServer.Port;
        }
        set
        {
          fTcpServer.Port = value;
        }
      }

      /// <summary>
      /// Read at the end of every pass of the request loop, so changing it also affects connections
      /// already being served.
      /// </summary>
      [Category("Server")]
      [DefaultValue(true)]
      public Boolean KeepAlive
      {
        get
        {
          return fKeepAlive;
        }
        set
        {
          fKeepAlive = value;
        }
      }

      /// <summary>
      /// Read-only: the Content visibility makes the designer serialize the properties of this
      /// existing object instead of assigning a new one.
      /// </summary>
      [Category("Security")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public ServerSecurityOptions SecurityOptions
      {
        get
        {
          return fSecurityOptions;
        }
      }

      [Category("Server")]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public TcpServer TcpServer
      {
        get
        {
          return fTcpServer;
        }
      }

      #endregion
      #region Methods

      protected override void DoOpen()
      {
        fTcpServer.Open();
      }

      protected override void DoClose()
      {
        fTcpServer.Close();
      }

      /// <summary>
      /// Runs once per connection. The dispatcher checks happen once, before any bytes are read,
      /// and throw a plain Exception if the default dispatcher is missing, disabled or has no
      /// message.
      /// </summary>
      private void HandleTcpConnection(object aSender, OnTcpConnectionArgs ea)
      {
        // Get the default dispatcher
        MessageDispatcher lDispatcher = Dispatchers.DefaultDispatcher;
        // no Dispatcher -> get out of here
        if (lDispatcher == null)
          throw new Exception("No dispatcher configured for this server.");
        if (!lDispatcher.Enabled)
          throw new Exception("The Dispatcher for this server is disabled.");
        if (lDispatcher.Message == null)
          throw new Exception("The Dispatcher for this server does not have a message configured.");

        do
        {
          // Holds the length prefix; for example, 00 00 00 2A reads as 42, and a first byte of
          // 0x80 or more gives a negative length. The same buffer is reused for the reply's
          // prefix.
          Byte[] Temp2 = new Byte[4];
          // If we can't read four bytes, the connection is closed
          if (ea.Connection.Receive(Temp2) != 4)
            return;
          // Get length of incoming message
          Int32 l = BinHelpers.Int32FromBigEndianBuffer(Temp2);

          CoreSecurityOptions lSecurity = SecurityOptions;
          // The size limit is checked only when EnforceSecurity is on; a negative length never
          // exceeds it.
          if (lSecurity.EnforceSecurity && l > lSecurity.MaxRequestSize)
            lSecurity.ThrowMessageSizeExceededException(l);

          // Four or less, including zero and negative values, counts as no request body; this
          // branch always ends the connection, even with KeepAlive on.
          if (l <= 4)
          {
            // No message to handle; serve the RODL if enabled
            if (ServeRodl)
            {
              System.IO.Stream Xml = RodlResource.GetSystemRodl();
              if (Xml != null)
              {
                BinHelpers.Int32ToBigEndianBuffer((Int32)Xml.Length, Temp2);
                ea.Connection.Send(Temp2);
                StreamHelpers.CopyFromStreamToStream(Xml, ea.Connection);
              }
            }

            // Close the connection
            ea.Connection.Close(false);
            
            break;
          }

          // Each request gets its own clone of the dispatcher's template message.
          IMessage requestMessage = lDispatcher.Message.Clone();
          using (System.IO.Stream stmRequest = new BoundIncomingStream(ea.Connection, l))
          {
            if (HasAfterReceiveStream)
            {
              // Copies the l bytes into a separate stream; the handler receives it by ref and may
              // substitute another stream, which is then what gets parsed.
              System.IO.Stream stmAfter = StreamHelpers.ReadFromStreamToNewStream(stmRequest, l);
              TriggerAfterReceiveStream(ref stmAfter);
              requestMessage.ReadFromStream(stmAfter);
            }
            else
            {
              requestMessage.ReadFromStream(stmRequest);
            }
          }

          // The same message object carries the reply, which is taken from it right after
          // dispatch.
          Dispatch(requestMessage, new IpServerChannelInfo(this, ea.Connection));

          System.IO.Stream Dest = requestMessage.GetStream();

          TriggerBeforeSendStream(ref Dest);

          // The length is measured after BeforeSendStream, so the prefix matches whatever stream a
          // handler left in Dest.
          BinHelpers.Int32ToBigEndianBuffer((Int32)Dest.Length, Temp2);
          ea.Connection.Send(Temp2);
          StreamHelpers.CopyFromStreamToStream(Dest, ea.Connection);

          // If KeepAlive is off, the connection is closed here and the loop test then ends the
          // loop; otherwise the next pass waits for another length prefix.
          if (!KeepAlive)
            // Close connection if keep-alives are off
            ea.Connection.Close(false);

          // If the client is sending requests on the same connection (keep-alives enabled), let them...
        } while (KeepAlive);
      }
      #endregion
      #region Protocol Information

      public override String ChannelType
      {
        get
        {
          return "tcp";
        }
      }
    }
    #endregion
    #endregion
  }
}
