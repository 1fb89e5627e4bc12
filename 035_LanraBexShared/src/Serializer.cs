/*
 * XML helpers built on XmlSerializer: they write an object as an XML string, read an XML string
 * back into a given type, and parse a bare ResultOperation reply. Unlike RequestResponse, these
 * helpers throw failures to the caller.
 */
namespace LanraBex.Shared;

using LanraBex.Shared.Data.Serialization;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public static class Serializer
{
    /// <summary>
    /// The type parameter goes unused, because the serializer is built from data's runtime type.
    /// Null data returns an empty string.
    /// </summary>
    public static string SerializeClass<T>(object data)
    {
        if (data == null)
            return "";
        try
        {
            var serializer = new XmlSerializer(data.GetType());
            using var w = new StringWriter();
            serializer.Serialize(w, data);
            return w.ToString();
        }
        catch (Exception er)
        {
            // Rethrows as a plain Exception that carries only the message, so callers cannot catch
            // by the original exception type.
            throw new Exception(er.Message);
        }
    }

    public static T DeSerializeObejctByString<T>(string SerialXML)
    {
        // Null or empty input returns default(T), which is null for reference types, without
        // attempting a parse.
        if (string.IsNullOrEmpty(SerialXML)) return default;
        var objData = default(T);
        try
        {
            using (var sR = new StringReader(SerialXML))
            {
                var xmlS = new XmlSerializer(typeof(T));
                using (var xmlReader = new XmlTextReader(sR))
                {
                    xmlReader.XmlResolver = null;
                    objData = (T)xmlS.Deserialize(xmlReader);
                    xmlReader.Close();
                }
                sR.Close();
            }
        }
        catch (Exception er)
        {
            throw new Exception(er.Message);
        }
        return objData;
    }

    /// <summary>
    /// Follows the same load, save and deserialize steps as GetZENDALIAResponse, but expects a
    /// ResultOperation root and passes any exception on to the caller.
    /// </summary>
    public static ResultOperation GetResultOperation(string response)
    {
        try
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(response);
            var ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;

            var xs = new XmlSerializer(typeof(ResultOperation));
            var results = (ResultOperation)xs.Deserialize(ms);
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
            throw er;
        }
    }
}
