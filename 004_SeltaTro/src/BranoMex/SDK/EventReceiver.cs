/*
 * Delivers server events to registered handlers, either pushed by a channel implementing
 * IActiveEventChannel or fetched by a timer that sends Poll messages. Registering a handler files
 * it under each event-sink interface and starts receiving; unregistering the last one stops it.
 * Each poll clones the Message template, asks the server for up to MaximumMessagesPerPoll queued
 * events, rebuilds each returned event from its bytes and hands it to the handlers of the sink
 * whose name matches the event's interface name. With AdjustPollInterval on, the timer restarts at
 * the minimum interval after events arrive and doubles after runs of empty polls. A set
 * SynchronizeControl moves event delivery and interval notices onto that control's thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Types;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
namespace BranoMex.SDK
{
  public class EventReceiver : Component, IEventReceiver
  {
    /// <summary>
    /// Parameterless delegate types used to pass work to SynchronizeControl.Invoke.
    /// </summary>
    private delegate void SyncEventHandler();
    private delegate void SyncMethod();

    /// <summary>
    /// Template message; each poll and each received event works on a clone, and its ClientID
    /// identifies this receiver to the server.
    /// </summary>
    IMessage fMessage = null;
    int fMinimumPollInterval = 1000;
    int fMaximumPollInterval = 32 * 1000;
    int fMaximumMessagesPerPoll = 10;
    Boolean fActive = false;
    /// <summary>
    /// Handlers keyed by event-sink interface type; each list holds a handler once.
    /// </summary>
    Dictionary<Type, HandlerArrayList> fHandlers = new Dictionary<Type, HandlerArrayList>();
    /// <summary>
    /// The first sink registered under a name wins; later sinks with the same name are not
    /// recorded.
    /// </summary>
    Dictionary<String, Type> fEventSinksByName = new Dictionary<string, Type>(); // The EventSink.Name is a case-sensitive value
    IClientChannel fChannel = null;
    Boolean fAdjustPollInterval = true; 
    /// <summary>
    /// Current timer period in milliseconds; 0 until the timer first starts.
    /// </summary>
    int fPollInterval = 0;

    Control fSynchronizeControl;
    /// <summary>
    /// Consecutive empty polls since the timer was last started.
    /// </summary>
    int lNoResultsCounter = 0;

    EventHandler fOnPollIntervalChanged;
    ExceptionEventHandler fOnPollException;

    System.Threading.Timer fTimer;
    /// <summary>
    /// Lets a tick that fires while the previous poll is still running return at once.
    /// </summary>
    Boolean fPolling = false;
    /// <summary>
    /// Hands the event to SynchronizedDispatchEvent, which Control.Invoke calls with no arguments.
    /// </summary>
    IMessage fReceivedMessage = null;
    

    public EventReceiver()
    {
    }

    /// <summary>
    /// Stops the timer or the active-channel registration before the component is released.
    /// </summary>
    protected override void Dispose(bool aDisposing)
    {
      if (aDisposing)
      {
        StopPolling();
      }
      base.Dispose(aDisposing);
    }

    [Category("Polling")]
    public IMessage Message
    {
      get { return fMessage; }
      set { fMessage = value; }
    }

    [Browsable(false)]
    public bool Active
    {
      get { return fActive; }
    }

    [Category("Polling")]
    public IClientChannel Channel
    {
      get { return fChannel; }
      // Stopping first lets an active channel unregister this receiver; receiving resumes at the
      // minimum interval only if it was active and the new channel is non-null.
      set
      {
        Boolean lWasActive = fActive;

        StopPolling();
        fChannel = value;
        if (lWasActive && fChannel != null)
          StartPolling(fMinimumPollInterval);
      }
    }

    [DefaultValue(1000)]
    [Category("Polling")]
    public int MinimumPollInterval
    {
      get { return fMinimumPollInterval; }
      set { fMinimumPollInterval = value; }
    }

    [DefaultValue(32000)]
    [Category("Polling")]
    public int MaximumPollInterval
    {
      get { return fMaximumPollInterval; }
      set { fMaximumPollInterval = value; }
    }

    [DefaultValue(10)]
    [Category("Polling")]
    public int MaximumMessagesPerPoll
    {
      get { return fMaximumMessagesPerPoll; }
      set { fMaximumMessagesPerPoll = value; }
    }

    [DefaultValue(true)]
    [Category("Polling")]
    public Boolean AdjustPollInterval
    {
      get { return fAdjustPollInterval; }
      set { fAdjustPollInterval = value; }
    }

    [Browsable(false)]
    public int CurrentPollInterval
    {
      get { return fPollInterval; }
    }

    [Category("Polling")]
    public Control SynchronizeControl
    {
      get { return fSynchronizeControl; }
      set { fSynchronizeControl = value; }
    }

    public event EventHandler OnPollIntervalChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        fOnPollIntervalChanged += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        fOnPollIntervalChanged -= value;
      }
    }

    public event ExceptionEventHandler OnPollException
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        fOnPollException += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        fOnPollException -= value;
      }
    }

    /// <summary>
    /// Control.Invoke blocks until the handler has run on the control's thread.
    /// </summary>
    private void TriggerPollIntervalChanged()
    {
      if (fOnPollIntervalChanged != null)
      {
        if (fSynchronizeControl != null)
        {
          fSynchronizeControl.Invoke( new SyncMethod( SynchronizedPollIntervalChanged));
        }
        else
        {
          fOnPollIntervalChanged(this, System.EventArgs.Empty);
        }
      }
    }

    private void SynchronizedPollIntervalChanged()
    {
      fOnPollIntervalChanged(this, System.EventArgs.Empty);
    }

    /// <summary>
    /// Raised directly on the polling thread, without SynchronizeControl.
    /// </summary>
    private void TriggerPollException(Exception e)
    {
      if (fOnPollException != null)
        fOnPollException(this, new ExceptionEventArgs(e));
    }

    #region methods to (un)register event handlers
    /// <summary>
    /// Adds the handler once per sink, records the sink's EventSinkAttribute name for dispatch
    /// lookup, then starts receiving; StartPolling returns at once if already active and throws if
    /// Message or Channel is unset.
    /// </summary>
    public void RegisterEventHandler(object aHandler, Type aSink)
    {
      HandlerArrayList a;
      if (fHandlers.ContainsKey(aSink))
      {
        a = fHandlers[aSink];
        if (!a.Contains(aHandler as IROEventSink)) a.Add(aHandler as IROEventSink);
      }
      else
      {
        a = new HandlerArrayList();
        fHandlers.Add(aSink, a);
        a.Add(aHandler as IROEventSink);
      }
      if (aSink.IsDefined(typeof(EventSinkAttribute), true))
      {
        object[] att = aSink.GetCustomAttributes(typeof(EventSinkAttribute), true);
        EventSinkAttribute esa = (EventSinkAttribute)att[0];
        if (!fEventSinksByName.ContainsKey(esa.Name)) fEventSinksByName.Add(esa.Name, aSink);
      }
      StartPolling(this.fMinimumPollInterval);
    }

    /// <summary>
    /// Registers under every implemented interface carrying EventSinkAttribute; a handler with none
    /// is ignored and starts nothing.
    /// </summary>
    public void RegisterEventHandler(object aHandler)
    {
      Type t = aHandler.GetType();
      foreach (Type tt in t.GetInterfaces())
      {
        if (tt.IsDefined(typeof(EventSinkAttribute), true))
        {
          RegisterEventHandler(aHandler, tt);
        }
      }
    }

    /// <summary>
    /// Removes the handler from every sink; emptied keys are collected first because a Dictionary
    /// cannot change while it is enumerated, and name entries stay recorded.
    /// </summary>
    public void UnregisterEventHandler(object aHandler)
    {
      IROEventSink handler = aHandler as IROEventSink;
      var removeSinks = new List<Type>();
      foreach (var item in fHandlers)
      {
        item.Value.Remove(handler);
        if (item.Value.Count == 0)
          removeSinks.Add(item.Key);
      }
      foreach (var removeSink in removeSinks)
        fHandlers.Remove(removeSink);

      if (fHandlers.Count == 0)
        StopPolling();
    }
    #endregion

    #region start/stop polling 
    private void CheckProperties()
    {
      if (this.Message == null)
        throw new Exception("No Message component assigned");

      if (this.Channel == null)
        throw new Exception("No Channel component assigned");

    }

    /// <summary>
    /// An active channel pushes events itself, so registration is enough; otherwise the timer first
    /// fires Poll after aPollInterval and then every aPollInterval milliseconds.
    /// </summary>
    private void StartPolling(int aPollInterval)
    {
      if (fActive)
        return;

      CheckProperties();

      IActiveEventChannel ae = this.Channel as IActiveEventChannel;
      if (ae != null)
      {
        ae.RegisterEventReceiver(this);
        fActive = true;
      }
      else
      {
        // An existing timer is kept, so a new interval only takes effect after StopPolling.
        if (fTimer == null)
        {
          lNoResultsCounter = 0;
          fPollInterval = aPollInterval;
          fTimer = new System.Threading.Timer(Poll, null, fPollInterval, fPollInterval);
          fActive = true;
        }
      }
    }

    /// <summary>
    /// Handles either mode and can be called when nothing is running.
    /// </summary>
    private void StopPolling()
    {
      IActiveEventChannel ae = this.Channel as IActiveEventChannel;
      if (ae != null)
        ae.UnregisterEventReceiver(this);

      if (fTimer != null)
      {
        fTimer.Dispose();
        fTimer = null;
      }
      fActive = false;
    }
    #endregion

    #region Fullspeed/decrease polling
    /// <summary>
    /// After events arrive the timer restarts at the minimum interval; if already there only the
    /// counter is reset.
    /// </summary>
    private void FullPollingSpeed()
    {
      lNoResultsCounter = 0;
      if (fPollInterval != fMinimumPollInterval)
      {
        StopPolling();
        StartPolling(fMinimumPollInterval);
        TriggerPollIntervalChanged();
      }
    }

    /// <summary>
    /// Each empty poll raises the counter until it reaches 10; the next one doubles the interval if
    /// that stays within the maximum, and the restart resets the counter. With 1000 and 32000 ms
    /// that is 11 empty polls per step: 1000, 2000, 4000, 8000, 16000, 32000, then no change since
    /// 64000 exceeds the maximum.
    /// </summary>
    private void DecreasePollingSpeed()
    {
      const int maxCounter = 10;
      if (lNoResultsCounter < maxCounter)
      {
        lNoResultsCounter += 1;
        return;
      }
      else
      {
        if (fPollInterval * 2 <= fMaximumPollInterval)
        {
          StopPolling();
          StartPolling(fPollInterval * 2);
          TriggerPollIntervalChanged();
        }
      }
    }
    #endregion

    private void Poll(Object aData)
    {
      if (fPolling)
        return;

      fPolling = true;
      try
      {
        int lMessagesInQueue = 0;
        int lMessageLeftInQueue = 0;

        // Repeats while the server reports messages left, so a backlog larger than
        // MaximumMessagesPerPoll is drained within one tick.
        do
        {
          // construct the polling message
          if (this.Message.ClientID == Guid.Empty)
            throw new InvalidMessageTypeException("Poll messages may not be sent with empty Client ID.");

          // The clone leaves the template untouched; after Dispatch the server's reply is read
          // from this same message object.
          IMessage lMessage = this.Message.Clone();
          lMessage.InitializeMessageEx(this.Channel, MessageType.Poll);
          lMessage.WriteInt32("MaxMessageCount", MaximumMessagesPerPoll);
          lMessage.FinalizeMessage();

          // Dispatch the polling Message to the server
          // and read the results back from the server
          this.Channel.Dispatch(lMessage);

          // get the number of messages in the server queues
          lMessagesInQueue = lMessage.ReadInt32("MessageCount");
          lMessageLeftInQueue = lMessage.ReadInt32("MessagesLeft");

          if (lMessagesInQueue > 0)
          {
            //dispatch the messages
            for (int i = 0; i < lMessagesInQueue; i++)
            {
              // Each queued event arrives as a Binary holding a complete serialized message,
              // decoded into a fresh clone of the template.
              Binary a = (Binary)lMessage.Read("", typeof(Binary), StreamingFormat.Default);
              IMessage lMessage2 = this.Message.Clone();

              lMessage2.ReadFromStream(a);
              
              Dispatch(lMessage2);
            }


            if (AdjustPollInterval)
              FullPollingSpeed();
          }
          else
          {
            if (AdjustPollInterval)
              DecreasePollingSpeed();
          }

        } while (lMessageLeftInQueue > 0);
      }
      catch (Exception e)
      {
        // Any failure, including an empty client ID, ends this tick and goes to OnPollException;
        // the timer keeps firing.
        TriggerPollException(e);
      }
      finally
      {
        fPolling = false;
      }
    }

    /// <summary>
    /// Reads the attribute declared directly on the sink type, not inherited, and requires exactly
    /// one.
    /// </summary>
    Type GetInvokerClass(Type aEventSink)
    {
      Object[] att = aEventSink.GetCustomAttributes(typeof(EventSinkAttribute), false);

      if (att.Length != 1)
        throw new Exception(string.Format("EventSink Attribute for {0} is defined inconsistently.", aEventSink.Name));

      return ((EventSinkAttribute)att[0]).InvokerClass;
    }

    Type GetEventSinkClass(string aName)
    {
      if (fEventSinksByName.ContainsKey(aName))
        return fEventSinksByName[aName];
      else
        return null;
    }

    /// <summary>
    /// Only Event messages are accepted; with SynchronizeControl set, the message is parked in a
    /// field and dispatched on the control's thread while Invoke waits.
    /// </summary>
    public void Dispatch(IMessage aMessage)
    {
      MessageType lMessageType = aMessage.MessageType;

      if (lMessageType != MessageType.Event)
      {
        throw new InvalidMessageTypeException(string.Format("Unsupported messages type '{0}'.", aMessage.MessageType.ToString()));
      }

      if (fSynchronizeControl != null)
      {
        fReceivedMessage = aMessage;
        fSynchronizeControl.Invoke(new SyncEventHandler(SynchronizedDispatchEvent));
      }
      else
        DispatchEvent(aMessage);
    }

    /// <summary>
    /// The stream position is restored after reading so the caller sees it unchanged, and the
    /// message is disposed after dispatch when it supports IDisposable.
    /// </summary>
    public void Dispatch(Stream aStream)
    {
      IMessage lMessage = this.Message.Clone();

      // read the complete message from the stream
      long unread = aStream.Position;
      lMessage.ReadFromStream( aStream);
      aStream.Seek( unread, SeekOrigin.Begin);

      // dispatch the complete message
      Dispatch(lMessage);
      if (lMessage is IDisposable)
        ((IDisposable)lMessage).Dispose();
    }

    private void SynchronizedDispatchEvent()
    {
      DispatchEvent(fReceivedMessage);
    }

    /// <summary>
    /// Events whose interface name matches no recorded sink, or whose sink has no handlers, are
    /// dropped without error.
    /// </summary>
    private void DispatchEvent(IMessage aMessage)
    {
      string lInterfaceName = aMessage.InterfaceName;
      Type t = GetEventSinkClass(lInterfaceName);
      HandlerArrayList lHandlers;
      if (t != null && fHandlers.TryGetValue(t, out lHandlers))
      {
        Type a = GetInvokerClass(t);
        EventSinkInvoker.InvokeEvent(a, lHandlers, aMessage, this);
      }
    }


  }
}
