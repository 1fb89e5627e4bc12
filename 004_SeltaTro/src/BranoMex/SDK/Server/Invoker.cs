/*
 * Handles an incoming server message by its type and writes the reply into the same IMessage
 * object. Poll messages drain up to a requested number of queued messages for the client from the
 * global MessageQueueManager. Request messages resolve a class factory by interface name, take a
 * service instance for the client ID, and call a static "Invoke_" method found by reflection on
 * the factory's InvokerClass. Any exception becomes an exception message that is finalized in
 * place of the normal response.
 */
namespace BranoMex.SDK.Server
{
  using System;
  using System.Reflection;
  using BranoMex.SDK;
  using BranoMex.SDK.Exceptions;
  using BranoMex.SDK.Types;

  public class Invoker
  {
    private static void PollMessages(IMessage aMessage, IServerChannelInfo aChannel)
    {
      MessageQueueManager qm = MessageQueueManager.GlobalMessageQueueManager;
      if (qm == null)
				throw new ServerSetupException("This Server is not set up to support message queueing.");
      IMessageQueue mq = qm.FindMessageQueue(aMessage.ClientID);
      // Read before the message is reinitialized as a PollResponse, since the request's values are
      // needed first.
      int mc = aMessage.ReadInt32("MaxMessageCount");

      // Create PollResponse
      aMessage.InitializeMessageEx(null, MessageType.PollResponse);
      if ((mq != null) && (mq.Count > 0))
      {
        // Pop messages from Queue
        // mq will be unlocked in finally block for stability in the event of errors.
        mq.Lock();
        try
        {
          // Clamps the count to what is queued, e.g. max 10 with 3 queued writes MessageCount 3
          // and MessagesLeft 0, while max 2 with 5 queued writes 2 and 3.
          if (mc > mq.Count)
						mc = mq.Count;
          aMessage.WriteInt32("MessageCount", mc);
          aMessage.WriteInt32("MessagesLeft", mq.Count - mc);
          for (int i = 0; i < mc; i++)
						// need to pop message off queue while still in lock
            aMessage.Write("Message_" + i.ToString(), mq.PopMessage(), typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
        }
        finally
        {
          mq.Unlock();
        }
      }
      else
      {
        aMessage.WriteInt32("MessageCount", 0);
        aMessage.WriteInt32("MessagesLeft", 0);
      }

      // Send PollResponse.
      aMessage.FinalizeMessage();
    }

    public static void InvokeService(IMessage aMessage, IServerChannelInfo aChannel)
    {
      try
      {
        switch (aMessage.MessageType)
        {
          case MessageType.Poll :
						// Queues are looked up by client ID, so a poll without one has no queue to
						// read.
						if (aMessage.ClientID == Guid.Empty)
							throw new InvalidMessageTypeException("Poll messages may not be sent with empty Client ID.");
            if (MessageQueueManager.GlobalMessageQueueManager == null)
							throw new ServerSetupException("This Server is not set up to support message queueing.");
            Invoker.PollMessages(aMessage, aChannel);
            break;

          case MessageType.Request:
            aMessage.InitializeRead(aChannel);
            // A fresh ID gives the acquire and release calls on the class factory a key to match
            // on.
            if (aMessage.ClientID == Guid.Empty)
              aMessage.ClientID = Guid.NewGuid();
            IClassFactory cf = ServiceManager.GetService(aMessage.InterfaceName);
            Invoker.InvokeMethod(aMessage, aChannel, cf);
            break;

          default:
            throw new InvalidMessageTypeException(String.Format("Unsupported messages type '{0}'.", aMessage.MessageType.ToString()));
        }
      }
      catch (TargetInvocationException E)
      {
        // Reflection wraps exceptions thrown inside the invoked method, so the inner exception is
        // reported instead.
        aMessage.InitializeExceptionMessage(null, aMessage.InterfaceName, aMessage.MessageName, E.InnerException);
        aMessage.FinalizeMessage();
      }
      catch (Exception E)
      {
        aMessage.InitializeExceptionMessage(null, aMessage.InterfaceName, aMessage.MessageName, E);
        aMessage.FinalizeMessage();
      }
    }

    private static void InvokeMethod(IMessage aMessage, IServerChannelInfo aChannel, IClassFactory aClassfactory)
    {
       // The instance is tied to the client ID and is handed back with the same ID in the finally
       // block, even when the call fails.
       IROService Instance = aClassfactory.AcquireInstance(aMessage.ClientID);
       try
       {
         // Services marked with the Abstract attribute are refused.
         object[] attrs = Instance.GetType().GetCustomAttributes(typeof(Abstract), false);
				 if (attrs.Length > 0)
				   throw new ServerSetupException(String.Format("Service '{0}' is an abstract service.", (Instance as Service).GetType().Name));

         IChannelAwareService cs = Instance as IChannelAwareService;
         if (cs != null)
           cs.ServerChannel = aChannel;
         IMessageAwareService ms = Instance as IMessageAwareService;
         if (ms != null)
           ms.Message = aMessage;
         // The order must match the Invoke_ method's parameters: instance, message, channel,
         // response options.
         object[] Parameters = new object[4];
         Parameters[0] = Instance;
         Parameters[1] = aMessage;
         Parameters[2] = aChannel;
         Parameters[3] = ResponseOptions.roDefault;
         // The name match ignores case, and inherited public static methods are also found.
         MethodInfo Method = aClassfactory.InvokerClass.GetMethod("Invoke_" + aMessage.MessageName, BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
         if (Method == null)
						 throw new ServerSetupException(String.Format("Invoker method for {0} not found.", aMessage.MessageName));
         // The target is null because the invoker method is static.
         Method.Invoke(null, Parameters);
       }
       finally
       {
         aClassfactory.ReleaseInstance(aMessage.ClientID, Instance);
       }
    }


    #region Constructor
    public Invoker() {}
    #endregion
  }
}
