/*
 * Base for channels that lets subscribers inspect or replace the raw message stream just after it
 * arrives and just before it goes out. Subclasses check HasAfterReceiveStream or
 * HasBeforeSendStream so they need not buffer when nobody listens. They then call the matching
 * Trigger method, which rewinds the stream, hands it to the handlers in a StreamEventArgs and
 * takes back whatever stream the handlers leave there.
 */
using System.IO;

namespace BranoMex.SDK
{
    public abstract class Channel : System.ComponentModel.Component, IChannel
    {
	    private StreamEventHandler _beforeSendStream;
	    public event StreamEventHandler BeforeSendStream
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _beforeSendStream += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _beforeSendStream -= value; }
        }

	    private StreamEventHandler _afterReceiveStream;
	    public event StreamEventHandler AfterReceiveStream
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _afterReceiveStream += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _afterReceiveStream -= value; }
        }

	    protected bool HasBeforeSendStream 
        {
		    get { return (_beforeSendStream!=null); }
	    }

	    protected bool HasAfterReceiveStream
        {
		    get { return (_afterReceiveStream!=null); }
	    }

	    /// <summary>
	    /// When handlers are attached the stream must be seekable. The rewind after the handlers
	    /// means a replacement stream is also read from its start.
	    /// </summary>
	    protected void TriggerBeforeSendStream(ref Stream aStream)
        {
		    if (_beforeSendStream!=null)
            {
			    aStream.Seek(0,SeekOrigin.Begin);
			    StreamEventArgs ea = new StreamEventArgs(aStream);
			    _beforeSendStream(this,ea);
			    aStream = ea.Stream;
			    aStream.Seek(0,SeekOrigin.Begin);
		    }
	    }

	    protected void TriggerAfterReceiveStream(ref Stream aStream)
        {
		    if (_afterReceiveStream!=null) 
            {
			    aStream.Seek(0,SeekOrigin.Begin);
			    StreamEventArgs ea = new StreamEventArgs(aStream);
			    _afterReceiveStream(this,ea);
			    aStream = ea.Stream;
			    aStream.Seek(0,SeekOrigin.Begin);
		    }
	    }
	
	    /// <summary>
	    /// Copies the current handler lists. Delegates are immutable, so later subscriptions on
	    /// either channel do not reach the other.
	    /// </summary>
	    protected void CopyProperties(Channel aSource)
        {
		    _afterReceiveStream = aSource._afterReceiveStream;
		    _beforeSendStream   = aSource._beforeSendStream; 
	    }
	
    } 
}
