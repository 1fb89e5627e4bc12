using System;
using System.Collections;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using BranoMex.InternetPack;

namespace BranoMex.SDK {
  /// <summary>
  /// An abstract class to provide SuperChannel support. 
  /// Inherits from AsyncWorker this class is collecting the
  /// packages sent by either SuperTcpChannelMessage or
  /// SuperTcpClientChannelMessages. The collected data is send
  /// to consuming classes via the IncomingData method.
  /// </summary>
  public abstract class SuperTcpChannelWorker : AsyncWorker {
     
    // Constants for data coding and deocing
    private const byte ScCmdHello = 0;
    /// <summary>
    /// Command bytes come first in every frame; any value not handled here closes the connection.
    /// </summary>
    private const byte ScCmdPackage = 1;
    private const byte ScCmdAck = 2;
    private const byte ScCmdNoAck = 3;

		/// <summary>
		/// Constant for no Ack because of too big message.
		/// </summary>
    public const byte ScCmdNoAck_MsgTooLarge = 0;

		/// <summary>
		/// Constant for no Ack because of a timeout on the server
		/// </summary>
    public const byte ScCmdNoAck_Timeout = 1;
    
		/// <summary>
		/// Constant for no Ack because the server doesn't support the command.
		/// </summary>
    public const byte scCmdNoAck_UnknownCommand = 2;
    
		/// <summary>
		/// Constant for no Ack because the servers queue for incoming messages is full.
		/// </summary>
    public const byte ScCmdNoAck_QueueFull = 3;

		/// <summary>
		/// Constant for no Ack because the command for advanced options is not supported on the server.
		/// </summary>
		public const byte ScCmdNoAck_ScCmdOptionsSupported = 0xFF;

    /// <summary>
    /// Ping and pong frames carry a 4-byte token that the pong sends back.
    /// </summary>
    private const byte ScCmdPing = 4;
    private const byte ScCmdPong = 5;

		/// <summary>
		/// The options frame carries a 4-byte length and then a UTF-8 text such as "SKIPACK\nON".
		/// </summary>
		private const byte ScCmdOptions = 6;


    // This is the expected welcome message of the SuperChannel peers
    private readonly byte[] ScWelcome = new byte[]{82, 79, 83, 67, 49, 48};

    // This is the timeout value in seconds for the ping-pong messages.
    // This value has to be higher than the general timeout!
    private readonly TimeSpan TimeoutFragment = new TimeSpan(0, 0, 90);


    // Global state information
    private Queue        fWriteList = new Queue();
    /// <summary>
    /// True while a BeginWrite is in flight; later frames wait in fWriteList so writes go out whole
    /// and in order.
    /// </summary>
    private bool         fWriteRunning = false;
    private Hashtable    fOutgoingItems = new Hashtable(16);
    /// <summary>
    /// A hashtable containing outgoing messages waiting for an acknowledgement.
    /// </summary>
    /// <remarks>
    /// The key is the id of the message, the value is a <see cref="SCEventPackage"/> object containing the message.
    /// </remarks>
    protected Hashtable    fWaitingForAskEvents = new Hashtable(16);
    /// <summary>
    /// Milliseconds a client send waits for Ack or NoAck.
    /// </summary>
    private int          fAckWaitTimeout = 60000;

    
    // Local context variables
    private object       fStateObject;
    /// <summary>
    /// Token of the ping still waiting for its pong, or 0 when none is due. It is never 0 while
    /// waiting.
    /// </summary>
    private int          fServerExpectAck;
    private bool         fIsServer;
    
    /// <summary>
    /// Set once the peer has sent the 0xFF NoAck; until then SkipAck is only kept locally and acks
    /// are still awaited.
    /// </summary>
    private bool fRemoteSupportsOptions;
    /// <summary>
    /// When the peer asked to skip acks, received packages are not acknowledged.
    /// </summary>
    private bool fRemoteSkipAck;
    private bool fSkipAck;

    private int          fRemoteMaxPackageLen;
    private Guid         fClientGuid;

    private int          fLastId;
    
    // Time stamps for timeouts
    private DateTime     fLastPackage;
    /// <summary>
    /// Time of the last package sent or handed to IncomingData. fLastPackage instead tracks any
    /// received bytes for the timeout.
    /// </summary>
    private DateTime     fLastData;
    // The global main timeout timer
    private Timer        fCurrentTimer;
    
    private bool fRunning;



    /// <summary>
    /// The maximum package size (in Bytes, so the value of 4096 represents 4k) 
    /// of packages allowed for the specific protocol.
    /// </summary>
    public abstract int MaxPackageLen { get; }


    /// <summary>
    /// Event for deserialized, complete packages.
    /// Packages may be split into several incomplete packages which
    /// are stitched together before this event is raised.
    /// </summary>
    /// <param name="aPackage">The complete package</param>
    protected abstract void IncomingData(SCPackage aPackage);


    // Simple array compare with fixed with
    private static bool SameArray(byte[] b1, byte[] b2, int start, int count) {
      count += start;
      if ((b1.Length < count) || (b2.Length < count)) return false;
      for (int i=start; i<count; i++) {
        if (b1[i] != b2[i]) return false;
      }
      return true;
    }


    // Just two utility converters
    private static byte[] StrToBytes(string s) {
      return Encoding.ASCII.GetBytes(s);
    }

    private static void PutInArray(byte[] aArray, byte[] aWhat, int Offset) {
      for (int i=0; i<aWhat.Length; i++) aArray[i+Offset] = aWhat[i];
    }


    /// <summary>
    /// Returns the time stamp of the last received data.
    /// </summary>
    protected DateTime LastData {
      get { return fLastData; }
    }

    
    /// <summary>
    /// Returns if the Channel is still or not anymore running.
    /// </summary>
    public bool Running {
      get { return fRunning; }
    }


    /// <summary>
    /// Returns whether or not this channel is the
    /// listening server side.
    /// </summary>
    protected bool IsServer {
      get { return fIsServer; }
      set { fIsServer = value; }
    }


    /// <summary>
    /// Gets or sets the GUID of the connection or the 
    /// remote peer. This is a server generated GUID.
    /// </summary>
    public Guid ClientGuid {
      get { return fClientGuid; }
      set { fClientGuid = value; }
    }


    /// <summary>
    /// Returns the maximum package length the remote peer accepts
    /// </summary>
    public int RemoteMaxPackageLen {
      get { return fRemoteMaxPackageLen; }
    }


    /// <summary>
    /// Gets or sets the time out to wait for an incoming Ack
    /// or NoAck. After this time out has run out a 
    /// SuperChannelException is raised.
    /// </summary>
    public int AckWaitTimeout {
      get { return fAckWaitTimeout; }
      set { fAckWaitTimeout = value; }
    }

		
		/// <summary>
		/// Get or sets if the SuperChanel should be idle waiting for an confirmation
		/// of an outgoing package. If set to true the call will always return immediately 
		/// after sending the package.
		/// </summary>
		public bool SkipAck {
			get { return fSkipAck;}
			set { 
				// No change, no option frame.
				if (fSkipAck == value) {
					return;
				}
				// If the peer can't take options yet, the value is still stored and is sent later
				// by RemoteSupportsCapabilities.
				if (fRemoteSupportsOptions) {
					if (value) {
						SendOption ("SKIPACK\nON");
					}
					else {
						SendOption ("SKIPACK\nOFF");
					}
				}

				fSkipAck = value;}
		}

		
    /// <summary>
    /// Contructs a new SuperChannelWorker without any state information.
    /// </summary>
    public SuperTcpChannelWorker() : base() {
    }


		/// <summary>
		/// This method is called after receiving a 
		/// 0xFF no ack and the remote side supports capabilities.
		/// </summary>
		private void RemoteSupportsCapabilities() {
			// Remote side supports capabilities
			if (fSkipAck) {
				// Sends the current setting at once, since any earlier change was never sent.
				SendOption ("SKIPACK\nON");
			} else {
				SendOption ("SKIPACK\nOFF"); 
			}
			
			fRemoteSupportsOptions = true;
		}

		
		/// <summary>
		/// This method sends an option to the remote side.
		/// </summary>
		/// <param name="s">The option to send.</param>
		private void SendOption (string s) {
			byte[] a= System.Text.Encoding.UTF8.GetBytes(s);
			// Frame layout: command byte, 4-byte length, then the text. "SKIPACK\nON" is 10 bytes,
			// so the frame is 15.
			byte[] b= new byte[a.Length+5];
			Array.Copy(a, 0, b, 5, a.Length);
			b[0]= ScCmdOptions;
			a= Int32ToBuffer(a.Length);
			Array.Copy(a, 0, b, 1, 4);
			AsyncWrite(b);
		}


		/// <summary>
		/// This method receives an option sent by the remote side.
		/// </summary>
		/// <param name="s">The option as a string to receive</param>
		private void ReceiveOption (string s) {
			string[] l = s.Split ('\n');
			if (l[0] == "SKIPACK") {
				if (l.Length > 1) {
					// Any value other than "OFF", and a missing value, both turn skipping on.
					fRemoteSkipAck = (l[1] != "OFF");
				}
				else {
					fRemoteSkipAck = true;
				}
			}
		}


    /// <summary>
    /// A static method converting a 32Bit signed value
    /// into a byte array
    /// </summary>
    /// <param name="aValue">The value to be converted</param>
    /// <returns>The bufferd value starting at 0</returns>
    public static byte[] Int32ToBuffer(int aValue) {
      // Little-endian: 0x01020304 gives bytes 04 03 02 01.
      return new byte[4]{(byte)(aValue & 0xFF),
                      (byte)((aValue & 0xFF00) >> 8),
                      (byte)((aValue & 0xFF0000) >> 16),
                      (byte)((aValue & 0xFF000000) >> 24)};
    }


    /// <summary>
    /// A method converting a buffer from byte array to
    /// a 32Bit signed integer.
    /// </summary>
    /// <param name="iBuffer">Buffer to be converted</param>
    /// <returns>Value</returns>
    public static int Int32FromBuffer(byte[] iBuffer) {
      // Little-endian inverse of Int32ToBuffer. A high byte of 128 or more overflows unchecked
      // into a negative number, so callers check len < 0.
      return iBuffer[0] + (iBuffer[1] * 256) +
        (iBuffer[2] * 65536) + (iBuffer[3] * 16777216);
    }


    /// <summary>
    /// A method converting a buffer from byte array to
    /// a 32Bit signed integer starting at an offset <paramref name="offs"/>.
    /// </summary>
    /// <param name="iBuffer">Buffer to be converted</param>
    /// <param name="offs">The offset in the buffer where the integer starts.</param>
    /// <returns>Value</returns>
    public static int Int32FromBuffer(byte[] iBuffer, int offs) {
      return iBuffer[offs] + (iBuffer[offs+1] * 256) +
        (iBuffer[offs+2] * 65536) + (iBuffer[offs+3] * 16777216);
    }


    /// <summary>
    /// Called when the async connection is closed and 
    /// all pending data has been send.
    /// </summary>
    public override void Done() {
			// The option flag is reset so a new connection has to announce options again.
			fRemoteSupportsOptions = false;

      if (fCurrentTimer != null) {
        fCurrentTimer.Dispose();
        fCurrentTimer = null;
      }
      // only call Done() if running
      if (fRunning) base.Done();
      
      fRunning = false;
    }


    private SCOutgoingPackage GetOutgoingPackage(int id) {
      object key;

      lock(fOutgoingItems) {
        key=id;
        if (fOutgoingItems.Contains(key)) {
          return (SCOutgoingPackage)fOutgoingItems[key];
        }
      }

      return null;
    }


    private SCEventPackage GetWaitingForAskEventPackage(int id) {
      object key;

      lock(fWaitingForAskEvents) {
        key=id;
        if (fWaitingForAskEvents.Contains(key)) {
          return (SCEventPackage)fWaitingForAskEvents[key];
        }
      }

      return null;
    }


    /// <summary>
    /// Will be called from the framework to send the package
    /// to the remote SuperChannel peer.
    /// Send may or may not be synchroniouse duing from this
    /// perspective, blocking may only occur for the time it requires
    /// the serializer to serialize the message and the framework
    /// to pass it forward to the transport subsystem.
    /// The recipient of the send method will receive the package via the
    /// <link SuperTcpChannelWorker.IncommingData>IncomingData</link> Event.
    /// </summary>
    /// <param name="aId">
    /// The id of the package or 0 to generate a new id.
    /// If the id is not 0 and not already in use it will be
    /// kept for the transmission.
    /// </param>
    /// <param name="aData">The data to be send</param>
    /// <returns>Returns the id of the package sent.</returns>
    public int SendPackage(int aId, byte[] aData) {
      byte[] b;
      SCOutgoingPackage p;

      // The peer gave its limit in the handshake; larger data is refused before any id is used.
      if (aData.Length > fRemoteMaxPackageLen) {
	throw new SuperChannelTooLargeException("Package too large");
      }

      fLastData = DateTime.Now;

      // If no id was assigned, assign one from the internal counter
      // as server with negative, as client with positive numbers beginning with 1
      if (aId == 0) {
        lock(fOutgoingItems) {
        if (fIsServer) {
          fLastId--;
          // Clamps if the counter wrapped around or started at zero.
          if (fLastId > -1) fLastId = -1;
        } else {
          fLastId++;
          if (fLastId < 1) fLastId = 1;
        }
        aId = fLastId;
        }
      }

      if (fIsServer) {
	p=new SCEventPackage();
	((SCEventPackage)p).Time=DateTime.Now;
      } else {
	p=new SCOutgoingPackage();
      }
      p.Data=aData;
      p.Id=aId;

      // The server only records ids so a late Ack can be matched; it never blocks here.
      if (fIsServer && (!fSkipAck || !fRemoteSupportsOptions)) {
        // Keep track of waiting package 
        lock(fWaitingForAskEvents) {
          fWaitingForAskEvents.Add(aId, p);
        }
      }
      if (!fIsServer && (!fSkipAck || !fRemoteSupportsOptions)) {
        // Keep track of package to be sent out async to let the thread continue 
        p.Event=new CFHelpers.EventHandle(true);
        lock(fOutgoingItems) {
          fOutgoingItems.Add(aId, p);
        }
      }

      b=new byte[aData.Length+9];
      b[0]=ScCmdPackage;
      PutInArray(b, Int32ToBuffer(aId), 1);
      PutInArray(b, Int32ToBuffer(aData.Length), 5);
      Array.Copy(aData, 0, b, 9, aData.Length);

      // Send the data and start waiting for the respose
      AsyncWrite(b);
      // Only a client that has to wait for acks blocks here. Once options are agreed, skip-ack
      // returns right after queueing the frame.
      if (!fIsServer && (!fSkipAck || !fRemoteSupportsOptions)) {
        // On timeout the entry stays in fOutgoingItems, so a late Ack or NoAck still finds it.
        if (!p.Event.WaitOne(fAckWaitTimeout)) throw new SuperChannelException("Async wait timeout");
        
        // All pretty, remove stored transmit data
        lock(fOutgoingItems) {
          fOutgoingItems.Remove(aId);
        }
        p.Event.Close();
        
        if (p.State==SCAckState.NoAck) {
          switch (p.NoAckError) {
            case ScCmdNoAck_MsgTooLarge:
              throw new SuperChannelTooLargeException("Message too large");
            case ScCmdNoAck_QueueFull:
              throw new SuperChannelException("Queue is full");
            case ScCmdNoAck_Timeout:
              throw new SuperChannelException("Async wait timeout");
            default:
              throw new SuperChannelException("Unknown server exception: " + p.NoAckError.ToString());
          }
        }
      }

      return aId;
    }


    // Used internally in server channels, but may be useful
    // in other scenarios
    /// <summary>
    /// Sends a NoAck to the remote peer.
    /// See SuperChannel constants for detais.
    /// </summary>
    public void SendNoAck(int aId, byte aError) {
      // NoAck frame: command, 4-byte id, 1-byte reason, 6 bytes in all.
      byte[] b = new byte[6];
      PutInArray(b, Int32ToBuffer(aId), 1);
      b[0]=ScCmdNoAck;
      b[5]=aError;
          
      AsyncWrite(b);
    }

    
    // Buffered async send
    // All async sends are buffered for thread-safety
    private void AsyncWrite(byte[] b) {
      // Only one write is in flight; any later frame waits in the queue and is sent from
      // cbMainWrite.
      lock(fWriteList) {
        if (fWriteRunning) {
          fWriteList.Enqueue(b);
        } else {
          fWriteRunning = true;
          try {
            DataConnection.BeginWrite(b, 0, b.Length, 
                                  new AsyncCallback(cbMainWrite), b);
          } catch (SocketException) {
					lock (fWriteList) fWriteList.Enqueue(b);
                                   fWriteRunning=false;
          } catch (ObjectDisposedException) {
                                   lock (fWriteList) fWriteList.Enqueue(b);
                                   fWriteRunning=false;
          }
        }
      }
    }
    
    private void cbMainWrite(IAsyncResult ar) {
      byte[] b;

      try {
        DataConnection.EndWrite(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        lock(fWriteList) fWriteList.Enqueue((byte[])ar.AsyncState); 
        return;
      } catch (ObjectDisposedException) {
        lock(fWriteList) fWriteList.Enqueue((byte[])ar.AsyncState); 
        return;
      }
      
      // Sends the next queued frame, or clears the running flag so the next AsyncWrite starts a
      // new write.
      lock(fWriteList) {
        if (fWriteList.Count > 0) {
          b = (byte[])fWriteList.Dequeue();
          try {
            DataConnection.BeginWrite(b, 0, b.Length,
                                  new AsyncCallback(cbMainWrite), b);
          } catch (SocketException) {
                                   fWriteList.Enqueue(b); 
                                   fWriteRunning = false; 
                                   return;
          } catch (ObjectDisposedException) {
                                   fWriteList.Enqueue(b); 
                                   fWriteRunning = false; 
                                   return;
          }
        } else fWriteRunning = false;
      }
    }
    
    
    /// <summary>
    /// Called once by the framework when the connection is opened.
    /// Initialize the SuperChannel connection by checking the protocol
    /// header to assure both peer are SuperChannel peers.
    /// </summary>
    protected override void DoSetup() {
      byte[] b;

      fRunning = true;
      
      fRemoteSkipAck = false;
      fRemoteSupportsOptions = false;

      fServerExpectAck = 0;
      fWriteRunning = false;
      
      fLastPackage = DateTime.Now;

      // Handlers are attached before the first read so a drop during the handshake still ends the
      // worker.
      DataConnection.AsyncDisconnect += new EventHandler(CbDisconnect);
      DataConnection.AsyncHaveIncompleteData += new EventHandler(cbHaveIncompleteData);

      // The first thing to do is to setup the 
      // welcome for either client or server side
      if (fIsServer) {
        // Wait for peer's connection message
        b = new byte[26];
        try {
          DataConnection.BeginRead(b, 0, 26, 
                               new AsyncCallback(CbServerWelcome), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
      } else {      
        // Send connection message as fist thing
        b = new byte[26];
		byte[] ClientArray = fClientGuid.ToByteArray();
        PutInArray(b, ScWelcome, 0);  // mandatory header
        PutInArray(b, ClientArray, 6);    // client guid
        PutInArray(b, Int32ToBuffer(MaxPackageLen), 22);  // maximum package len
        try {
			DataConnection.BeginWrite(b, 0, 26, 
                                  new AsyncCallback(CbClientWelcome), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
      }
    }
    
    private void CbClientWelcome(IAsyncResult ar) {
      byte[] b = (byte[])ar.AsyncState;

      try {

	DataConnection.EndWrite(ar);
	DataConnection.BeginRead(b, 0, 26, 
				 new AsyncCallback(CbClientWelcomeDone), b);
      } catch (ArgumentException) { 
	return;
      } catch (SocketException) {  
	return;
      } catch (ObjectDisposedException) {
      }
    }
    
    private void CbClientWelcomeDone(IAsyncResult ar) {
      byte[] b = (byte[])ar.AsyncState;

      try {
        // A short read is treated like a bad header.
        if (DataConnection.EndRead(ar) != 26) b = null;
      } catch (ArgumentException) {
        return;
      } catch (SocketException) {
        b = null;
      } catch (ObjectDisposedException) {
        b = null;
      }
      
      // Only the 6-byte header is checked; the GUID and length fields are taken as sent.
      if ((b == null) || (!SameArray(b, ScWelcome, 0, 6))) {
        try {
          DataConnection.Send(StrToBytes("ROSC: Invalid connection string"));
          DataConnection.Close();
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        Done();
        return;
      }

      // Get clients guid and maximum package length
      byte[] g = new byte[16];
      Array.Copy(b, 6, g, 0, 16);
      fClientGuid = new Guid(g);
      // From here on SendPackage refuses data larger than this value.
      fRemoteMaxPackageLen = Int32FromBuffer(b, 22);

      HaveGuid();
      
      SetupMainLoop();
    }


    /// <summary>
    /// Called after the connection is set and the global timer is set up.
    /// Overriding classes should start ping-pong (or similar methods of determining
    /// dropped connections) messages and start reading from the connection.
    /// If not overwritten the classes start reading and a timer outputting 
    /// pings.
    /// </summary>
    protected virtual void SetupMainLoop() {
      byte[] b;

      // initially write the NoAck announcing the support of options
	b= new byte[6];
	// Id bytes stay zero; reason 0xFF tells the peer that options are supported.
	b[0]= ScCmdNoAck;
	b[5]= ScCmdNoAck_ScCmdOptionsSupported;
	AsyncWrite(b);
      
      // Start the main read loop
	b= new byte[5];
	try {
	DataConnection.BeginRead(b, 0, 5,
				 new AsyncCallback(CbMainRead), b);
      } catch (SocketException) {
	return;
	} catch (ObjectDisposedException) {
					}
      
      if (fCurrentTimer != null) fCurrentTimer.Dispose();
      // Timer fires every 30 s; a connection is dropped only after 90 s of silence.
      fCurrentTimer = new Timer(new TimerCallback(CbTimer),
                                            null, 30000, 30000);
    }

	
		/// <summary>
		/// This is the callback of a timer which calls every 30s. 
		/// It is setup after the establishment of the connection
		/// to the remote peer.
		/// Server behaviour: Check if the timeout has ocurred, throw 
		/// connection away if yes.
		/// Client behaviour: Send a heart beat.
		/// This method should be overwritten and enhanced in descending classes
		/// to handle heart beats.
		/// </summary>
		/// <param name="aState">param not used</param>
    protected virtual void CbTimer (object aState) {
      byte[] b;

      if (fIsServer) {
        if (DateTime.Now - fLastPackage > TimeoutFragment) {
          try {
            byte[] b1 = new byte[6];
            // Raw NoAck, timeout reason, written directly since the connection is closed right
            // after.
            b1[0] = 3;
            b1[5] = 1;
            DataConnection.Write(b1, 0, 6);
          } catch {}
          DataConnection.Close();
          Done();          
        }
      } else {
        // Check if ping was ever aknowledged
        if (fServerExpectAck!=0) {
          if (DateTime.Now - fLastPackage > TimeoutFragment) {
            try {
              byte[] b1 = new byte[6];
              b1[0] = 3;
              b1[5] = 1;
              DataConnection.Write(b1, 0, 6);
            } catch {}
            DataConnection.Close();
            Done(); 
          }
        } else {
          // send new ping
          fServerExpectAck=(int)(DateTime.Now.Ticks & 0xFFFFFFFF);
          if (fServerExpectAck==0) fServerExpectAck=1;
          b=new byte[5];
          b[0]=ScCmdPing;
          PutInArray(b, Int32ToBuffer(fServerExpectAck), 1);
          AsyncWrite(b);
        }
      }
    }
    
    
    /// <summary>
    /// The server reads the client's 26 bytes and answers in the same buffer. The header stays, the
    /// GUID goes back, and the length is replaced by the server's own.
    /// </summary>
    private void CbServerWelcome(IAsyncResult ar) {
      byte[] b = (byte[])ar.AsyncState;

      try {
        if (DataConnection.EndRead(ar) != 26) b = null;
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        b = null;
      } catch (ObjectDisposedException) {
        b = null;
      }
      
      if ((b == null) || (!SameArray(b, ScWelcome, 0, 6))) {
        try {
          DataConnection.Send(StrToBytes("ROSC: Invalid connection string"));
          DataConnection.Close();
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        Done();
        return;
      }

      // Get clients guid and maximum package length
      byte[] g = new byte[16];
      Array.Copy(b, 6, g, 0, 16);
      fClientGuid = new Guid(g);
      fRemoteMaxPackageLen = Int32FromBuffer(b, 22);

      // send welcome with guid and maximum package len
      g = fClientGuid.ToByteArray();
      PutInArray(b, g, 6);    // client guid
      PutInArray(b, Int32ToBuffer(MaxPackageLen), 22);  // maximum package len
      try {
        DataConnection.BeginWrite(b, 0, 26, 
                                  new AsyncCallback(CbServerWelcomeDone), b);
      } catch (SocketException) {
      } catch (ObjectDisposedException) {
      }

      // Runs before the reply write has finished; the main loop only starts in
      // CbServerWelcomeDone.
      HaveGuid();
    }


    /// <summary>
    /// Called after the Guid of client or server is established or created.
    /// </summary>
    protected virtual void HaveGuid() {
    }
    
    
    private void CbServerWelcomeDone(IAsyncResult ar) {
      try {
        DataConnection.EndWrite(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
      }
      
      SetupMainLoop();
    }

    
    // Called by framework when connection problems occur
    // Just stops further receives
    private void CbDisconnect(object sender, EventArgs ea) {
      Done();
    }


    private void cbHaveIncompleteData(object Sender, EventArgs ea) {
      // Partial data counts as activity so a large, slow package doesn't trip the 90 s timeout.
      fLastPackage = DateTime.Now;
    }

    
    /// <summary>
    /// Called when an unexpected No Ack is received.
    /// This method should be overridden to check e.g. for
    /// expected No Acks sent from server to client if the 
    /// server doesn't know the id (e.g. in case of timeouts).
    /// </summary>
    /// <param name="aId">The package id that has been aknowledged.</param>
    /// <param name="aError">The reason of why no aknowlegde was given.</param>
    protected virtual void UnknownNoAck(int aId, byte aError) {
    }


    // Get rid of the remote option
    private void cbMainOptions (IAsyncResult ar) {
      fLastPackage = DateTime.Now;
      try {
        DataConnection.EndRead(ar);
      } catch (ArgumentException) {
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
        return;
      }
      
      byte[] a = ar.AsyncState as byte [];
      try {
        string s = Encoding.UTF8.GetString(a, 0, a.Length);
        ReceiveOption(s);
      } catch {}
      
      try {
        a = new byte[5];
        DataConnection.BeginRead(a, 0, 5,
                                 new AsyncCallback(CbMainRead), a);
      } catch (SocketException) {
      } catch (ObjectDisposedException) {
      }
    }

    // Handling of NoAcks
    // State object in here is the id of the errored package
    private void cbMainNoAck(IAsyncResult ar) {
      SCOutgoingPackage p;
      int id;

      fLastPackage = DateTime.Now;
      
      try {
        DataConnection.EndRead(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
	return;
      }
      byte []b=ar.AsyncState as byte[];
      
		// A 0xFF reason is the options announcement, not an error for a package.
		if (b[0] == ScCmdNoAck_ScCmdOptionsSupported) {
			// Remote side supports capabilities
			RemoteSupportsCapabilities();
		} else {
      // Use the state object parameter, it holds the id
      id=(int)fStateObject;

      // Get the outgoing package and signal
      // that it's not been aknowledged
      p = GetOutgoingPackage(id);
      if (p != null) {
        p.State=SCAckState.NoAck;
        p.NoAckError = b[0];
        if (p.Event != null) p.Event.Set();
      } else {
        // Probably a timeout or a server canceled operation
        // Default implementation ignores it
        UnknownNoAck((int)fStateObject, b[0]);
      }
		}


      // Continue listening
      try {
        // Buffer b is reused and has 5 bytes even though only 1 was read here.
        DataConnection.BeginRead(b, 0, 5,
                                 new AsyncCallback(CbMainRead), b);
      } catch (SocketException) {
      } catch (ObjectDisposedException) {
      }
    }
    
    
    // Async receive handling is done the following way:
    // The main loop is constantly listening for 5 bytes to arrive.
    // Then it either issues an appropriate aknowledge (ping, nothing)
    // or it reads the ids deriving the package length,
    // which is parsed in cbMainPackageReceived where the length of the
    // package is read. Finally the package is read and handled in cbMainPackage
    // whereafter the package is acklowleged and the main loop is called again.
    private void cbMainPackageLength(IAsyncResult ar) {
      SCPackage p;
      int len;
      byte[] b;

      fLastPackage = DateTime.Now;
      
      try {
        DataConnection.EndRead(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
	return;
      }
      
	b = ar.AsyncState as byte[];
      
      len = Int32FromBuffer(b, 0);
      p = new SCPackage();

      // Negative or too-large length ends the connection: NoAck with reason 0 (too large), then
      // close.
      if ((len < 0) || (len > MaxPackageLen)) {
        try {
          // Signal package to large
          b=new byte[6];
          b[0]=ScCmdNoAck;
          PutInArray(b, Int32ToBuffer((int)fStateObject), 1);
          DataConnection.Send(b);
          DataConnection.Close();
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        Done();
        return;
      }

      // Store id
      p.Id = (int)fStateObject;

      // Get the amount of expected bytes, create buffer
      // and start reading
      p.Data = new byte[len];
      try {
   	DataConnection.BeginRead(p.Data, 0, len,
                                 new AsyncCallback(CbMainPackage), p);
      } catch (SocketException) {
      } catch (ObjectDisposedException) {
      }
    }
    
    
    private void CbMainPackage(IAsyncResult ar) {
      SCPackage p;
      byte[] b;

      fLastPackage = DateTime.Now;
      
      try {
        DataConnection.EndRead(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
	return;
      }
      
      p = (SCPackage)ar.AsyncState;

      // Package received, continue listening
	b=new byte[5];
      try {
        // The next read starts before IncomingData runs, so a slow handler doesn't stall the
        // connection.
        DataConnection.BeginRead(b, 0, 5,
                                 new AsyncCallback(CbMainRead), b);
      } catch (SocketException) {
      } catch (ObjectDisposedException) {
      }

      // Parse received message and send ack
      try {
        fLastData = DateTime.Now;
        IncomingData(p);
        // Skip-ack peers get neither Ack nor NoAck.
        if (fRemoteSkipAck) {
          return;
        }
		b = new byte[5];
		b[0]=ScCmdAck;
        PutInArray(b, Int32ToBuffer(p.Id), 1);
      } catch {
        // Send NoAck in case of error
	b = new byte[6];
	b[0] = ScCmdNoAck;
	PutInArray(b, Int32ToBuffer(p.Id), 1);
	b[5]=ScCmdNoAck_QueueFull;

      }
      AsyncWrite(b);
    }
    
    
    // Main command reader
    private void CbMainRead(IAsyncResult ar) {
      SCOutgoingPackage p;
      int id, len;
      byte[] b;

      fLastPackage = DateTime.Now;
      
      try {
        DataConnection.EndRead(ar);
      } catch (ArgumentException) { 
        return;
      } catch (SocketException) {
        return;
      } catch (ObjectDisposedException) {
	return;
      }
      
	b = ar.AsyncState as byte[];
      
      switch (b[0]) {
      case ScCmdPong:
        // Pong received, reset ping expectance flag
        if (Int32FromBuffer(b, 1) == fServerExpectAck) {
          fServerExpectAck=0;
        }
        try {
   	  DataConnection.BeginRead(b, 0, 5,
                                  new AsyncCallback(CbMainRead), b);
	} catch (SocketException) {
	} catch (ObjectDisposedException) {
	}
        break;
      case ScCmdPing:
        // Ping received, send pong and start reading again
        b[0]=ScCmdPong;
        AsyncWrite(b);
	b = new byte[5];
        try {
          DataConnection.BeginRead(b, 0, 5,
                                 new AsyncCallback(CbMainRead), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        break;
      case ScCmdAck:
        // Message id has been aknowledge, get Event and signal it
        id = Int32FromBuffer(b, 1);

        // First check if there is a waiting for ask event for this id:
        p = GetWaitingForAskEventPackage(id);
        if (null != p) {
          // Remove it from the event hash table
          lock(fWaitingForAskEvents) {
            fWaitingForAskEvents.Remove(id);
          }
        }
        else {
          // Get the outgoing package and signal
          // that it's been aknowledged
          p = GetOutgoingPackage(id);
          if (p != null) {
            p.State=SCAckState.Ack;
            if (p.Event != null) p.Event.Set();
          }
        }

        // Continue listening
        try {
          DataConnection.BeginRead(b, 0, 5,
                                 new AsyncCallback(CbMainRead), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        break;
        
      case ScCmdNoAck:
        // Store id temporarely and set call back description to b to get 1 more bytes
        fStateObject = Int32FromBuffer(b, 1);
        try {
          DataConnection.BeginRead(b, 0, 1,
                                 new AsyncCallback(cbMainNoAck), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        break;
      case ScCmdOptions:
	// Read package 
        fStateObject = Int32FromBuffer(b, 1);
	// Here the 4-byte value is the option text length, kept within the same limit as packages.
	if (((int)fStateObject < 0) || ((int)fStateObject > MaxPackageLen)) {
        // Signal package to large
          try {
            DataConnection.Send(new byte[6]{ScCmdNoAck,0,0,0,0,scCmdNoAck_UnknownCommand});
            DataConnection.Close();
          } catch (SocketException) {
          } catch (ObjectDisposedException) {
          }
          Done();
	} else {
		b = new byte[(int)fStateObject];
		try {
		DataConnection.BeginRead(b, 0, b.Length,
                                 new AsyncCallback(cbMainOptions), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
	}
        break;
      case ScCmdPackage:
        // Store id temporarely and set call back description to b to get 4 more bytes
        fStateObject = Int32FromBuffer(b, 1);
        try {
          DataConnection.BeginRead(b, 0, 4,
                                 new AsyncCallback(cbMainPackageLength), b);
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        break;
      default:
        // Unknown command received
        // Send NoAck and stop further comminucation
        try {
          DataConnection.Send(new byte[6]{ScCmdNoAck,0,0,0,0,scCmdNoAck_UnknownCommand});
          DataConnection.Close();
        } catch (SocketException) {
        } catch (ObjectDisposedException) {
        }
        Done();
        break;
      }
    }
  }
}
