using System.Net;
using System.Text;
using LanraBex.Shared.Net;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void PublicAddressIsReadFromTheAddressPageOfTheCheckIPSetting()
    {
        using (HttpListener page = new HttpListener())
        {
            page.Prefixes.Add("http://127.0.0.1:18735/");
            page.Start();
            // BeginGetContext answers only the first request; any later request gets no response.
            page.BeginGetContext(ar =>
            {
                HttpListenerResponse r = page.EndGetContext(ar).Response;
                byte[] body = Encoding.ASCII.GetBytes("<html><body>Current IP Address: 198.51.100.7</body></html>");
                r.OutputStream.Write(body, 0, body.Length);
                r.Close();
            }, null);
            Assert.Equal("198.51.100.7", Network.GetPublicIPAddress());
        }
    }
}
