/*
 * Exception type with default and message-only constructors, adding nothing beyond the base
 * Exception.
 */
using System;
namespace BranoMex.SDK
{
    public class XmlRpcSerializationException : Exception
    {
        public XmlRpcSerializationException() : base()
        {
        }

        public XmlRpcSerializationException(String iMessage) : base(iMessage)
        {
        }
    }
}
