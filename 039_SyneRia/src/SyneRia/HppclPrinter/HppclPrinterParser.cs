/*
 * Turns printer layout commands (single, double and mobile text fields, barcodes, lines, logos,
 * feeds, cuts and repeated lists) and a DataRow into XML Item fragments, each tagged with the
 * NEWPRINT command string. Each public print method casts the ICommand to its concrete type. It
 * then gets the text through getField or getBarcode, which dispatch on the field's runtime type to
 * loaders. The loaders read a row column, a named resource or a direct value, trim or pad it, and
 * attach any Append pieces. A private Print method then formats the XML, using the small
 * enum-to-string mappers for attributes. Barcode text also has its decimal separators normalized
 * and, for Indicod, is passed through a native checksum routine. printListField replays a list of
 * commands once per dictionary entry by writing the key and value into columns of the shared row's
 * table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ManagedFramework.Device.Printer;
using System.Data;
using ManagedFramework.Device.Printer.Field;
using ManagedFramework.Device.Printer.Command;
using ManagedFramework.Utility;
using System.Runtime.InteropServices;

namespace SyneRia.HppclPrinter
{
    /// <summary>
    /// The class holds no instance fields; its only static data is commandList, so each print
    /// result depends only on the command passed in, the row and what the resource lookups return.
    /// </summary>
    internal sealed class HppclPrinterParser
    {
        /// <summary>
        /// Each member's numeric value indexes commandList in GetCommand, so members must stay in
        /// the same order as the array strings, and any new member needs a string at the matching
        /// position.
        /// </summary>
        public enum CommandType
        {
            InitPrinter = 0,
            StopPrinter,
            Check,
            StartPrint,
            StopPrint,
            NewPrint
        }

        public enum BarcodeModel
        {
            CODE128 = 0,
            INDICOD_EAN13,
            EAN13,
            EAN8,
            CODE39,
            ITF2of5
        }

        /// <summary>
        /// Position in this array is the CommandType value: InitPrinter is 0 and maps to the first
        /// string, NewPrint is 5 and maps to the last. Every XML fragment built in this class uses
        /// the NewPrint entry.
        /// </summary>
        private static string[] commandList = { "INIT_PRINTER", 
                                                "STOP_PRINTER",
                                                "CHECK",
                                                "START_PRINT",
                                                "STOP_PRINT",
                                                "NEWPRINT"};

        /// <summary>
        /// Declared with default DllImport settings, so the StringBuilder is marshalled as a
        /// writable ANSI character buffer; the library is loaded on the first call, which happens
        /// only when an Indicod barcode is built.
        /// </summary>
        [DllImport("NativeCore.dll")]
        public static extern int CB_ChecksumIndicod(StringBuilder buffer);

        /// <summary>
        /// Restituisce il comando in funzione del modello
        /// di protocollo settato
        /// </summary>
        /// <param name="type">Riferimento al comando</param>
        /// <returns>Il comando stringato</returns>
        public static string GetCommand(CommandType type)
        {
            // The cast relies on the alignment with commandList; a CommandType value outside 0 to
            // 5 throws IndexOutOfRangeException.
            return commandList[(int)type];
        }

        /// <summary>
        /// Uses the enum member's name through ToString, so the output follows the enum's spelling,
        /// unlike the other mappers, which spell out each case.
        /// </summary>
        private string getFontColor(FontColor fontColor)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            return fontColor.ToString();
        }

        /// <summary>
        /// Any value not listed falls back to "Normal".
        /// </summary>
        private string getFontFormat(FontFormat fontFormat)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (fontFormat)
            {
                case FontFormat.Normal:
                    return "Normal";
                case FontFormat.Bold:
                    return "Bold";
                case FontFormat.Italic:
                    return "Italic";
                case FontFormat.Underline:
                    return "Underline";
                default:
                    return "Normal";
            }
        }

        /// <summary>
        /// TimesNewRoman is the one member whose output differs from its name, gaining spaces; any
        /// unlisted value becomes "Arial".
        /// </summary>
        private string getFontName(FontName fontName)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (fontName)
            {
                case FontName.Arial:
                    return "Arial";
                case FontName.Tahoma:
                    return "Tahoma";
                case FontName.Wingdings:
                    return "Wingdings";
                case FontName.TimesNewRoman:
                    return "Times New Roman";
                default:
                    return "Arial";
            }
        }

        /// <summary>
        /// Any value other than Landscape yields "Portrait".
        /// </summary>
        private string getOrientation(Orientation orientation)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (orientation)
            {
                   case Orientation.Landscape:
                    return "Landscape";
                case Orientation.Portrait:
                    return "Portrait";
                default:
                    return "Portrait";
            }
        }

        /// <summary>
        /// None and any unlisted value both yield an empty string rather than a name.
        /// </summary>
        private string getColorType(ColorType colorType)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (colorType)
            {
                case ColorType.Cmy:
                    return "Cmy";
                case ColorType.Cmyk:
                    return "Cmyk";
                case ColorType.Mono:
                    return "Mono";
                case ColorType.None:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps size members to printer font slots: Normal to FontA, Small to FontB, Large to
        /// FontC, with FontA as the fallback.
        /// </summary>
        private string getFont(Font font)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (font)
            {
                case Font.Normal:
                    return "FontA";
                case Font.Small:
                    return "FontB";
                case Font.Large:
                    return "FontC";
                default:
                    return "FontA";
            }
        }

        /// <summary>
        /// Every listed member maps to its own name, underscores included; anything else becomes
        /// "Normal".
        /// </summary>
        private string getTypeFont(TypeFont typeFont)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (typeFont)
            {
                case TypeFont.Normal:
                    return "Normal";
                case TypeFont.Compress:
                    return "Compress";
                case TypeFont.DoubleBeat:
                    return "DoubleBeat";
                case TypeFont.Cursive:
                    return "Cursive";
                case TypeFont.Underline:
                    return "Underline";
                case TypeFont.DoubleBeat_Cursive:
                    return "DoubleBeat_Cursive";
                case TypeFont.DoubleBeat_Underline:
                    return "DoubleBeat_Underline";
                case TypeFont.Cursive_Underline:
                    return "Cursive_Underline";
                default:
                    return "Normal";
            }
        }

        /// <summary>
        /// Produces degrees as text: Ninety gives "90", OneHundred80 gives "180", and any other
        /// value "0".
        /// </summary>
        private string getRotation(Rotation rotation)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa 
            // ad hoc per ogni stampante
            switch (rotation)
            {
                case Rotation.Zero:
                    return "0";
                case Rotation.Ninety:
                    return "90";
                case Rotation.OneHundred80:
                    return "180";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Any value other than Right or Center becomes "Left".
        /// </summary>
        private string getJustify(JustifyType justify)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (justify)
            {
                case JustifyType.Left:
                    return "Left";
                case JustifyType.Right:
                    return "Right";
                case JustifyType.Center:
                    return "Center";
                default:
                    return "Left";
            }
        }

        /// <summary>
        /// The _Printer members keep their suffix in the output, so the receiver can tell them
        /// apart from plain Left, Right and Center.
        /// </summary>
        private string getJustifySingleField(JustifySingleFieldType justify)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (justify)
            {
                case JustifySingleFieldType.Left_Printer:
                    return "Left_Printer";
                case JustifySingleFieldType.Right_Printer:
                    return "Right_Printer";
                case JustifySingleFieldType.Center_Printer:
                    return "Center_Printer";
                case JustifySingleFieldType.Left:
                    return "Left";
                case JustifySingleFieldType.Right:
                    return "Right";
                case JustifySingleFieldType.Center:
                    return "Center";
                default:
                    return "Left";
            }
        }

        /// <summary>
        /// Indicod maps to "indicod_ean13"; unlisted types fall back to "ean13".
        /// </summary>
        private string getBarcodeType(BarcodeType type)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (type)
            {
                case BarcodeType.Ean8:
                    return "ean8";
                case BarcodeType.Ean13:
                    return "ean13";
                case BarcodeType.Indicod:
                    return "indicod_ean13";
                case BarcodeType.Ean128:
                    return "ean128";
                case BarcodeType.Code128:
                    return "code128";
                case BarcodeType.Code39:
                    return "code39";
                case BarcodeType.Itf2of5:
                    return "itf2of5";
                default:
                    return "ean13";
            }
        }

        /// <summary>
        /// The placement words are Italian: down and the fallback give "sotto", up gives "sopra",
        /// both gives "sotto_sopra", and no gives "no".
        /// </summary>
        private string getBarcodeHRI(HRIType type)
        {
            // In caso di esigenze future creare uno switch
            // ai fini di elaborare l'informazione di stampa
            // ad hoc per ogni stampante
            switch (type)
            {
                case HRIType.no:
                    return "no";
                case HRIType.down:
                    return "sotto";
                case HRIType.up:
                    return "sopra";
                case HRIType.both:
                    return "sotto_sopra";
                default:
                    return "sotto";
            }
        }

        /// <summary>
        /// Attaches every non-null Append entry of the field to bufferMain in list order, each
        /// trimmed or padded by adjustField. An AppendResource reads its text from the row column
        /// named by its Value; any other entry goes through the overload below, which requires it
        /// to be an AppendString.
        /// </summary>
        private string appendLoad(AField value,
                                           DataRow row,
                                           string bufferMain)
        {
            string _bufferMain = bufferMain;
            string _valueAppendBuffer = string.Empty;

            bool append = false;

            // Null entries are skipped but do not stop the loop, so later entries still apply.
            for (int i = 0; i <= value.Append.Count - 1; i++)
            {
                if (value.Append[i] != null)
                {
                    append = true;

                    string separator = value.Append[i].Separator;
                    PositionType appendPositionType;

                    // The exact type is compared, so a class derived from AppendResource takes the
                    // else branch and is cast to AppendString.
                    if (value.Append[i].GetType() == typeof(AppendResource))
                    {
                        AppendResource app = (AppendResource)value.Append[i];

                        // The row indexer throws if the column is missing; callers that wrap this
                        // in a try block then return an empty string for the whole field.
                        _valueAppendBuffer = Convert.ToString(row[(app).Value]);
                        _valueAppendBuffer = adjustField(_valueAppendBuffer, app.Justify, app.Len, app.Character);
                        appendPositionType = app.Position;
                    }
                    else
                    {
                        appendPositionType = appendLoad(value, ref _valueAppendBuffer, i);
                    }

                    // Left places the piece after the text built so far, with the separator
                    // between: "A", separator "-", piece "B" gives "A-B". Any other position puts
                    // the piece in front with the separator after it, giving "B-A". Each entry
                    // works on the result of the previous ones.
                    if (appendPositionType == PositionType.Left)
                    {
                        _bufferMain = _bufferMain + separator + _valueAppendBuffer;
                    }
                    else
                    {
                        _bufferMain = _bufferMain.Insert(0, _valueAppendBuffer + separator);
                    }
                }
            }

            // With no non-null entries the input comes back unchanged.
            if (!append)
                return bufferMain;
            else
                return _bufferMain;
        }

        /// <summary>
        /// Resolves an AppendString's Value through ValidRetrieveObject rather than the row, writes
        /// the adjusted text into valueBuffer and returns its position so the caller can place it.
        /// </summary>
        private PositionType appendLoad(AField value,
                                              ref string valueBuffer,
                                              int index)
        {
            // The cast throws InvalidCastException for an entry that is neither an AppendResource
            // nor an AppendString.
            AppendString app = (AppendString)value.Append[index];
            valueBuffer = ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrieveObject(app.Value).ToString();

            valueBuffer = adjustField(valueBuffer, app.Justify, app.Len, app.Character);

            return app.Position;
        }

        /// <summary>
        /// Trims or pads buffer to exactly len characters; len 0 leaves it untouched, whatever its
        /// length.
        /// </summary>
        private string adjustField(string buffer,
                                            JustifySimpleType justify,
                                            int len,
                                            char character)
        {
            if (len != 0)
            {
                // Right justification keeps the last len characters: "123456" with len 4 gives
                // "3456". Otherwise the first len characters are kept: "123456" with len 4
                // gives "1234".
                if (len < buffer.Length)
                {
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.Remove(0, buffer.Length - len);
                    else
                        buffer = buffer.Remove(len, buffer.Length - len);
                }
                else
                {
                    // Padding uses character, or a space when character is '\0'. Right
                    // justification pads on the left, so "12" with len 5 and '0' gives "00012";
                    // otherwise the result is "12000". A buffer already len characters long gets
                    // no padding.
                    char ch = ' ';
                    if (character != '\0')
                        ch = character;

                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.PadLeft(len, ch);
                    else
                        buffer = buffer.PadRight(len, ch);
                }
            }
            return buffer;
        }

        /// <summary>
        /// A Text field's Name is a resource key resolved through ValidRetrievePublicObject, not a
        /// row column; the row is used only by appends. There is no try block here, so lookup or
        /// append failures reach the caller.
        /// </summary>
        private string textLoad(AField txt,
                                         DataRow row)
        {
            string _buffer = string.Empty;
            Text _item = (Text)txt;
            // A null Name yields an empty string and skips both the lookup and the appends.
            if (_item.Name != null)
            {
                _buffer = ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrievePublicObject(_item.Name).ToString();

                _buffer = adjustField(_buffer,
                                        _item.Justify,
                                        _item.Len,
                                        _item.Character);

                _buffer = appendLoad(txt, row, _buffer);
            }

            return _buffer;
        }

        /// <summary>
        /// A Value field's Name is a column of the row; its content is adjusted before the appends
        /// are attached.
        /// </summary>
        private string valueLoad(AField val,
                                          DataRow row)
        {
            string _buffer = string.Empty;
            Value _item = (Value)val;
            if (_item.Name != null)
            {
                // Any exception from the column lookup, the adjustment or an AppendResource column
                // empties the whole field, so a partial value with only some appends is never
                // returned.
                try
                {
                    _buffer = adjustField(row[_item.Name].ToString(),
                                            _item.Justify,
                                            _item.Len,
                                            _item.Character);
                   _buffer = appendLoad(val, row, _buffer);
                }
                catch
                {
                    _buffer = string.Empty;
                }
            }

            return _buffer;
        }

        /// <summary>
        /// A DirectValue's Value is resolved through ValidRetrieveObject; the row is used only by
        /// appends.
        /// </summary>
        private string valueLoadDirect(AField val,
                                        DataRow row)
        {
            string _buffer = string.Empty;
            DirectValue _item = (DirectValue)val;
            if (_item.Value != null)
            {
                // As in valueLoad, any failure during lookup, adjustment or appending results in
                // an empty string.
                try
                {
                    _buffer = ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrieveObject(_item.Value).ToString();
                    _buffer = adjustField(_buffer,
                                            _item.Justify,
                                            _item.Len,
                                            _item.Character);

                    _buffer = appendLoad(val, row, _buffer);
                }
                catch
                {
                    _buffer = string.Empty;
                }
            }

            return _buffer;
        }

        /// <summary>
        /// These four types carry digits only, so AdjustBarcodeField forces them to have no decimal
        /// separator.
        /// </summary>
        private bool isNumericBarcode(BarcodeType type)
        {
            if (type == BarcodeType.Ean13 ||
                type == BarcodeType.Indicod ||
                type == BarcodeType.Ean8 ||
                type == BarcodeType.Itf2of5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Normalizes decimal separators according to separator, then trims or pads to len. For
        /// numeric barcode types the requested separator is overridden to Without.
        /// </summary>
        private string AdjustBarcodeField(string buffer,
                                            JustifySimpleType justify,
                                            int len,
                                            char character,
                                            DecimalSeparatorType separator,
                                            BarcodeType type)
        {
            // The override comes before any branch, so a numeric type configured with Point or
            // Comma still loses its separator.
            if (isNumericBarcode(type))
                separator = DecimalSeparatorType.Without;

            if (separator == DecimalSeparatorType.Without)
            {
                // After MathStr.GetWeight, dots are removed if any are present, otherwise commas
                // are removed: "12.50" gives "1250", while "1,234.5" keeps its comma and gives
                // "1,2345".
                buffer = MathStr.GetWeight(buffer);
                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", "");
                else if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", "");

                buffer.Insert(0, character.ToString());
            }
            else if (separator == DecimalSeparatorType.Point)
            {
                // Point turns every comma into a dot, so "3,5" gives "3.5"; Comma does the
                // reverse. Any other separator value leaves buffer alone.
                if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", ".");
            }
            else if (separator == DecimalSeparatorType.Comma)
            {
                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", ",");
            }

            // Trimming follows the same rules as adjustField. Padding, however, only happens when
            // character is set, with no fallback to a space.
            if (len != 0)
            {
                if (len < buffer.Length)
                {
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.Remove(0, buffer.Length - len);
                    else
                        buffer = buffer.Remove(len, buffer.Length - len);
                }
                else
                {
                    // With character '\0', a short value keeps its length: "42" with len 5 stays
                    // "42".
                    if (character != '\0')
                    {
                        if (justify == JustifySimpleType.Right)
                            buffer = buffer.PadLeft(len, character);
                        else
                            buffer = buffer.PadRight(len, character);
                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Like textLoad but for barcode parts: Name is a resource key, and the text goes through
        /// AdjustBarcodeField with the barcode type before the appends are attached. There is no
        /// try block, so failures propagate.
        /// </summary>
        private string textLoadBarcode(AField txt,
                                     DataRow row, BarcodeType type)
        {
            string _buffer = string.Empty;
            TextBarcode _item = (TextBarcode)txt;
            if (_item.Name != null)
            {
                _buffer = ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrievePublicObject(_item.Name).ToString();

                // Non so il perche' ma serve, non toccare/rivedere(!)
                if (_buffer == null)
                    _buffer = _item.Name;

                _buffer = AdjustBarcodeField(_buffer,
                                        _item.Justify,
                                        _item.Len,
                                        _item.Character,
                                        _item.DecimalSeparator,
                                        type);

                _buffer = appendLoad(txt, row, _buffer);
            }

            return _buffer;
        }

        /// <summary>
        /// Name is a row column; any failure, including a missing column, gives an empty part,
        /// which getBarcode then concatenates as nothing.
        /// </summary>
        private string valueLoadBarcode(AField val,
                                         DataRow row, BarcodeType type)
        {
            string _buffer = string.Empty;
            ValueBarcode _item = (ValueBarcode)val;
            if (_item.Name != null)
            {
                try
                {
                    _buffer = AdjustBarcodeField(row[_item.Name].ToString(),
                                            _item.Justify,
                                            _item.Len,
                                            _item.Character,
                                            _item.DecimalSeparator,
                                            type
                                            );

                    _buffer = appendLoad(val, row, _buffer);
                }
                catch
                {
                    _buffer = string.Empty;
                }
            }

            return _buffer;
        }

        /// <summary>
        /// The guard tests Value, which is the value read. A DirectValueBarcode with a null Value
        /// yields an empty string.
        /// </summary>
        private string valueLoadBarcodeDirect(AField val,
                                      DataRow row, BarcodeType type)
        {
            string _buffer = string.Empty;
            DirectValueBarcode _item = (DirectValueBarcode)val;

            if (_item.Value != null)
            {
                try
                {
                    // The value is resolved through ValidRetrieveObject rather than the row. Any
                    // failure here, in the adjustment or in the appends gives an empty part.
                    _buffer = ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrieveObject(_item.Value).ToString();
                    _buffer = AdjustBarcodeField(_buffer,
                       _item.Justify,
                       _item.Len,
                       _item.Character,
                       _item.DecimalSeparator,
                       type
                       );

                    _buffer = appendLoad(val, row, _buffer);
                }
                catch
                {
                    _buffer = string.Empty;
                }
            }

            return _buffer;
        }

        /// <summary>
        /// Dispatches on exact runtime type: Text, Value and DirectValue each go to their loader.
        /// Any other type, including subclasses of these, yields an empty string, which the Print
        /// methods then drop unless the command's Empty flag is set.
        /// </summary>
        private string getField(Type type,
                               AField field,
                                DataRow row)
        {
           
            if (type == typeof(Text))
            {
                return textLoad(field, row);
            }
            else if (type == typeof(Value))
            {
                return valueLoad(field, row);
            }
            else if (type == typeof(DirectValue))
            {
                return valueLoadDirect(field, row);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds barcode data by concatenating, in list order, the output of each TextBarcode,
        /// ValueBarcode or DirectValueBarcode part; other field types add nothing. A ValueBarcode
        /// giving "12" followed by a TextBarcode giving "345" yields "12345" before the
        /// type-specific step.
        /// </summary>
        private string getBarcode(List<AField> listField, 
                                   DataRow row,
                                   BarcodeType type)
        {
            string buffer = string.Empty;

            for (int i = 0; i <= listField.Count - 1; ++i)
            {
                if (listField[i].GetType() == typeof(TextBarcode))
                {
                    buffer += textLoadBarcode(listField[i], row, type);
                }
                else if (listField[i].GetType() == typeof(ValueBarcode))
                {
                    buffer += valueLoadBarcode(listField[i], row, type);
                }
                else if (listField[i].GetType() == typeof(DirectValueBarcode))
                {
                    buffer += valueLoadBarcodeDirect(listField[i], row, type);
                }
            }

            return getBarcode(type, buffer);
        }

        /// <summary>
        /// Only Indicod data is changed: the native routine receives the assembled digits in a
        /// StringBuilder, and whatever text it leaves there becomes the barcode content. Its int
        /// return value is not read. Every other type returns buffer as is.
        /// </summary>
        private static string getBarcode(BarcodeType type, string buffer)
        {
            if (type == BarcodeType.Indicod)
            {
                StringBuilder sb = new StringBuilder(buffer);
                CB_ChecksumIndicod(sb);
                buffer = sb.ToString();
            }
            return buffer;
        }

        /// <summary>
        /// Emits a DoubleField item only when Empty is set or both sides are non-empty. If either
        /// side is empty and Empty is false, the result is an empty string.
        /// </summary>
        private string PrintDoubleField(DoubleField field,
                                            string leftField,
                                            string rightField)
        {
            string response = string.Empty;
            if ((field.Empty == true) ||
                ((string.IsNullOrEmpty(leftField) == false) && (string.IsNullOrEmpty(rightField) == false)))
            {
                // Placeholders 13 and 14 carry the side texts inside child elements, and 15 and 16
                // carry the side margins; the arguments follow index order, so the margins come
                // after the texts. Only the side texts pass through Xml.ConvertSpecialXmlChar.
                response = string.Format(@"<Item CommandName=""{0}""><DoubleField FontName=""{1}"" FontColor=""{2}"" FontSize=""{3}"" FontFormat=""{4}"" PositionXLeft=""{5}"" PositionXRight=""{6}"" PositionY=""{7}"" Rotation=""{8}"" Margin=""{9}"" Font=""{10}"" TypeFont=""{11}"" Char=""{12}"" MarginSx=""{15}"" MarginDx=""{16}""><LeftField>{13}</LeftField><RightField>{14}</RightField></DoubleField></Item>",
                                            GetCommand(CommandType.NewPrint),
                                            getFontName(field.FontName),
                                            getFontColor(field.FontColor),
                                            field.FontSize,
                                            getFontFormat(field.FontFormat),
                                            field.PositionXLeft,
                                            field.PositionXRight,
                                            field.PositionY,
                                            getRotation(field.Rotaz),
                                            field.Margin,
                                            getFont(field.Font),
                                            getTypeFont(field.TypeFont),
                                            field.Separator,
                                            Xml.ConvertSpecialXmlChar(leftField),
                                            Xml.ConvertSpecialXmlChar(rightField),
                                            field.MarginSx,
                                            field.MarginDx);
            }

            return response;
        }

        /// <summary>
        /// Emits a SingleField item when Empty is set or buffer is non-empty; otherwise it returns
        /// an empty string, so a missing value drops the item entirely.
        /// </summary>
        private string PrintSingleField(SingleField field,
                                            string buffer)
        {
            string response = string.Empty;
            if ((field.Empty == true) ||
                (string.IsNullOrEmpty(buffer) == false))
            {
                response = string.Format(@"<Item CommandName=""{0}""><SingleField FontName=""{1}"" FontColor=""{2}"" FontSize=""{3}"" FontFormat=""{4}"" PositionX=""{5}"" PositionY=""{6}"" Justify=""{7}"" Font=""{8}"" TypeFont=""{9}"" Margin=""{10}"" Rotation=""{11}""><Field>{12}</Field></SingleField></Item>",
                                            GetCommand(CommandType.NewPrint),
                                            getFontName(field.FontName),
                                            getFontColor(field.FontColor),
                                            field.FontSize,
                                            getFontFormat(field.FontFormat),
                                            field.PositionX,
                                            field.PositionY,
                                            getJustifySingleField(field.Justify),
                                            getFont(field.Font),
                                            getTypeFont(field.TypeFont),
                                            field.Margin,
                                            getRotation(field.Rotaz),
                                            Xml.ConvertSpecialXmlChar(buffer));
            }

            return response;
        }

        /// <summary>
        /// Follows the same Empty/non-empty rule as PrintSingleField; when Empty is set, an empty
        /// buffer is still padded and emitted.
        /// </summary>
        private string PrintMobileField(Mobile field,
                                          string buffer)
        {
            string response = string.Empty;
            if ((field.Empty == true) || (string.IsNullOrEmpty(buffer) == false))
            {
                // Centering splits the spare width: Len 10 and "abc" gives 3 on the left and 4 on
                // the right. The left spaces are added first, then the rest of the width is
                // filled with trailing spaces.
                int spaceCount = 0;
                // Padding happens only when buffer is shorter than Len; a longer buffer is sent as
                // is, without trimming.
                if (buffer.Length < field.Len)
                {
                    if (field.Justify == JustifyType.Center)
                    {
                        spaceCount = (field.Len - buffer.Length) / 2;
                        for (int i = 0; i <= spaceCount - 1; ++i)
                        {
                            buffer = buffer.Insert(0, " ");
                        }

                        spaceCount = field.Len - buffer.Length;
                        for (int i = 0; i <= spaceCount - 1; ++i)
                        {
                            buffer += " ";
                        }
                    }
                    else
                    {
                        for (int i = 0; i <= field.Len - 1; ++i)
                        {
                            if (field.Justify == JustifyType.Left)
                            {
                                buffer += " ";
                            }
                            else if (field.Justify == JustifyType.Right)
                            {
                                buffer = buffer.PadLeft(field.Len, ' ');
                            }
                        }
                    }
                }

                // Height is taken from ExpY and Width from ExpX; PositionX and PositionY become
                // OffsetX and OffsetY.
                response = string.Format(@"<Item CommandName=""{0}""><MobileField Font=""{1}"" TypeFont=""{2}"" Height=""{3}"" Width=""{4}"" Rotation=""{5}"" Margin=""{6}"" OffsetX=""{7}"" OffsetY=""{8}""><Field>{9}</Field></MobileField></Item>",
                                           GetCommand(CommandType.NewPrint),
                                           getFont(field.Font),
                                           getTypeFont(field.TypeFont),
                                           field.ExpY,
                                           field.ExpX,
                                           getRotation(field.Rotaz),
                                           field.Margin,
                                           field.PositionX,
                                           field.PositionY,
                                           Xml.ConvertSpecialXmlChar(buffer));
            }

            return response;
        }

        /// <summary>
        /// Always emits an item, even for an empty buffer, because there is no Empty check; the
        /// barcode text goes in exactly as getBarcode built it.
        /// </summary>
        private string PrintBarcode(Barcode field,
                                        string buffer)
        {
            string response = string.Format(@"<Item CommandName=""{0}""><Barcode Type=""{1}"" PositionX=""{2}"" PositionY=""{3}"" Rotation=""{4}"">{5}</Barcode></Item>",
                                            GetCommand(CommandType.NewPrint),
                                            getBarcodeType(field.Type),
                                            field.PositionX,
                                            field.PositionY,
                                            getRotation(field.Rotaz),
                                            buffer);

            return response;
        }

        /// <summary>
        /// Like PrintBarcode, but positioned by justification and OffsetY only, with HRI, Height
        /// and Width attributes added; there is no Empty check.
        /// </summary>
        private string PrintMobileBarcode(MobileBarcode field,
                                        string buffer)
        {
            string response = string.Format(@"<Item CommandName=""{0}""><MobileBarcode Type=""{1}"" HRI=""{2}"" Height=""{3}"" Width=""{4}"" Rotation=""{5}"" Justify=""{6}"" OffsetY=""{7}"">{8}</MobileBarcode></Item>",
                                            GetCommand(CommandType.NewPrint),
                                            getBarcodeType(field.Type),
                                            getBarcodeHRI(field.HRI),
                                            field.Height,
                                            field.Width,
                                            getRotation(field.Rotaz),
                                            getJustify(field.Justify),
                                            field.PositionY,
                                            buffer);

            return response;
        }

        /// <summary>
        /// Each public entry point casts the ICommand to its concrete command type, and passing
        /// another command type throws InvalidCastException. Field content is resolved first
        /// through getField and then formatted.
        /// </summary>
        public string printSingleField(ICommand item,
                                        DataRow row)
        {
            return PrintSingleField((SingleField)item
                                        , getField(((SingleField)item).Field.GetType()
                                                  , ((SingleField)item).Field
                                                  , row));
        }

        /// <summary>
        /// Builds the line's text from Character and Len alone; no row data is involved.
        /// </summary>
        public string printLine(ICommand item)
        {
            Line field = (Line)item;
            string charField = string.Empty;

            // A Character shorter than Len is repeated Len times: "-" with Len 5 gives "-----",
            // while "ab" with Len 5 gives ten characters. A Character at least Len long is used
            // once as given.
            if (field.Character.Length < field.Len)
            {
                for (int i = 0; i <= field.Len - 1; ++i)
                {
                    charField += field.Character;
                }
            }
            else
            {
                charField = field.Character;
            }

            return string.Format(@"<Item CommandName=""{0}""><Line FontColor=""{1}"" FontSize=""{2}"" FontFormat=""{3}"" PositionX=""{4}"" PositionY=""{5}"" Font=""{6}"" TypeFont=""{7}"" Margin=""{8}"" Char=""{9}"" /></Item>",
                                      GetCommand(CommandType.NewPrint),
                                      getFontColor(field.FontColor),
                                      field.FontSize,
                                      getFontFormat(field.FontFormat),
                                      field.PositionX,
                                      field.PositionY,
                                      getFont(field.Font),
                                      getTypeFont(field.TypeFont),
                                      field.Margin,
                                      Xml.ConvertSpecialXmlChar(charField));
        }

        /// <summary>
        /// Resolves Field the same way printSingleField does, then pads and formats it through
        /// PrintMobileField.
        /// </summary>
        public string printMobileField(ICommand item,
                                            DataRow row)
        {
            return PrintMobileField((Mobile)item,
                                        getField(((Mobile)item).Field.GetType(),
                                                  ((Mobile)item).Field,
                                                  row));


        }

        /// <summary>
        /// Left is resolved before Right, each with its own type dispatch; if either side comes
        /// back empty, the item is dropped unless Empty is set.
        /// </summary>
        public string printDoubleField(ICommand item,
                                        DataRow row)
        {
            return PrintDoubleField((DoubleField)item
                        , getField(((DoubleField)item).Left.GetType(), ((DoubleField)item).Left, row)
                        , getField(((DoubleField)item).Right.GetType(), ((DoubleField)item).Right, row));
        }
        
       
        /// <summary>
        /// Uses no row data; the file name, ratios and position are copied straight into
        /// attributes.
        /// </summary>
        public string printLogo(ICommand item)
        {
            Logo field = (Logo)item;
            return string.Format(@"<Item CommandName=""{0}""><Logo FileName=""{1}"" RatioX=""{2}"" RatioY=""{3}"" PositionX=""{4}"" PositionY=""{5}"" /></Item>",
                                        GetCommand(CommandType.NewPrint),
                                        field.File,
                                        field.RatioX,
                                        field.RatioY,
                                        field.PositionX,
                                        field.PositionY);
        }

        public string printFeed(ICommand item)
        {
            Feed field = (Feed)item;
            return string.Format(@"<Item CommandName=""{0}""><Linefeed Value=""{1}"" /></Item>",
                                                            GetCommand(CommandType.NewPrint),
                                                            field.Value);
        }

        /// <summary>
        /// Full gives CUT_FULL; every other CutType value gives CUT_PARTIAL.
        /// </summary>
        public string printCut(ICommand item)
        {
            Cut field = (Cut)item;

            string cutType = (field.Type == CutType.Full) ? "CUT_FULL" : "CUT_PARTIAL";

            return string.Format(@"<Item CommandName=""{0}""><Cut Type=""{1}"" /></Item>",
                                                    GetCommand(CommandType.NewPrint),
                                                    cutType);
        }

        /// <summary>
        /// Barcode data comes from the command's FieldsList and Type, including the Indicod
        /// checksum step, and is then formatted with justification and HRI.
        /// </summary>
        public string printMobileBarcode(ICommand item,
                                            DataRow row)
        {
            return PrintMobileBarcode((MobileBarcode)item,
                                        getBarcode(((MobileBarcode)item).FieldsList,
                                                  row,
                                                  ((MobileBarcode)item).Type
                                                  ));


        }

        /// <summary>
        /// Uses the same data path as printMobileBarcode, but the item carries absolute X and Y
        /// positions instead.
        /// </summary>
        public string printBarcode(ICommand item,
                                        DataRow row)
        {
            return PrintBarcode((Barcode)item
                                , getBarcode(((Barcode)item).FieldsList
                                               , row
                                               , ((Barcode)item).Type
                                               ));
        }

        /// <summary>
        /// Repeats field.Commands once per entry of a dictionary resource named by DataSource,
        /// exposing each key and value to the nested commands through the row. All generated items
        /// are returned in one flat list.
        /// </summary>
        public IEnumerable<string> printListField(ICommand item,
                                                    DataRow row)
        {
            ListField field = (ListField)item;

            List<string> ret = new List<string>();

            // A DataSource that is missing or is not a Dictionary<string, string> gives an empty
            // list, and so does a lookup that throws; only the thrown case is logged.
            Dictionary<string, string> ds = null;
            try
            {
                ds = ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject(field.DataSource) as Dictionary<string, string>;
                if (ds == null)
                    return ret;
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return ret;
            }

            // The Key and Value columns are added to the row's table if absent and stay there
            // after the call, so every row of that table gains them. Nested Value fields named Key
            // or Value read the current pair.
            if (!row.Table.Columns.Contains("Key"))
                row.Table.Columns.Add("Key");
            if (!row.Table.Columns.Contains("Value"))
                row.Table.Columns.Add("Value");

            // Output is grouped by entry: all commands for the first key, then all commands for
            // the next, in the dictionary's enumeration order. With two keys and the commands
            // SingleField and Feed, the list holds four items.
            foreach (string key in ds.Keys)
            {
                // DataTable column lookup by name falls back to a case-insensitive match, so "key"
                // and "value" reach the Key and Value columns added above.
                row["key"] = key;
                row["value"] = ds[key];

                foreach (ICommand itemCommand in field.Commands)
                {
                    // Each case casts to the concrete type that matches the command's Name; a Name
                    // that is not listed adds nothing.
                    switch (itemCommand.Name)
                    {
                        case CommandName.DoubleField:
                            {
                                ret.Add(printDoubleField((DoubleField)itemCommand, row));
                                break;
                            }
                        case CommandName.SingleField:
                            {
                                ret.Add(printSingleField((SingleField)itemCommand, row));
                                break;
                            }
                        case CommandName.MobileField:
                            {
                                ret.Add(printMobileField((Mobile)itemCommand, row));
                                break;
                            }

                        case CommandName.Barcode:
                            {
                                ret.Add(printBarcode((Barcode)itemCommand, row));
                                break;
                            }
                        case CommandName.MobileBarcode:
                            {
                                ret.Add(printMobileBarcode((MobileBarcode)itemCommand, row));
                                break;
                            }
                        case CommandName.Line:
                            {
                                ret.Add(printLine((Line)itemCommand));
                                break;
                            }
                        case CommandName.Logo:
                            {
                                ret.Add(printLogo((Logo)itemCommand));
                                break;
                            }
                        case CommandName.Cut:
                            {
                                ret.Add(printCut((Cut)itemCommand));
                                break;
                            }
                        case CommandName.Feed:
                            {
                                ret.Add(printFeed((Feed)itemCommand));
                                break;
                            }
                        // A nested ListField recurses with the same row and overwrites Key and
                        // Value. Outer commands that follow it in the same iteration therefore see
                        // the last pair the inner list wrote, until the next outer entry resets
                        // them.
                        case CommandName.ListField:
                            {
                                ret.AddRange(printListField((ListField)itemCommand, row));
                                break;
                            }

                        default:
                            break;
                    }
                }
            }

            return ret;
        }
    }
}
