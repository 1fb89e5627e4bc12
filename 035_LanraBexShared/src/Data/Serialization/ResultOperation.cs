/*
 * Maps the XML of a ResultOperation reply onto objects for XmlSerializer. The root holds an Ok or
 * an Error element. Ok holds one optional child for each kind of result, and most children carry
 * their data in attributes rather than text. Any element missing from the reply leaves its
 * property null, so readers must check before using it.
 */
namespace LanraBex.Shared.Data.Serialization;

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[Serializable]
[XmlRoot("ResultOperation")]
public class ResultOperation : EventArgs
{
    [XmlElement(ElementName = "Ok")]
    public Ok ok { get; set; }

    [XmlElement(ElementName = "Error")]
    public Error error { get; set; }
}

public class Ok
{
    [XmlElement(ElementName = "Datetime")]
    public DateTimeData dateTimeData { get; set; }

    /// <summary>
    /// The data sits in the Value attribute: &lt;SN Value="X"/&gt; gives SN.Value = "X". Sender,
    /// Checksum and ChecksumII are read the same way.
    /// </summary>
    [XmlElement(ElementName = "SN")]
    public ValueAttrib SN { get; set; }

    [XmlElement(ElementName = "Alias")]
    public Alias alias { get; set; }

    [XmlElement(ElementName = "BSP")]
    public BSP bsp { get; set; }

    [XmlElement(ElementName = "Sender")]
    public ValueAttrib Sender { get; set; }

    [XmlElement(ElementName = "READ")]
    public READ read { get; set; }

    [XmlElement(ElementName = "EXEC")]
    public EXEC eXEC { get; set; }

    [XmlElement(ElementName = "TEST")]
    public NameValueAttrib TEST { get; set; }

    [XmlElement(ElementName = "Checksum")]
    public ValueAttrib checksum { get; set; }

    [XmlElement(ElementName = "ChecksumII")]
    public ValueAttrib ChecksumII { get; set; }
}

/// <summary>
/// Every field here is element text, so a reply's error details arrive as plain strings with no
/// parsing.
/// </summary>
public class Error
{
    [XmlElement(ElementName = "IndexError")]
    public string IndexError { get; set; }

    [XmlElement(ElementName = "MsgTitle")]
    public string MsgTitle { get; set; }

    [XmlElement(ElementName = "MsgBox")]
    public string MsgBox { get; set; }

    [XmlElement(ElementName = "MsgDetails")]
    public string MsgDetails { get; set; }

    [XmlElement(ElementName = "MsgDetailsExtra")]
    public string MsgDetailsExtra { get; set; }

    [XmlElement(ElementName = "Assembly")]
    public string assembly { get; set; }

    [XmlElement(ElementName = "StackTrace")]
    public string stackTrace { get; set; }
}

public class NameValueAttrib
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Value")]
    public string Value { get; set; }
}

public class ValueAttrib
{
    [XmlAttribute("Value")]
    public string Value { get; set; }
}

/// <summary>
/// A READ element carries a Name attribute and repeated Item children. Each Item becomes one
/// ReadItems entry with its own Name and Value attributes.
/// </summary>
public class READ
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlElement(ElementName = "Item")]
    public List<ReadItems> item { get; set; }
}

public class ReadItems
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Value")]
    public string Value { get; set; }
}

public class Item
{
    [XmlElement(ElementName = "Value")]
    public string Value { get; set; }
}

public class EXEC
{
    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Stat")]
    public string Stat { get; set; }
}

public class ValueCodeAttrib
{
    [XmlAttribute("Value")]
    public string Value { get; set; }

    [XmlAttribute("Code")]
    public string Code { get; set; }

}

public class BSP
{
    [XmlAttribute("Version")]
    public string Version { get; set; }

    [XmlAttribute("Date")]
    public string Date { get; set; }

    [XmlAttribute("Code")]
    public string Code { get; set; }
}

/// <summary>
/// Each Item child becomes one array entry, read from its Instance and Alias attributes.
/// </summary>
public class Alias
{
    [XmlElement("Item")]
    public AliasItem[] aliasItem { get; set; }
}

public class AliasItem
{
    [XmlAttribute("Instance")]
    public string Instance { get; set; }

    [XmlAttribute("Alias")]
    public string Alias { get; set; }
}

/// <summary>
/// Date and Time are kept as raw strings, and nothing here parses them into a DateTime.
/// </summary>
public class DateTimeData
{
    [XmlAttribute("Date")]
    public string Date { get; set; }

    [XmlAttribute("Time")]
    public string Time { get; set; }
}
