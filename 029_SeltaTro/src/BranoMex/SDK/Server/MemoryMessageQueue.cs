/*
 * Keeps queued message streams in an in-memory list, oldest first: QueueMessage appends,
 * PeekMessage returns the oldest or null when empty, and PopMessage removes it or throws when
 * empty.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace BranoMex.SDK.Server
{
  public class MemoryMessageQueue : MessageQueue
  {
    public MemoryMessageQueue()
    {
    }

    private ArrayList fMessages = new ArrayList();

    public override Int32 Count
    {
      get { return fMessages.Count; }
    }

    public override Stream PeekMessage()
    {
      return Count > 0 ? (Stream)fMessages[0] : null;
    }

    public override Stream PopMessage()
    {
      if (Count <= 0)
        throw new Exception("No messages in queue.");

      Stream result = (Stream)fMessages[0];

      fMessages.RemoveAt(0);
      return result;
    }

    public override void QueueMessage(Stream aMessage)
    {
      lock (this)
        fMessages.Add(aMessage);
      base.QueueMessage(aMessage);
    }

    /// <summary>
    /// Takes the same monitor that QueueMessage locks, so while a caller holds it, no message can
    /// be added.
    /// </summary>
    public override void Lock()
    {
      Monitor.Enter(this);
    }

    public override void Unlock()
    {
      Monitor.Exit(this);
    }
  }
}
