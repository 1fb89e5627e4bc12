/*
 * Turns a raw reply string into a ZENDALIAResponse without letting any exception escape: every
 * failure is traced and then returned inside the result.
 */
namespace LanraBex.Shared.Data.Serialization;

using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Parses raw ZENDALIA replies.
/// </summary>
public static class RequestResponse
{

    public static ZENDALIAResponse GetZENDALIAResponse(string response)
    {
        try
        {
            // Loading into an XmlDocument first, with no resolver, makes malformed XML fail here
            // with an XmlException and leaves external references unresolved.
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(response);
            var ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;

            // A wrong root element or a mismatched shape makes Deserialize throw, and that
            // exception reaches the catch below.
            var xs = new XmlSerializer(typeof(ZENDALIAResponse));
            var results = (ZENDALIAResponse)xs.Deserialize(ms);
            if (results == null)
            {
                throw new Exception($"Response could not be deserialized. Response: {response}");
            }
            else
            {
                return results;
            }
        }
        catch (Exception er)
        {
            Trace.WriteLine("ProcessResponse Exception: " + er.Message);
            // On failure only ResponseError is set, while Tag and umfResponse stay null, so
            // callers must check ResponseError first.
            return new ZENDALIAResponse() { ResponseError = er.Message };
        }
    }
}
