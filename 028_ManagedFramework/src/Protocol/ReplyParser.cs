using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ManagedFramework.Protocol
{
    /// <summary>
    /// Reads the replies of the nodes: "&lt;ResultOperation&gt;&lt;Ok&gt;data&lt;/Ok&gt;&lt;/ResultOperation&gt;"
    /// or "&lt;ResultOperation&gt;&lt;Error&gt;..&lt;/Error&gt;&lt;/ResultOperation&gt;" (the layout of
    /// MFException.XmlError); null or empty means the node was not reached.
    /// </summary>
    public class ReplyParser
    {
        /// <summary>
        /// FATAL, Protocol and DRAMError are other names of Network, NACK and ReplyError of Execution,
        /// RequestAccepted of None (callers in other parts use them).
        /// </summary>
        public enum ErrorType
        {
            None,
            Network,
            Execution,
            FATAL = Network,
            Protocol = Network,
            DRAMError = Network,
            NACK = Execution,
            ReplyError = Execution,
            RequestAccepted = None
        }

        private const string OkStart = "<ResultOperation><Ok>";
        private const string OkEnd = "</Ok></ResultOperation>";
        private const string ErrorStart = "<ResultOperation><Error>";

        private static readonly ReplyParser instance = new ReplyParser();

        public static ReplyParser Instance
        {
            get { return instance; }
        }

        public ErrorType Error(string reply)
        {
            if (string.IsNullOrEmpty(reply))
                return ErrorType.Network;
            return reply.StartsWith(ErrorStart, StringComparison.Ordinal) ? ErrorType.Execution : ErrorType.None;
        }

        /// <summary>
        /// The data of an Ok reply, the message (MsgDetails and MsgDetailsExtra) of an error reply;
        /// any other text as it is.
        /// </summary>
        public string GetData(string reply)
        {
            if (reply == null)
                return null;
            if (reply.StartsWith(OkStart, StringComparison.Ordinal) && reply.EndsWith(OkEnd, StringComparison.Ordinal))
                return reply.Substring(OkStart.Length, reply.Length - OkStart.Length - OkEnd.Length);
            if (Error(reply) == ErrorType.Execution)
            {
                try
                {
                    XElement error = XElement.Parse(reply).Element("Error");
                    return string.Join(" ", new[] { (string)error.Element("MsgDetails"), (string)error.Element("MsgDetailsExtra") }.Where(m => !string.IsNullOrEmpty(m)).ToArray());
                }
                catch (XmlException)
                {
                }
            }
            return reply;
        }
    }
}
