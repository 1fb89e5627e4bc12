// Stand-in for the LanraBex web portal's SOAP data service, the outside server that
// 017's DataService and 034's soapDataService call. It answers on this machine only: the reply of an
// operation is what Results gives for it (the inner XML of <OpResult>, none for a void operation),
// and every call is kept in Calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace LanraBexWebPortal
{
    public class WebPortal : IDisposable
    {
        /// <summary>Operation name -> reply from the request body.</summary>
        public readonly Dictionary<string, Func<string, string>> Results = new Dictionary<string, Func<string, string>>();
        /// <summary>"Operation: request body" of every call.</summary>
        public readonly List<string> Calls = new List<string>();
        private readonly HttpListener listener = new HttpListener();

        public WebPortal(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return; // stopped
            }
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
            string op = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            op = op.Substring(op.LastIndexOf('/') + 1);
            lock (Calls) Calls.Add(op + ": " + body);
            Func<string, string> result;
            string value = Results.TryGetValue(op, out result) ? result(body) : null;
            byte[] data = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + op + "Response xmlns=\"http://tempuri.org/\">"
                + (value == null ? "" : "<" + op + "Result>" + value + "</" + op + "Result>") + "</" + op + "Response></s:Body></s:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
