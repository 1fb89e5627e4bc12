/*
 * The outermost shape of a reply: a ZENDALIA root holding a TagID with a Value attribute and a
 * UMFResponse element, which wraps the ResultOperation and a Response value.
 */
namespace LanraBex.Shared.Data.Serialization
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Root ZENDALIA element wrapping an indicator reply.
    /// </summary>
    [Serializable]
    [XmlRoot("ZENDALIA")]
    public class ZENDALIAResponse
    {
        [XmlElement(ElementName = "TagID")]
        public ValueAttrib Tag { get; set; }
        [XmlElement(ElementName = "UMFResponse")]
        public UMFResponse umfResponse { get; set; }
        /// <summary>
        /// This property has no XML attribute, so the serializer treats it as an element named
        /// ResponseError. GetZENDALIAResponse fills it when parsing fails.
        /// </summary>
        public string ResponseError { get; set; }
    }
    public class UMFResponse
    {
        [XmlElement(ElementName = "ResultOperation")]
        public ResultOperation resultOperation { get; set; }

        [XmlElement(ElementName = "Response")]
        public ValueAttrib Response { get; set; }
    }
}
