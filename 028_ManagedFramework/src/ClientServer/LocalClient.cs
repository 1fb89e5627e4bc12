/*
 * Handles a request in-process instead of over a connection. Under a lock, the protocol manager
 * given at construction turns the request into a message, and the caller's protocol manager then
 * parses and processes that message into the response. Close does nothing, and ErrorMessage always
 * returns null.
 */
#region using

using System;

#endregion

namespace ManagedFramework.ClientServer
{
    internal class LocalClient: IClient
    {
        #region Fields

        /// <summary>
        /// Prepares every incoming request before it is passed on. It is shared by all callers of
        /// Send, which is why each call runs under syncObject.
        /// </summary>
        private IProtocolManager requestProtocolManager;
        private readonly object syncObject = new object();

        #endregion

        #region Constructor

        public LocalClient(IProtocolManager requestProtocolManager)
        {
            this.requestProtocolManager = requestProtocolManager;
        }

        #endregion

        #region IClient Members

        /// <summary>
        /// Send locally a request
        /// </summary>
        /// <param name="protocolManager"></param>
        /// <param name="request">request</param>
        /// <returns></returns>
        string IClient.Send(IProtocolManager protocolManager, string request)
        {
            string reqMessage;
            string respMessage;

            // The lock serializes whole requests, so two threads never interleave their parse and
            // process steps on either protocol manager.
            lock (syncObject)
            {
                reqMessage = requestProtocolManager.Parse(request);
                // When parsing yields nothing, the raw request is processed instead, and that
                // result becomes the message passed on.
                if(string.IsNullOrEmpty(reqMessage))
                {
                    reqMessage = requestProtocolManager.Process(request);   
                }
                // The order matters: the caller's manager parses the prepared message first, and
                // the parsed result is what it processes into the returned response.
                respMessage = protocolManager.Process(protocolManager.Parse(reqMessage));
            }

            return respMessage;
        }

        /// <summary>
        /// Close connection
        /// </summary>
        void IClient.Close()
        {

        }

        /// <summary>
        /// Return error
        /// </summary>
        public string ErrorMessage { get { return null; } }
        #endregion

        public bool Test()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
