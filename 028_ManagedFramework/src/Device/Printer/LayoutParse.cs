/*
 * Reads a printer layout XML file in one forward pass of an XmlReader and builds a Layout that
 * holds page settings and an ordered list of print commands. Parse reads the Layout root and
 * PrintModel attributes, then visits each Command element under CommandsList and hands its first
 * child element to a matching parse method. Field-bearing commands then step into child elements
 * for the field source, its optional Append list and, for barcodes, BarcodeItem and Choice
 * wrappers. Every method moves the same reader, so each one depends on where the previous step
 * left it, and the order of reads cannot be rearranged freely. The small get helpers turn
 * attribute strings into enum values and fall back to a fixed value for missing or unknown text.
 */
using System;
using System.Collections.Generic;
using ManagedFramework.Device.Printer.Command;
using ManagedFramework.Device.Printer.Field;
using ManagedFramework.Utility;
using System.Xml;

namespace ManagedFramework.Device.Printer
{
    /// <summary>
    /// Has no fields, so it keeps no state between calls. Each Parse call opens, reads and closes
    /// its own reader, and the private methods share only the reader that is passed to them.
    /// </summary>
    class LayoutParse
    {
        /// <summary>
        /// The match is exact and case-sensitive. A missing attribute (null) or text such as
        /// "black" falls through the switch and yields Black.
        /// </summary>
        private FontColor getFontColor(string fontColor)
        {
            switch (fontColor)
            {
                case "Black": return FontColor.Black;
                case "Red": return FontColor.Red;
                case "Green": return FontColor.Green;
                case "Blue": return FontColor.Blue;
                case "Yellow": return FontColor.Yellow;
            }
            return FontColor.Black;
        }

        /// <summary>
        /// Only one style name is accepted per attribute. A combination such as "Bold Italic"
        /// matches no case and yields Normal.
        /// </summary>
        private FontFormat getFontFormat(string fontFormat)
        {
            switch (fontFormat)
            {
                case "Normal": return FontFormat.Normal;
                case "Bold": return FontFormat.Bold;
                case "Italic": return FontFormat.Italic;
                case "Underline": return FontFormat.Underline;
            }
            return FontFormat.Normal;
        }

        /// <summary>
        /// The attribute must spell "Times New Roman" with its spaces to map to TimesNewRoman. Any
        /// other name, or none at all, yields Arial.
        /// </summary>
        private FontName getFontName(string fontName)
        {
            switch (fontName)
            {
                case "Arial": return FontName.Arial;
                case "Tahoma": return FontName.Tahoma;
                case "Times New Roman": return FontName.TimesNewRoman;
            }
            return FontName.Arial;
        }

        /// <summary>
        /// Angles are matched as exact strings. "270", "90.0" or a missing attribute all yield
        /// Zero.
        /// </summary>
        private Rotation getRotation(string rotation)
        {
            switch (rotation)
            {
                case "0": return Rotation.Zero;
                case "90": return Rotation.Ninety;
                case "180": return Rotation.OneHundred80;
            }
            return Rotation.Zero;
        }

        /// <summary>
        /// Null or empty input returns 0 without a lookup. Otherwise the string is resolved through
        /// RetrieveResource.Instance.TryRetrieveObject and the result is converted with
        /// Convert.ToInt32. Any exception during either step is swallowed, and the method returns
        /// 0.
        /// </summary>
        private int getNumber(string number)
        {
            if (string.IsNullOrEmpty(number)) return 0;

            try
            {
                return Convert.ToInt32(RetrieveResource.Instance.TryRetrieveObject(number));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Matches only the three size names exactly. Anything else, including null, yields Normal.
        /// </summary>
        private Font getFont(string font)
        {
            switch (font)
            {
                case "Normal": return Font.Normal;
                case "Small": return Font.Small;
                case "Large": return Font.Large;
            }
            return Font.Normal;
        }

        /// <summary>
        /// Combined styles are single tokens joined by an underscore, and their order is fixed.
        /// "DoubleBeat_Cursive" maps to its value, while "Cursive_DoubleBeat" matches nothing and
        /// yields Normal.
        /// </summary>
        private TypeFont getTypeFont(string typeFont)
        {
            switch (typeFont)
            {
                case "Normal": return TypeFont.Normal;
                case "Compress": return TypeFont.Compress;
                case "DoubleBeat": return TypeFont.DoubleBeat;
                case "Cursive": return TypeFont.Cursive;
                case "Underline": return TypeFont.Underline;
                case "DoubleBeat_Cursive": return TypeFont.DoubleBeat_Cursive;
                case "DoubleBeat_Underline": return TypeFont.DoubleBeat_Underline;
                case "Cursive_Underline": return TypeFont.Cursive_Underline;
            }
            return TypeFont.Normal;
        }

        /// <summary>
        /// This three-way justification is used for MobileBarcode and MobileField elements. An
        /// unknown or missing value yields Left.
        /// </summary>
        private JustifyType getJustify(string justify)
        {
            switch (justify)
            {
                case "Left": return JustifyType.Left;
                case "Right": return JustifyType.Right;
                case "Center": return JustifyType.Center;
            }
            return JustifyType.Left;
        }

        /// <summary>
        /// The "_Printer" variants are kept as values separate from the plain Left, Right and
        /// Center. "Left_Printer" and "Left" therefore give different results. Anything else yields
        /// Left.
        /// </summary>
        private JustifySingleFieldType getJustifySingleField(string justify)
        {
            switch (justify)
            {
                case "Left_Printer": return JustifySingleFieldType.Left_Printer;
                case "Right_Printer": return JustifySingleFieldType.Right_Printer;
                case "Center_Printer": return JustifySingleFieldType.Center_Printer;
                case "Left": return JustifySingleFieldType.Left;
                case "Right": return JustifySingleFieldType.Right;
                case "Center": return JustifySingleFieldType.Center;
            }
            return JustifySingleFieldType.Left;
        }

        /// <summary>
        /// Used for the Justify attribute of field sources and appends. Only Left and Right exist
        /// here, so "Center" falls back to Left.
        /// </summary>
        private JustifySimpleType getJustifySimple(string justify)
        {
            switch (justify)
            {
                case "Left": return JustifySimpleType.Left;
                case "Right": return JustifySimpleType.Right;
            }
            return JustifySimpleType.Left;
        }

        /// <summary>
        /// "No" maps to Without, while any other unrecognised text maps to the distinct value
        /// Never. Callers invoke this only when a Separator attribute is present, so Never arises
        /// for a present but unlisted value such as ";" or an empty string.
        /// </summary>
        private DecimalSeparatorType getdecimalSeparator(string separator)
        {
            switch (separator)
            {
                case "No": return DecimalSeparatorType.Without;
                case ".": return DecimalSeparatorType.Point;
                case ",": return DecimalSeparatorType.Comma;
            }
            return DecimalSeparatorType.Never;
        }

        /// <summary>
        /// The fallback here is Right, not the first listed value. An Append without a Position
        /// attribute is therefore placed on the Right.
        /// </summary>
        private PositionType getPosition(string position)
        {
            switch (position)
            {
                case "Left": return PositionType.Left;
                case "Right": return PositionType.Right;
            }
            return PositionType.Right;
        }

        /// <summary>
        /// Tokens are lower case except "QR_Code", and matching is case-sensitive. "indicod_ean13"
        /// maps to Indicod. A missing Type, or a case variant such as "EAN8", yields Ean13.
        /// </summary>
        private BarcodeType getBarcodeType(string barcode)
        {
            switch (barcode)
            {
                case "ean8": return BarcodeType.Ean8;
                case "ean13": return BarcodeType.Ean13;
                case "indicod_ean13": return BarcodeType.Indicod;
                case "ean128": return BarcodeType.Ean128;
                case "code128": return BarcodeType.Code128;
                case "code39": return BarcodeType.Code39;
                case "itf2of5": return BarcodeType.Itf2of5;
                case "QR_Code": return BarcodeType.QR_Code;
            }
            return BarcodeType.Ean13;
        }

        /// <summary>
        /// This is the only helper that ignores case, because it lower-cases the input before the
        /// switch. Null, empty and unknown values all yield down. Each position has two accepted
        /// spellings; for example, "SOTTO_SOPRA" and "down_up" both map to both.
        /// </summary>
        private HRIType getBarcodeHRI(string hri)
        {
            if (string.IsNullOrEmpty(hri)) return HRIType.down;
            switch (hri.ToLower())
            {
                case "no": return HRIType.no;
                case "down":
                case "sotto": return HRIType.down;
                case "up":
                case "sopra": return HRIType.up;
                case "down_up":
                case "sotto_sopra": return HRIType.both;
                default: return HRIType.down;
            }
        }

        private void ReadNextCommand(XmlReader reader)
        {
            // Moves forward to the next Command start element anywhere after the current position.
            // When none is left, the reader reaches EOF, and that ends the loop in Parse.
            reader.ReadToFollowing("Command");
            if (reader.NodeType == XmlNodeType.EndElement) reader.Read();
        }

        /// <summary>
        /// Reads only attributes and does not move the reader. The rest of the Command's content is
        /// skipped by the next ReadNextCommand call. If Type is neither "Partial" nor "Full",
        /// cut.Type keeps the value that Cut sets by default.
        /// </summary>
        private ICommand parseCut(XmlReader reader)
        {
            Cut cut = new Cut();
            switch (reader.GetAttribute("Type"))
            {
                case "Partial":
                    cut.Type = CutType.Partial;
                    break;
                case "Full":
                    cut.Type = CutType.Full;
                    break;
            }
            // Enabled and Marker are stored as raw strings, so this method never converts or
            // checks them.
            cut.Enabled = reader.GetAttribute("Enabled");
            cut.Marker = reader.GetAttribute("Marker");
            return cut;
        }

        /// <summary>
        /// Value is kept as a string, so a non-numeric feed amount does not fail here.
        /// </summary>
        private ICommand parseFeed(XmlReader reader)
        {
            Feed feed = new Feed();
            feed.Value = reader.GetAttribute("Value");
            feed.Enabled = reader.GetAttribute("Enabled");
            feed.Marker = reader.GetAttribute("Marker");
            return feed;
        }

        /// <summary>
        /// All logo attributes, including the ratios and positions, stay as raw strings. Missing
        /// attributes become null rather than 0.
        /// </summary>
        private ICommand parseLogo(XmlReader reader)
        {
            Logo logo = new Logo();
            logo.RatioX = reader.GetAttribute("RatioX");
            logo.RatioY = reader.GetAttribute("RatioY");
            logo.PositionX = reader.GetAttribute("PositionX");
            logo.PositionY = reader.GetAttribute("PositionY");
            logo.File = reader.GetAttribute("File");
            logo.Enabled = reader.GetAttribute("Enabled");
            logo.Marker = reader.GetAttribute("Marker");
            return logo;
        }

        /// <summary>
        /// Expects Barcode elements that contain BarcodeItem elements, each wrapping a Choice with
        /// one Text, Value, DirectValue or LookUpValue child. Each item that is read adds one field
        /// to FieldsList, in document order. Rotation, HRI and Type go through the enum helpers,
        /// while position, size and ratio attributes stay as strings.
        /// </summary>
        private ICommand parseBarcode(XmlReader reader)
        {
            Barcode barcode = new Barcode();
            barcode.Type = getBarcodeType(reader.GetAttribute("Type"));
            barcode.Enabled = reader.GetAttribute("Enabled");
            barcode.Marker = reader.GetAttribute("Marker");
            barcode.Rotaz = getRotation(reader.GetAttribute("Rotation"));
            barcode.PositionX = reader.GetAttribute("PositionX");
            barcode.PositionY = reader.GetAttribute("PositionY");
            barcode.HRI = getBarcodeHRI(reader.GetAttribute("HRI"));
            barcode.Height = reader.GetAttribute("Height");
            barcode.ModuleWidth = reader.GetAttribute("ModuleWidth");
            barcode.BarRatio = reader.GetAttribute("BarRatio");

            // Steps off the Barcode start tag. The loop below runs only while the current node is
            // named BarcodeItem, so items are read only if one is the very next node.
            reader.Read();
            while (reader.LocalName != "Barcode" && reader.LocalName == "BarcodeItem")
            {
                // An empty BarcodeItem element adds no field. The reader skips forward to the next
                // element, or to the Barcode end tag, which ends the loop.
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                    while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "Barcode") reader.Read();
                    continue;
                }
                // ReadToDescendant moves to the Choice inside this item. If the Choice is missing
                // or self-closing, no field is added, and the loop after this block skips to the
                // item's end tag.
                if (reader.ReadToDescendant("Choice") && !reader.IsEmptyElement)
                {
                    // Moves from the Choice start tag to its first child, whose name selects the
                    // kind of field.
                    reader.Read();
                    AField field = null;
                    if (reader.LocalName == "Text")
                    {
                        field = new TextBarcode();
                        field.Name = reader.GetAttribute("Name");
                    }
                    else if (reader.LocalName == "Value")
                    {
                        field = new ValueBarcode();
                        field.Name = reader.GetAttribute("Name");
                        ((ValueBarcode)field).Catalog = reader.GetAttribute("Catalog");
                        // The separator is applied only when the attribute exists. Otherwise
                        // DecimalSeparator keeps the default that the field class sets.
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((ValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else if (reader.LocalName == "DirectValue")
                    {
                        field = new DirectValueBarcode();
                        ((DirectValueBarcode)field).Value = reader.GetAttribute("Value");
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((DirectValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else if (reader.LocalName == "LookUpValue")
                    {
                        field = new LookUpValueBarcode();
                        field.Name = reader.GetAttribute("Name");
                        ((LookUpValueBarcode)field).Catalog = reader.GetAttribute("Catalog");
                        ((LookUpValueBarcode)field).KeyCatalog = reader.GetAttribute("KeyCatalog");
                        ((LookUpValueBarcode)field).KeyName = reader.GetAttribute("KeyName");
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((LookUpValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else
                        break;
                    // Len, Justify and Character apply to every field kind and are read from the
                    // same source element. Convert.ToInt32 throws for a non-numeric Len, and
                    // Convert.ToChar throws unless Character is exactly one character long;
                    // neither exception is caught here.
                    string attr = reader.GetAttribute("Len");
                    if (attr != null) field.Len = Convert.ToInt32(attr);
                    attr = reader.GetAttribute("Justify");
                    if (attr != null) field.Justify = getJustifySimple(attr);
                    attr = reader.GetAttribute("Character");
                    if (!String.IsNullOrEmpty(attr)) field.Character = Convert.ToChar(attr);

                    // The reader is on the source's start tag, so parseAppend collects its Append
                    // children, stopping at the source's own name. For a self-closing source it
                    // reads one node, finds no Append and returns an empty list.
                    if (reader.NodeType != XmlNodeType.EndElement) field.Append = parseAppend(reader, reader.LocalName);
                    // The field is added before the loop that follows skips to the Choice end tag.
                    // The outer loops then skip to the BarcodeItem end tag and on to the next
                    // element.
                    barcode.FieldsList.Add(field);
                    while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Choice") reader.Read();
                }
                while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "BarcodeItem") reader.Read();
                // read until the next element
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "Barcode") reader.Read();
            }

            return barcode;
        }

        /// <summary>
        /// Follows the same BarcodeItem, Choice and source walk as parseBarcode, ending at the
        /// MobileBarcode tag. Height, Width and PositionY are converted to int here: a missing
        /// attribute gives 0 and non-numeric text throws. Justify uses the three-way getJustify.
        /// </summary>
        private ICommand parseMobileBarcode(XmlReader reader)
        {
            MobileBarcode barcode = new MobileBarcode();
            barcode.Type = getBarcodeType(reader.GetAttribute("Type"));
            barcode.Enabled = reader.GetAttribute("Enabled");
            barcode.Marker = reader.GetAttribute("Marker");
            barcode.Height = Convert.ToInt32(reader.GetAttribute("Height"));
            barcode.Width = Convert.ToInt32(reader.GetAttribute("Width"));
            barcode.HRI = getBarcodeHRI(reader.GetAttribute("HRI"));
            barcode.Rotaz = getRotation(reader.GetAttribute("Rotation"));
            barcode.Justify = getJustify(reader.GetAttribute("Justify"));
            barcode.PositionY = Convert.ToInt32(reader.GetAttribute("PositionY"));

            // Leaves the MobileBarcode start tag, so the item loop sees the first child node.
            reader.Read();
            while (reader.LocalName != "MobileBarcode" && reader.LocalName == "BarcodeItem")
            {
                // A self-closing item adds no field. The reader moves on to the next element, or
                // stops on the MobileBarcode end tag.
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                    while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "MobileBarcode") reader.Read();
                    continue;
                }
                // Moves into the item's Choice. A missing or empty Choice adds nothing, and the
                // reader is moved to the BarcodeItem end tag below.
                if (reader.ReadToDescendant("Choice") && !reader.IsEmptyElement)
                {
                    reader.Read();
                    AField field = null;
                    if (reader.LocalName == "Text")
                    {
                        field = new TextBarcode();
                        field.Name = reader.GetAttribute("Name");
                    }
                    else if (reader.LocalName == "Value")
                    {
                        field = new ValueBarcode();
                        field.Name = reader.GetAttribute("Name");
                        ((ValueBarcode)field).Catalog = reader.GetAttribute("Catalog");
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((ValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else if (reader.LocalName == "DirectValue")
                    {
                        field = new DirectValueBarcode();
                        ((DirectValueBarcode)field).Value = reader.GetAttribute("Value");
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((DirectValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else if (reader.LocalName == "LookUpValue")
                    {
                        field = new LookUpValueBarcode();
                        field.Name = reader.GetAttribute("Name");
                        ((LookUpValueBarcode)field).Catalog = reader.GetAttribute("Catalog");
                        ((LookUpValueBarcode)field).KeyCatalog = reader.GetAttribute("KeyCatalog");
                        ((LookUpValueBarcode)field).KeyName = reader.GetAttribute("KeyName");
                        string separator = reader.GetAttribute("Separator");
                        if (separator != null)
                            ((LookUpValueBarcode)field).DecimalSeparator = getdecimalSeparator(separator);
                    }
                    else
                        break;
                    // The shared Len, Justify and Character attributes are read from the chosen
                    // source element, with the same conversion rules as in parseBarcode.
                    string attr = reader.GetAttribute("Len");
                    if (attr != null) field.Len = Convert.ToInt32(attr);
                    attr = reader.GetAttribute("Justify");
                    if (attr != null) field.Justify = getJustifySimple(attr);
                    attr = reader.GetAttribute("Character");
                    if (!String.IsNullOrEmpty(attr)) field.Character = Convert.ToChar(attr);

                    // Collects any Append children of the source element before the field is
                    // stored.
                    if (reader.NodeType != XmlNodeType.EndElement) field.Append = parseAppend(reader, reader.LocalName);
                    barcode.FieldsList.Add(field);
                    while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Choice") reader.Read();
                }
                while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "BarcodeItem") reader.Read();
                // read until the next element
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "MobileBarcode") reader.Read();
            }

            return barcode;
        }

        /// <summary>
        /// String attributes (FontSize, positions, Enabled, Marker) are kept as is, while Margin,
        /// ExpX, ExpY and Len are converted to int: missing gives 0 and non-numeric throws. Char
        /// stays a string and is not converted to a char. The reader is not moved.
        /// </summary>
        private ICommand parseLine(XmlReader reader)
        {
            Line line = new Line();
            line.FontColor = getFontColor(reader.GetAttribute("FontColor"));
            line.FontFormat = getFontFormat(reader.GetAttribute("FontFormat"));
            line.FontSize = reader.GetAttribute("FontSize");
            line.PositionX = reader.GetAttribute("PositionX");
            line.PositionY = reader.GetAttribute("PositionY");
            line.Enabled = reader.GetAttribute("Enabled");
            line.Marker = reader.GetAttribute("Marker");
            // From version 3.5.1 
            line.Font = getFont(reader.GetAttribute("Font"));
            line.TypeFont = getTypeFont(reader.GetAttribute("TypeFont"));
            line.Margin = Convert.ToInt32(reader.GetAttribute("Margin"));
            line.ExpX = Convert.ToInt32(reader.GetAttribute("ExpX"));
            line.ExpY = Convert.ToInt32(reader.GetAttribute("ExpY"));
            line.Character = reader.GetAttribute("Char");
            line.Len = Convert.ToInt32(reader.GetAttribute("Len"));
            return line;
        }

        /// <summary>
        /// Reads Append elements that follow the current node until it reaches a node that is not
        /// an Append, normally the end tag named by nodeName. Each Append wraps a Choice holding
        /// AppendResource or AppendString. The list keeps document order and is empty when there
        /// are no Append children.
        /// </summary>
        private List<AAppend> parseAppend(XmlReader reader, string nodeName)
        {
            AAppend append = null;
            List<AAppend> appends = new List<AAppend>();
            // Steps off the owning element's start tag. For a self-closing owner this lands on a
            // node that is not an Append, and an empty list is returned.
            reader.Read();
            while (reader.LocalName != nodeName && reader.LocalName == "Append")
            {
                // An empty Append element contributes nothing. The reader advances to the next
                // element, or to the owner's end tag.
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                    while (reader.NodeType != XmlNodeType.Element && reader.LocalName != nodeName) reader.Read();
                    continue;
                }
                if (reader.ReadToDescendant("Choice") && !reader.IsEmptyElement)
                {
                    reader.Read();
                    // AppendResource also carries a Catalog. Both kinds share the Position,
                    // Separator, Value, Len, Character and Justify attributes read below.
                    switch (reader.LocalName)
                    {
                        case "AppendResource": append = new AppendResource();
                            ((AppendResource)append).Catalog = reader.GetAttribute("Catalog");
                            break;
                        case "AppendString": append = new AppendString(); break;
                    }
                    if (append != null)
                    {
                        append.Position = getPosition(reader.GetAttribute("Position"));
                        append.Separator = reader.GetAttribute("Separator");
                        append.Value = reader.GetAttribute("Value");
                        string attr = reader.GetAttribute("Len");
                        if (attr != null) append.Len = Convert.ToInt32(attr);
                        attr = reader.GetAttribute("Character");
                        // Character must be exactly one character long, or Convert.ToChar throws.
                        // An empty attribute is skipped, so the append keeps its default.
                        if (!String.IsNullOrEmpty(attr)) append.Character = Convert.ToChar(attr);
                        attr = reader.GetAttribute("Justify");
                        if (attr != null) append.Justify = getJustifySimple(attr);
                        appends.Add(append);
                    }
                    while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Choice") reader.Read();
                }
                while ( !(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Append")) reader.Read();
                // read until the next element
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != nodeName) reader.Read();
            }

            // Leaves the reader on the first node that is not an Append, normally the owner's end
            // tag. Callers skip forward from there.
            return appends;
        }

        /// <summary>
        /// Builds a Mobile command whose layout attributes are all converted at parse time,
        /// including PositionX, PositionY and Len as ints. The single source element that follows
        /// becomes mobile.Field. Unlike SingleField, Len, Character and Justify are not read from
        /// the source element.
        /// </summary>
        private ICommand parseMobileField(XmlReader reader)
        {
            Mobile mobile = new Mobile();
            // field variables
            mobile.Enabled = reader.GetAttribute("Enabled");
            mobile.Marker = reader.GetAttribute("Marker");
            mobile.Font = getFont(reader.GetAttribute("Font"));
            mobile.TypeFont = getTypeFont(reader.GetAttribute("TypeFont"));
            mobile.Margin = Convert.ToInt32(reader.GetAttribute("Margin"));
            mobile.ExpX = Convert.ToInt32(reader.GetAttribute("ExpX"));
            mobile.ExpY = Convert.ToInt32(reader.GetAttribute("ExpY"));
            mobile.Rotaz = getRotation(reader.GetAttribute("Rotation"));
            mobile.Justify = getJustify(reader.GetAttribute("Justify"));
            mobile.PositionX = Convert.ToInt32(reader.GetAttribute("PositionX"));
            mobile.PositionY = Convert.ToInt32(reader.GetAttribute("PositionY"));
            mobile.Len = Convert.ToInt32(reader.GetAttribute("Len"));

            // Convert.ToBoolean returns false for a missing attribute and accepts "true" or
            // "false" in any case. Other text throws a FormatException.
            mobile.Empty = Convert.ToBoolean(reader.GetAttribute("Empty"));

            // read until: <Text...>/<Value...>/<LookUpValue...>
            reader.Read();
            while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "MobileField") reader.Read();

            // The source element's name selects the field class. DirectValue takes a literal Value
            // attribute instead of a Name.
            if (reader.LocalName == "Text")
            {
                mobile.Field = new Text();
                mobile.Field.Name = reader.GetAttribute("Name");
            }
            else if (reader.LocalName == "Value")
            {
                mobile.Field = new Value();
                mobile.Field.Name = reader.GetAttribute("Name");
                ((Value)mobile.Field).Catalog = reader.GetAttribute("Catalog");
            }
            else if (reader.LocalName == "DirectValue")
            {
                mobile.Field = new DirectValue();
                ((DirectValue)mobile.Field).Value = reader.GetAttribute("Value");
            }
            else if (reader.LocalName == "LookUpValue")
            {
                mobile.Field = new LookUpValue();
                mobile.Field.Name = reader.GetAttribute("Name");
                ((LookUpValue)mobile.Field).Catalog = reader.GetAttribute("Catalog");
                ((LookUpValue)mobile.Field).KeyCatalog = reader.GetAttribute("KeyCatalog");
                ((LookUpValue)mobile.Field).KeyName = reader.GetAttribute("KeyName");
                ((LookUpValue)mobile.Field).KeyValue = reader.GetAttribute("KeyValue");
            }

            // The reader is on the source start tag, so parseAppend reads any Append children that
            // follow.
            if (reader.NodeType != XmlNodeType.EndElement) mobile.Field.Append = parseAppend(reader, reader.LocalName);

            return mobile;
        }

        /// <summary>
        /// Builds a SingleField from two levels of attributes. Font, position and layout attributes
        /// come from the SingleField element, and Len, Character and Justify come from its source
        /// element. The two Justify attributes are separate: the outer one uses
        /// getJustifySingleField, the inner one getJustifySimple.
        /// </summary>
        private ICommand parseSingleField(XmlReader reader)
        {
            SingleField field = new SingleField();
            // inherited by ACommand
            field.FontName = getFontName(reader.GetAttribute("FontName"));
            field.FontColor = getFontColor(reader.GetAttribute("FontColor"));
            field.FontFormat = getFontFormat(reader.GetAttribute("FontFormat"));
            field.FontSize = reader.GetAttribute("FontSize");
            field.PositionX = reader.GetAttribute("PositionX");
            field.PositionY = reader.GetAttribute("PositionY");
            field.Enabled = reader.GetAttribute("Enabled");
            field.Marker = reader.GetAttribute("Marker");
            // From version 3.5.1
            field.Font = getFont( reader.GetAttribute("Font"));
            field.TypeFont = getTypeFont(reader.GetAttribute("TypeFont"));
            field.Margin = Convert.ToInt32( reader.GetAttribute("Margin"));
            field.ExpX = Convert.ToInt32( reader.GetAttribute("ExpX"));
            field.ExpY = Convert.ToInt32( reader.GetAttribute("ExpY"));
            field.Rotaz = getRotation( reader.GetAttribute("Rotation"));
            field.Justify = getJustifySingleField( reader.GetAttribute("Justify"));
            // field variables
            field.Empty = Convert.ToBoolean(reader.GetAttribute("Empty"));

            // read until: <Text...>/<Value...>/<LookUpValue...>/<DirectValue...>
            reader.Read();
            while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "SingleField") reader.Read();

            if (reader.LocalName == "Text")
            {
                field.Field = new Text();
                field.Field.Name = reader.GetAttribute("Name");
            }
            else if (reader.LocalName == "Value")
            {
                field.Field = new Value();
                field.Field.Name = reader.GetAttribute("Name");
                ((Value)field.Field).Catalog = reader.GetAttribute("Catalog");
            }
            else if (reader.LocalName == "DirectValue")
            {
                field.Field = new DirectValue();
                ((DirectValue)field.Field).Value = reader.GetAttribute("Value");
            }
            else if (reader.LocalName == "LookUpValue")
            {
                field.Field = new LookUpValue();
                field.Field.Name = reader.GetAttribute("Name");
                ((LookUpValue)field.Field).Catalog = reader.GetAttribute("Catalog");
                ((LookUpValue)field.Field).KeyCatalog = reader.GetAttribute("KeyCatalog");
                ((LookUpValue)field.Field).KeyName = reader.GetAttribute("KeyName");
                ((LookUpValue)field.Field).KeyValue = reader.GetAttribute("KeyValue");
            }

            // These attributes are read after the reader has moved to the source element, so they
            // belong to Text, Value, DirectValue or LookUpValue and not to SingleField.
            string attr = reader.GetAttribute("Len");
            if (attr != null) field.Field.Len = Convert.ToInt32(attr);
            attr = reader.GetAttribute("Character");
            if (!String.IsNullOrEmpty(attr)) field.Field.Character = Convert.ToChar(attr);
            attr = reader.GetAttribute("Justify");
            if (attr != null) field.Field.Justify = getJustifySimple(attr);

            // Collects the source's Append children. The reader is left near the source's end tag,
            // and the caller's loop moves on from there.
            if (reader.NodeType != XmlNodeType.EndElement) field.Field.Append = parseAppend(reader, reader.LocalName);
            return field;
        }

        /// <summary>
        /// Builds a DoubleField from a LeftField and a RightField child, each with its own
        /// PositionX and a source element. Source names carry a Left or Right prefix, and the
        /// direct variants are DirectLeftValue and DirectRightValue. The outer element has no
        /// PositionX. MarginSx and MarginDx are read as ints in addition to Margin.
        /// </summary>
        private ICommand parseDoubleField(XmlReader reader)
        {
            DoubleField field = new DoubleField();
            field.FontName = getFontName(reader.GetAttribute("FontName"));
            field.FontColor = getFontColor(reader.GetAttribute("FontColor"));
            field.FontFormat = getFontFormat(reader.GetAttribute("FontFormat"));
            field.FontSize = reader.GetAttribute("FontSize");
            field.PositionY = reader.GetAttribute("PositionY");
            // From version 3.5.1
            field.Enabled = reader.GetAttribute("Enabled");
            field.Marker = reader.GetAttribute("Marker");
            field.Font = getFont(reader.GetAttribute("Font"));
            field.TypeFont = getTypeFont(reader.GetAttribute("TypeFont"));
            field.Margin = Convert.ToInt32(reader.GetAttribute("Margin"));
            field.MarginSx = Convert.ToInt32(reader.GetAttribute("MarginSx"));
            field.MarginDx = Convert.ToInt32(reader.GetAttribute("MarginDx"));
            field.ExpX = Convert.ToInt32(reader.GetAttribute("ExpX"));
            field.ExpY = Convert.ToInt32(reader.GetAttribute("ExpY"));
            field.Rotaz = getRotation(reader.GetAttribute("Rotation"));
            field.Separator = reader.GetAttribute("Separator");
            // field variables
            field.Empty = Convert.ToBoolean(reader.GetAttribute("Empty"));

            // read until <LeftField>
            reader.Read();
            while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "DoubleField") reader.Read();

            // If the first element is not LeftField, Left stays unset and the code goes straight
            // to looking for RightField.
            if (reader.LocalName == "LeftField")
            {
                field.PositionXLeft = reader.GetAttribute("PositionX");
                // read until: <LeftText...>/<LeftValue...>/<LeftLookUpValue...>/<DirectLeftValue...>
                reader.Read();
                if (reader.LocalName == "LeftText")
                {
                    field.Left = new Text();
                    field.Left.Name = reader.GetAttribute("Name");
                }
                else if (reader.LocalName == "LeftValue")
                {
                    field.Left = new Value();
                    field.Left.Name = reader.GetAttribute("Name");
                    ((Value)field.Left).Catalog = reader.GetAttribute("Catalog");
                }
                else if (reader.LocalName == "DirectLeftValue")
                {
                    field.Left = new DirectValue();
                    ((DirectValue)field.Left).Value = reader.GetAttribute("Value");
                }
                else if (reader.LocalName == "LeftLookUpValue")
                {
                    field.Left = new LookUpValue();
                    field.Left.Name = reader.GetAttribute("Name");
                    ((LookUpValue)field.Left).Catalog = reader.GetAttribute("Catalog");
                    ((LookUpValue)field.Left).KeyCatalog = reader.GetAttribute("KeyCatalog");
                    ((LookUpValue)field.Left).KeyName = reader.GetAttribute("KeyName");
                    ((LookUpValue)field.Left).KeyValue = reader.GetAttribute("KeyValue");
                }

                // Len, Character and Justify are read from the left source element itself, not
                // from LeftField.
                string attr = reader.GetAttribute("Len");
                if (attr != null) field.Left.Len = Convert.ToInt32(attr);
                attr = reader.GetAttribute("Character");
                if (!String.IsNullOrEmpty(attr)) field.Left.Character = Convert.ToChar(attr);
                attr = reader.GetAttribute("Justify");
                if (attr != null) field.Left.Justify = getJustifySimple(attr);

                // Called without an end-tag check. For a self-closing source it reads one node,
                // usually the LeftField end tag, and returns an empty list. The skip loop below
                // then moves on to RightField.
                field.Left.Append = parseAppend(reader, reader.LocalName);
            }

            // read until <RightField>
            while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "DoubleField") reader.Read();

            // Without a RightField, the skip loop above stops on the DoubleField end tag, and
            // Right stays unset.
            if (reader.LocalName == "RightField")
            {
                // Stores the right side's PositionX separately from the left's, because the two
                // sides are placed on their own.
                field.PositionXRight = reader.GetAttribute("PositionX");
                // read until: <RightText...>/<RightValue...>/<RightLookUpValue...>
                reader.Read();
                if (reader.LocalName == "RightText")
                {
                    field.Right = new Text();
                    field.Right.Name = reader.GetAttribute("Name");
                }
                else if (reader.LocalName == "RightValue")
                {
                    field.Right = new Value();
                    field.Right.Name = reader.GetAttribute("Name");
                    ((Value)field.Right).Catalog = reader.GetAttribute("Catalog");
                }
                else if (reader.LocalName == "DirectRightValue")
                {
                    field.Right = new DirectValue();
                    ((DirectValue)field.Right).Value = reader.GetAttribute("Value");
                }
                else if (reader.LocalName == "RightLookUpValue")
                {
                    field.Right = new LookUpValue();
                    field.Right.Name = reader.GetAttribute("Name");
                    ((LookUpValue)field.Right).Catalog = reader.GetAttribute("Catalog");
                    ((LookUpValue)field.Right).KeyCatalog = reader.GetAttribute("KeyCatalog");
                    ((LookUpValue)field.Right).KeyName = reader.GetAttribute("KeyName");
                    ((LookUpValue)field.Right).KeyValue = reader.GetAttribute("KeyValue");
                }

                // These attributes come from the right source element, with the same conversions
                // as on the left side.
                string attr = reader.GetAttribute("Len");
                if (attr != null) field.Right.Len = Convert.ToInt32(attr);
                attr = reader.GetAttribute("Character");
                if (!String.IsNullOrEmpty(attr)) field.Right.Character = Convert.ToChar(attr);
                attr = reader.GetAttribute("Justify");
                if (attr != null) field.Right.Justify = getJustifySimple(attr);

                field.Right.Append = parseAppend(reader, reader.LocalName);
            }
            // The reader is left inside the right side. ReadNextCommand, or the ListField loop,
            // carries on from there.
            return field;
        }

        /// <summary>
        /// Groups nested commands under a single ListField. The reader visits every node until the
        /// ListField end tag and sends each element with a known command name to its parser. Cut
        /// and other names are not in this chain and add nothing to Commands. Enabled, Marker and
        /// DataSource stay raw strings.
        /// </summary>
        private ICommand parseListField(XmlReader reader)
        {
            ListField field = new ListField();
            // From version 3.5.1
            field.Enabled = reader.GetAttribute("Enabled");
            field.Marker = reader.GetAttribute("Marker");
            // From version 3.6.2.7
            field.DataSource = reader.GetAttribute("DataSource");

            // Steps off the ListField start tag. A self-closing ListField would not be followed by
            // its own end tag, so this loop expects a ListField with an explicit end tag.
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "ListField")
            {
                // Only start elements are dispatched. Text, whitespace and end tags are passed
                // over by the Read at the bottom of the loop.
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "DoubleField")
                        field.Commands.Add(parseDoubleField(reader));
                    else if (reader.LocalName == "SingleField")
                        field.Commands.Add(parseSingleField(reader));
                    else if (reader.LocalName == "MobileField")
                        field.Commands.Add(parseMobileField(reader));
                    else if (reader.LocalName == "Line")
                        field.Commands.Add(parseLine(reader));
                    else if (reader.LocalName == "Barcode")
                        field.Commands.Add(parseBarcode(reader));
                    else if (reader.LocalName == "MobileBarcode")
                        field.Commands.Add(parseMobileBarcode(reader));
                    else if (reader.LocalName == "Logo")
                        field.Commands.Add(parseLogo(reader));
                    else if (reader.LocalName == "Feed")
                        field.Commands.Add(parseFeed(reader));
                }
                // Always advances one node after a dispatch. Sub-parsers leave the reader inside
                // their element, so scanning resumes from that point.
                reader.Read();
            }
            return field;
        }

        /// <summary>
        /// Public entry point. It opens the file through Xml.CreateFileReader, reads the header and
        /// the commands in order, and returns the filled Layout. A conversion failure in any
        /// attribute throws out of this method, and no Layout is returned.
        /// </summary>
        public Layout Parse(string fileName)
        {
            Layout layout = new Layout();
            Xml xml = new Xml();
            XmlReader reader = xml.CreateFileReader(fileName);

            // MoveToContent skips the XML declaration, comments and whitespace, so the first
            // element can be checked by name.
            reader.MoveToContent();
            // If the root is not Layout, the reader searches forward to the first Layout element.
            // Its Name attribute is read next.
            if (reader.LocalName != "Layout") reader.ReadToFollowing("Layout");

            // read Name Model and Paper
            layout.Name = reader.GetAttribute("Name");
            // PrintModel is found as the next element of that name after Layout. Its attributes
            // supply the model, print type, paper, orientation, size and margins.
            if (reader.LocalName != "PrintModel") reader.ReadToFollowing("PrintModel");
            layout.Model = reader.GetAttribute("Name");
            // "text" is compared without regard to case. Every other value, including a missing
            // attribute, gives Graphic.
            if (string.Equals(reader.GetAttribute("Type"), "text", StringComparison.OrdinalIgnoreCase))
                layout.Type = PrintType.Text;
            else
                layout.Type = PrintType.Graphic;
            // Only exact Paper names are applied. Otherwise layout.Paper keeps the value Layout
            // sets by default, and the same holds for Orientation below.
            switch (reader.GetAttribute("Paper"))
            {
                case "Tape": layout.Paper = Paper.Tape; break;
                case "Ticket": layout.Paper = Paper.Ticket; break;
                case "Label": layout.Paper = Paper.Label; break;
            }
            // From version 3.5
            switch (reader.GetAttribute("Orientation"))
            {
                case "Portrait": layout.Orientation = Orientation.Portrait; break;
                case "Landscape": layout.Orientation = Orientation.Landscape; break;
            }
            // Missing sizes become 0, and non-numeric text throws. The margins are passed to
            // SetMargin in the order left, right, top, bottom.
            layout.SizeX = Convert.ToInt32(reader.GetAttribute("SizeX"));
            layout.SizeY = Convert.ToInt32(reader.GetAttribute("SizeY"));
            layout.SetMargin(
                Convert.ToInt32(reader.GetAttribute("MarginLeft")),
                Convert.ToInt32(reader.GetAttribute("MarginRight")),
                Convert.ToInt32(reader.GetAttribute("MarginTop")),
                Convert.ToInt32(reader.GetAttribute("MarginBottom")));

            // read until CommandsList
            if (reader.LocalName != "CommandsList") reader.ReadToFollowing("CommandsList");
            // Positions the reader on the first Command. The loop body then reads into each
            // Command to find its child.
            reader.ReadToFollowing("Command");
            // The loop ends when ReadNextCommand finds no further Command and the reader reaches
            // EOF.
            while (!reader.EOF)
            {
                // Moves off the Command start tag. The skip loop that follows passes over
                // whitespace and end tags until it reaches the first child element.
                reader.Read();
                // read until first child of CommandsList
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "CommandList") reader.Read();

                // Only the first element inside each Command is dispatched. Anything after it is
                // skipped when ReadNextCommand jumps to the next Command.
                if (reader.LocalName == "DoubleField")
                    layout.CommandList.Add(parseDoubleField(reader));
                else if (reader.LocalName == "SingleField")
                    layout.CommandList.Add(parseSingleField(reader));
                else if (reader.LocalName == "MobileField")
                    layout.CommandList.Add(parseMobileField(reader));
                else if (reader.LocalName == "Line")
                    layout.CommandList.Add(parseLine(reader));
                else if (reader.LocalName == "Barcode")
                    layout.CommandList.Add(parseBarcode(reader));
                else if (reader.LocalName == "MobileBarcode")
                    layout.CommandList.Add(parseMobileBarcode(reader));
                else if (reader.LocalName == "Logo")
                    layout.CommandList.Add(parseLogo(reader));
                else if (reader.LocalName == "Feed")
                    layout.CommandList.Add(parseFeed(reader));
                else if (reader.LocalName == "Cut")
                    layout.CommandList.Add(parseCut(reader));
                else if (reader.LocalName == "ListField")
                    layout.CommandList.Add(parseListField(reader));

                // Called after every dispatch, including when no name matched, so an unknown
                // command element adds nothing and parsing continues.
                ReadNextCommand(reader);
            }
            // Closes the reader first and then the Xml helper that created it.
            reader.Close();
            xml.Close();
            // FilePath and IsLoaded are set only after a full pass, so a returned Layout always
            // has IsLoaded true.
            layout.FilePath = fileName;
            layout.IsLoaded = true;
            return layout;
        }
    }
}
