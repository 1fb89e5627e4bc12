/*
 * Base for server channels that keeps the set of message dispatchers and one active flag that
 * controls whether the channel is listening. Every open or close alias goes through Active. On a
 * real change, Active raises the Before event, calls the subclass's DoOpen or DoClose, then raises
 * the After event. Between ISupportInitialize BeginInit and EndInit, setting Active only records
 * the request, and EndInit applies it after DoEndInit has run. Subclasses pass decoded messages to
 * Dispatch, which hands them to Invoker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoMex.SDK.Server
{
    public abstract class ServerChannel : Channel, IServerChannel, System.ComponentModel.ISupportInitialize
    {
	    private MessageDispatchers fDispatchers;
	    private bool fActive;
	    private bool fServeRodl;

	    private System.EventHandler _beforeOpen;
	    public event System.EventHandler BeforeOpen 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _beforeOpen += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _beforeOpen -= value; }
        }

	    private System.EventHandler _afterOpen;
	    public event System.EventHandler AfterOpen 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _afterOpen += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _afterOpen -= value; }
        }

	    private System.EventHandler _beforeClose;
	    public event System.EventHandler BeforeClose 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _beforeClose += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _beforeClose -= value; }
        }

	    private System.EventHandler _afterClose;
	    public event System.EventHandler AfterClose 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _afterClose += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _afterClose -= value; }
        }

	    /// <summary>
	    /// Passes false as the multiple-dispatchers flag, while the other constructor lets the
	    /// subclass choose it.
	    /// </summary>
	    protected ServerChannel()
		    : base()
        {
		    fDispatchers = new MessageDispatchers(false);
		    fServeRodl = true;
	    }

	    protected ServerChannel(bool aAllowMultipleDispatchers)
		    : base()
        {
		    fDispatchers = new MessageDispatchers(aAllowMultipleDispatchers);
		    fServeRodl = true;
	    }

	    /// <summary>
	    /// Closing on dispose raises the close events and calls DoClose only if the channel is
	    /// active. A closed channel is left as it is.
	    /// </summary>
	    protected override void Dispose(bool aDisposing)
        {
		    if (aDisposing)
            {
			    Close();
		    }

		    base.Dispose(aDisposing);
	    }


	    [Category("Server")]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	    public MessageDispatchers Dispatchers
        {
		    get { return fDispatchers; }
	    }

	    [Category("Server")]
	    [DefaultValue(false)]
	    public bool Active
        {
		    get { return fActive; }
		    // During initialization only the last requested value is kept, and nothing opens.
		    // Otherwise, setting the current value again does nothing. fActive is assigned after
		    // DoOpen or DoClose returns, so if DoOpen throws, the channel stays inactive and
		    // AfterOpen is not raised.
		    set
            {
			    if(fInitializing)
                {
				    fMustActivate = value;
			    }
                else
                {
				    if ((fActive) && (!value))
                    {
					    TriggerBeforeClose();
					    DoClose();
					    TriggerAfterClose();
				    }
                    else if ((!fActive) && (value))
                    {
					    TriggerBeforeOpen();
					    DoOpen();
					    TriggerAfterOpen();
				    }
				    fActive = value;
			    }
		    }
	    }

	    [Category("Security")]
	    [DefaultValue(true)]
	    public bool ServeRodl
        {
		    get { return fServeRodl; }
		    set { fServeRodl = value; }
	    }

        /// <summary>
        /// StartListening, Activate and Open all set Active to true. StopListening, Deactivate and
        /// Close all set it to false.
        /// </summary>
        public void StartListening()
        {
            Active = true;
        }


        public void StopListening()
        {
            Active = false;
        }

        public void Activate()
        {
            Active = true;
        }

        public void Deactivate()
        {
            Active = false;
        }

	    public void Open()
        {
		    Active = true;
	    }
	
	    public void Close()
        {
		    Active = false;
	    }

	    abstract protected void DoOpen();
	    abstract protected void DoClose();

	    /// <summary>
	    /// Hands the decoded message and the request's channel info to Invoker.InvokeService.
	    /// Subclasses call this once the message has been read from the request.
	    /// </summary>
	    protected void Dispatch(IMessage aMessage, IServerChannelInfo aChannel)
        {
		    Invoker.InvokeService(aMessage,aChannel);
	    }

        [Browsable(false)]
	    virtual public string ChannelType
        {
		    get { return "unknown"; }
	    }

        /// <summary>
        /// Builds a new list on each read, with one DefaultDispatcherName per dispatcher, in the
        /// order Dispatchers enumerates them.
        /// </summary>
        [Browsable(false)]
        public List<string> Messages
        {
            get
            {
                List<string> result = new List<string>();
                foreach (MessageDispatcher dispatcher in Dispatchers)
                {
                    result.Add(dispatcher.Message.DefaultDispatcherName);
                }
                return result;
            }
        }

        /// <summary>
        /// Null unless a subclass overrides it.
        /// </summary>
        [Browsable(false)]
        public virtual Dictionary<string, string> CustomParameters
        {
            get { return null; }
        }

	    private void TriggerBeforeOpen()
        {
		    if (_beforeOpen!=null) _beforeOpen(this,EventArgs.Empty);
	    }

	    private void TriggerAfterOpen() 
        {
		    if (_afterOpen!=null) _afterOpen(this,EventArgs.Empty);
	    }

	    private void TriggerBeforeClose()
        {
		    if (_beforeClose!=null) _beforeClose(this,EventArgs.Empty);
	    }

	    private void TriggerAfterClose()
        {
		    if (_afterClose!=null) _afterClose(this,EventArgs.Empty);
	    }

	    /// <summary>
	    /// fMustActivate holds the Active value requested while fInitializing is set.
	    /// </summary>
	    private bool fInitializing;
	    private bool fMustActivate;

	    protected bool Initializing
        {
	        get { return fInitializing; }
	    }

        void ISupportInitialize.BeginInit()
        {
            fInitializing = true;
        }

        /// <summary>
        /// The flag is cleared first so that the Active assignment below takes the real open path.
        /// A false request leaves the channel untouched.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            fInitializing = false;
            DoEndInit();
            if (fMustActivate) Active = true;
        }
        /// <summary>
        /// Hook for subclasses, run after initialization ends and before any deferred activation.
        /// </summary>
        protected virtual void DoEndInit()
        {
        }
    }
}
