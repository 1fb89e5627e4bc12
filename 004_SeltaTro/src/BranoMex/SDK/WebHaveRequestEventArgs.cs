/*
 * Event argument types for web request exchanges: one carries the WebRequest, and the derived one
 * adds the WebResponse, so a handler taking the response type can still read the request. Both
 * values are fixed at construction and exposed read-only.
 */
using System;
using System.Windows.Forms;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Types;

namespace BranoMex.SDK
{
    public class WebHaveRequestEventArgs : EventArgs
    {
        private System.Net.WebRequest fRequest;

        public WebHaveRequestEventArgs(System.Net.WebRequest aRequest)
        {
            fRequest = aRequest;
        }

        public System.Net.WebRequest Request { get { return fRequest; } }
    }

    public class WebHaveResponseEventArgs : WebHaveRequestEventArgs
    {
        private System.Net.WebResponse fResponse;

        public WebHaveResponseEventArgs(System.Net.WebRequest aRequest, System.Net.WebResponse aResponse)
            : base(aRequest)
        {
            fResponse = aResponse;
        }

        public System.Net.WebResponse Response { get { return fResponse; } }
    }
}
