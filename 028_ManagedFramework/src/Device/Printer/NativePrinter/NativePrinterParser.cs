/*
 * Turns layout command objects plus a data row into XML fragments for the printer. Each public
 * print method casts the command to its concrete type, builds the text, and wraps it in an Item
 * element tagged with the driver's NEWPRINT command. Field text is resolved from row columns or
 * resources, fitted to a length, then extended by append items. Barcode text goes through its own
 * fitting step and, for the Indicod type, a native checksum call that rewrites the buffer.
 * ListField writes each dictionary entry into the row and renders its nested commands, recursing
 * for nested lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ManagedFramework.Device.Printer.Field;
using ManagedFramework.Device.Printer.Command;
using System.Runtime.InteropServices;
using ManagedFramework.Utility;

using Exceptions = Log.LogFile;

namespace ManagedFramework.Device.Printer.NativePrinter
{
    /// <remarks>Classe di conversione dai dati dei template ai comandi di stampa.  </remarks>
    internal sealed class NativePrinterParser
    {
        const string spazio = " ";
        #region dichiarazioni

        [DllImport("NativeCore.dll")]
        static extern int CB_ChecksumIndicod(StringBuilder buffer);
        #endregion

        #region internal API

        /// <summary>
        /// Maps the font size to the markup's font name. Unknown values fall back to FontA, the
        /// same as Normal.
        /// </summary>
        private string getFont(Font font)
        {
            switch (font)
            {
                case Font.Normal:
                    {
                        return "FontA";
                    }
                case Font.Small:
                    {
                        return "FontB";
                    }
                case Font.Large:
                    {
                        return "FontC";
                    }
                default:
                    {
                        return "FontA";
                    }
            }
        }
        private string getTypeFont(TypeFont typeFont)
        {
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
        /// Unlisted rotations are emitted as "0".
        /// </summary>
        private string getRotation(Rotation rotation)
        {
            switch (rotation)
            {
                case Rotation.Zero:
                    {
                        return "0";
                    }
                case Rotation.Ninety:
                    {
                        return "90";
                    }
                case Rotation.OneHundred80:
                    {
                        return "180";
                    }
                default:
                    {
                        return "0";
                    }
            }
        }
        private string getJustify(JustifyType justify)
        {
            switch (justify)
            {
                case JustifyType.Left:
                    {
                        return "Left";
                    }
                case JustifyType.Right:
                    {
                        return "Right";
                    }
                case JustifyType.Center:
                    {
                        return "Center";
                    }
                default:
                    {
                        return "Left";
                    }
            }
        }
        private string getJustifySingleField(JustifySingleFieldType justify)
        {
            switch (justify)
            {
                case JustifySingleFieldType.Left_Printer:
                    {
                        return "Left_Printer";
                    }
                case JustifySingleFieldType.Right_Printer:
                    {
                        return "Right_Printer";
                    }
                case JustifySingleFieldType.Center_Printer:
                    {
                        return "Center_Printer";
                    }
                case JustifySingleFieldType.Left:
                    {
                        return "Left";
                    }
                case JustifySingleFieldType.Right:
                    {
                        return "Right";
                    }
                case JustifySingleFieldType.Center:
                    {
                        return "Center";
                    }
                default:
                    {
                        return "Left";
                    }
            }
        }
        private string getBarcodeType(BarcodeType type)
        {
            switch (type)
            {
                case BarcodeType.Ean8:
                    {
                        return "ean8";
                    }
                case BarcodeType.Ean13:
                    {
                        return "ean13";
                    }
                case BarcodeType.Indicod:
                    {
                        return "indicod_ean13";
                    }
                case BarcodeType.Ean128:
                    {
                        return "ean128";
                    }
                case BarcodeType.Code128:
                    {
                        return "code128";
                    }
                case BarcodeType.Code39:
                    {
                        return "code39";
                    }
                case BarcodeType.Itf2of5:
                    {
                        return "itf2of5";
                    }
                case BarcodeType.QR_Code:
                    {
                        return "QR_Code";
                    }
                default:
                    {
                        return "ean13";
                    }
            }
        }
        /// <summary>
        /// The tokens are the markup's own values. Any unlisted value is emitted the same as down.
        /// </summary>
        private string getBarcodeHRI(HRIType type)
        {
            switch (type)
            {
                case HRIType.no:
                    {
                        return "no";
                    }
                case HRIType.down:
                    {
                        return "sotto";
                    }
                case HRIType.up:
                    {
                        return "sopra";
                    }
                case HRIType.both:
                    {
                        return "sotto_sopra";
                    }
                default:
                    {
                        return "sotto";
                    }
            }
        }
        /// <summary>
        /// For these types AdjustBarcodeField forces DecimalSeparatorType.Without, whatever the
        /// field asks for.
        /// </summary>
        private static bool isNumericBarcode(BarcodeType type)
        {
            return type == BarcodeType.Ean13 ||
            type == BarcodeType.Indicod ||
            type == BarcodeType.Ean8 ||
            type == BarcodeType.Itf2of5;
        }

        /// <summary>
        /// Code39 text is upper-cased before fitting.
        /// </summary>
        private static bool isUpperBarcode(BarcodeType type)
        {
            return type == BarcodeType.Code39;
        }
        /// <summary>
        /// Extends an already fitted main value with each non-null append item, in list order. An
        /// AppendResource reads the row column named by its Value; any other item goes through the
        /// overload below. Position Right adds separator and value after the text, and any other
        /// position puts value and separator in front. So main "12" with a Right item "A" and
        /// separator "-" becomes "12-A", and a Left item gives "A-12".
        /// </summary>
        private string appendLoad(AField value, DataRow row, string bufferMain)
        {
            string result = bufferMain;
            string valueBuffer = string.Empty;
            PositionType type;
            bool isData = false;
            try
            {
                for (int i = 0; i <= value.Append.Count - 1; i++)
                {
                    if (value.Append[i] != null)
                    {
                        isData = true;
                        string separator = value.Append[i].Separator;
                        if (value.Append[i].GetType().Equals(typeof(AppendResource)))
                        {
                            var element = (AppendResource)value.Append[i];
                            valueBuffer = Convert.ToString(row[element.Value]);
                            valueBuffer = adjustField(valueBuffer, element.Justify, element.Len, element.Character);
                            type = element.Position;
                        }
                        else
                        {
                            type = appendLoad(value, ref valueBuffer, i);
                        }
                        if (type == PositionType.Right)
                            result = result + separator + valueBuffer;
                        else
                            result = result.Insert(0, valueBuffer + separator);
                    }
                }
                // If no append item was non-null, the untouched input is returned.
                if (!isData) return bufferMain;
                else return result;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or an item of the wrong type, is logged
                // and blanks the whole field rather than just dropping the append.
                Exceptions.StoreError(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Casts the item to AppendString, so any other item type throws here and is caught by the
        /// caller. The value is resolved as a resource name and fitted like a main field.
        /// </summary>
        private PositionType appendLoad(AField value, ref string valueBuffer, int index)
        {
            var element = (AppendString)value.Append[index];
            valueBuffer = RetrieveResource.Instance.ValidRetrieveObject(element.Value).ToString();
            valueBuffer = adjustField(valueBuffer, element.Justify, element.Len, element.Character);
            return element.Position;
        }
        /// <summary>
        /// Len 0 leaves the text alone. Longer text is cut to its first len characters. Shorter
        /// text is padded with character, or with a space when character is '\0': on the left for
        /// Right and on the right otherwise. For example, "42" with len 5, '0' and Right gives
        /// "00042"; text exactly len long is unchanged.
        /// </summary>
        private string adjustField(string buffer, JustifySimpleType justify, int len, char character)
        {
            if (len == 0) return buffer;
            if (len < buffer.Length)
            {
                buffer = buffer.Substring(0, len);
            }
            else
            {
                char defChar = ' ';
                if (character != char.MinValue)
                    defChar = character;

                if (justify == JustifySimpleType.Right)
                    buffer = buffer.PadLeft(len, defChar);
                else
                    buffer = buffer.PadRight(len, defChar);
            }

            return buffer;
        }
        /// <summary>
        /// Name is a public resource name rather than a column. A null Name yields an empty string,
        /// with no appends.
        /// </summary>
        private string textLoad(AField txt, DataRow row)
        {
            string buffer = string.Empty;
            var text = (Text)txt;
            if (text.Name != null)
            {
                buffer = RetrieveResource.Instance.ValidRetrievePublicObject(text.Name).ToString();
                buffer = adjustField(buffer, text.Justify, text.Len, text.Character);
                buffer = appendLoad(txt, row, buffer);
            }
            return buffer;
        }
        /// <summary>
        /// Returns empty when the column is missing, so its appends are skipped as well.
        /// </summary>
        private string valueLoad(AField val, DataRow row)
        {
            var value = (Value)val;
            if (value.Name != null && row.Table.Columns.Contains(value.Name))
            {
                string buffer = adjustField(row[value.Name].ToString(), value.Justify, value.Len, value.Character);
                buffer = appendLoad(val, row, buffer);
                return buffer;
            }
            return string.Empty;
        }
        /// <summary>
        /// Value is resolved through ValidRetrieveObject rather than read from the row; the row
        /// only serves the append items.
        /// </summary>
        private string valueLoadDirect(AField val, DataRow row)
        {
            var value = (DirectValue)val;
            if (value.Value != null)
            {
                string buffer = RetrieveResource.Instance.ValidRetrieveObject(value.Value).ToString();
                buffer = adjustField(buffer, value.Justify, value.Len, value.Character);
                buffer = appendLoad(val, row, buffer);
                return buffer;
            }
            return string.Empty;
        }
        /// <summary>
        /// Barcode counterpart of adjustField. Separators are normalised first: numeric types lose
        /// them entirely, Point turns commas into points, and Comma turns points into commas.
        /// </summary>
        private string AdjustBarcodeField(string buffer, JustifySimpleType justify, int len, char character, DecimalSeparatorType separator, BarcodeType type)
        {
            if (isNumericBarcode(type)) separator = DecimalSeparatorType.Without;
            if (isUpperBarcode(type)) buffer = buffer.ToUpper();

            if (separator == DecimalSeparatorType.Without)
            {
                // In Without mode, the text first passes through MathStr.GetWeight. Then, if any
                // '.' is present, all points are removed; otherwise all commas are removed. Text
                // with both keeps its commas.
                buffer = MathStr.GetWeight(buffer);

                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", "");
                else if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", "");
                buffer.Insert(0, character.ToString());
            }
            else if (separator == DecimalSeparatorType.Point)
            {
                if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", ".");
            }
            else if (separator == DecimalSeparatorType.Comma)
            {
                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", ",");
            }

            if (len != 0)
            {
                // Unlike adjustField, Right keeps the last len characters. For example, "123456"
                // with len 4 gives "3456" for Right and "1234" otherwise.
                if (len < buffer.Length)
                {
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.Remove(0, buffer.Length - len);
                    else
                        buffer = buffer.Remove(len, buffer.Length - len);
                }
                else
                {
                    if (character.ToString() != null)
                    {
                        // A '\0' pad character means pad with spaces; Right pads on the left.
                        if (character == char.MinValue) character = ' ';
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
        /// Same resolution as textLoad, but fitted with the barcode rules for the given type.
        /// </summary>
        private string textLoadBarcode(AField txt, DataRow row, BarcodeType type)
        {
            string buffer = string.Empty;
            var text = (TextBarcode)txt;
            if (text.Name != null)
            {
                buffer = RetrieveResource.Instance.ValidRetrievePublicObject(text.Name).ToString();
                if (buffer == null) buffer = text.Name;
                buffer = AdjustBarcodeField(buffer, text.Justify, text.Len, text.Character, text.DecimalSeparator, type);
                buffer = appendLoad(txt, row, buffer);
            }
            return buffer;
        }
        /// <summary>
        /// Same as valueLoad with the barcode fitting; a missing column gives an empty piece.
        /// </summary>
        private string valueLoadBarcode(AField val, DataRow row, BarcodeType type)
        {
            var value = (ValueBarcode)val;
            if (value.Name != null && row.Table.Columns.Contains(value.Name))
            {
                string buffer = AdjustBarcodeField(row[value.Name].ToString(), value.Justify, value.Len, value.Character, value.DecimalSeparator, type);
                buffer = appendLoad(val, row, buffer);
                return buffer;
            }
            return string.Empty;
        }
        /// <summary>
        /// Resource-based barcode piece; a null Value gives an empty piece.
        /// </summary>
        private string valueLoadBarcodeDirect(AField val, DataRow row, BarcodeType type)
        {
            var value = (DirectValueBarcode)val;
            if (value.Value != null)
            {
                string buffer = RetrieveResource.Instance.ValidRetrieveObject(value.Value).ToString();
                buffer = AdjustBarcodeField(buffer, value.Justify, value.Len, value.Character, value.DecimalSeparator, type);
                buffer = appendLoad(val, row, buffer);
                return buffer;
            }
            return string.Empty;
        }
        /// <summary>
        /// Dispatches on the exact runtime type, since Equals does not match subclasses. Any other
        /// type gives an empty string, which the print builders treat as no data.
        /// </summary>
        private string getField(Type type, AField field, DataRow row)
        {
            if (type.Equals(typeof(Text)))
            {
                return textLoad(field, row);
            }
            else if (type.Equals(typeof(Value)))
            {
                return valueLoad(field, row);
            }
            else if (type.Equals(typeof(DirectValue)))
            {
                return valueLoadDirect(field, row);
            }
            return string.Empty;
        }
        /// <summary>
        /// Concatenates the pieces in list order, each with its own appends, and skips items of
        /// unrecognised types. The joined text then goes through the type-specific final step.
        /// </summary>
        private string getBarcode(List<AField> listField, DataRow row, BarcodeType type)
        {
            string barcode = string.Empty;
            for (int i = 0; i <= listField.Count - 1; i++)
            {
                if (listField[i].GetType().Equals(typeof(TextBarcode)))
                {
                    barcode += textLoadBarcode(listField[i], row, type);
                }
                else if (listField[i].GetType().Equals(typeof(ValueBarcode)))
                {
                    barcode += valueLoadBarcode(listField[i], row, type);
                }
                else if (listField[i].GetType().Equals(typeof(DirectValueBarcode)))
                {
                    barcode += valueLoadBarcodeDirect(listField[i], row, type);
                }
            }
            return getBarcode(type, barcode);
        }
        /// <summary>
        /// Only Indicod text is passed to the native checksum routine; for every other type the
        /// text is returned unchanged.
        /// </summary>
        private static string getBarcode(BarcodeType type, string buffer)
        {
            if (type == BarcodeType.Indicod)
            {
                StringBuilder t = new StringBuilder(buffer);
                CB_ChecksumIndicod(t);
                buffer = t.ToString();
            }
            return buffer;
        }
        /// <summary>
        /// Metodo di formattazione del comando di stampa di un doppio campo. 
        /// </summary>
        /// <param name="field">Campo.
        /// </param>
        /// <param name="leftField">Rappresenta il valore che è contenuto sulla colonna sinistra.
        /// </param>
        /// <param name="rightField">Rappresenta il valore che è contenuto sulla colonna destra.
        /// </param>
        private string _PrintDoubleField(DoubleField field, string leftField, string rightField)
        {
            // Emitted when the field is flagged Empty, or when both sides have text. Otherwise an
            // empty string is returned and the line prints nothing.
            string command = string.Empty;
            if (field.Empty || ((!string.IsNullOrEmpty(leftField) && !string.IsNullOrEmpty(rightField))))
                command = command + "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><DoubleField Font=\"" + getFont(field.Font) + "\" TypeFont=\"" + getTypeFont(field.TypeFont) + "\" Height=\"" + field.ExpY + "\" Width=\"" + field.ExpX + "\" Rotation=\"" + getRotation(field.Rotaz) + "\" Margin=\"" + field.Margin + "\" MarginSx=\"" + field.MarginSx + "\" MarginDx=\"" + field.MarginDx + "\" Char=\"" + field.Separator + "\"><LeftField>" + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(leftField) + "</LeftField><RightField>" + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(rightField) + "</RightField></DoubleField></Item>";
            return command;
        }
        private string _PrintSingleField(SingleField field, string buffer)
        {
            // Same gate as the double field. xml:space="preserve" keeps the padding spaces
            // produced by fitting.
            string command = string.Empty;
            if (field.Empty || (!string.IsNullOrEmpty(buffer)))
                command = "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><SingleField xml:space=\"preserve\" Font=\"" + getFont(field.Font) + "\" TypeFont=\"" + getTypeFont(field.TypeFont) + "\" Height=\"" + field.ExpY + "\" Width=\"" + field.ExpX + "\" Rotation=\"" + getRotation(field.Rotaz) + "\" Margin=\"" + field.Margin + "\" Justify=\"" + getJustifySingleField(field.Justify) + "\"><Field>"
                    + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(buffer) + "</Field></SingleField></Item>";
            return command;
        }
        /// <summary>
        /// Text shorter than Len is padded with spaces according to Justify, and is placed at
        /// PositionX/PositionY. The text is XML-escaped.
        /// </summary>
        private string _PrintMobileField(Mobile field, string buffer)
        {
            string command = string.Empty;
            if (field.Empty || (!string.IsNullOrEmpty(buffer)))
            {
                // Centering splits the gap with the smaller half on the left. For example, Len 9
                // and "abcd" give 2 leading and 3 trailing spaces; Len 10 gives 3 and 3. The
                // second loop recomputes the gap from the new length to fill the rest.
                int i = 0;

                if (buffer.Length < field.Len)
                {
                    if (field.Justify == JustifyType.Center)
                    {
                        i = (field.Len - buffer.Length) / 2;
                        for (int index = 0; index <= i - 1; index++)
                        {
                            buffer = buffer.Insert(0, " ");
                        }
                        i = field.Len - buffer.Length;
                        for (int index = 0; index <= i - 1; index++)
                        {
                            buffer = buffer + " ";
                        }
                    }
                    else
                    {
                        for (int index = 0; index <= field.Len - 1; index++)
                        {
                            if (field.Justify == JustifyType.Left)
                            {
                                buffer = buffer + " ";
                            }
                            else if (field.Justify == JustifyType.Right)
                            {
                                buffer = buffer.PadLeft(field.Len);
                            }
                        }
                    }
                }
                command = "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><MobileField Font=\"" + getFont(field.Font) + "\" TypeFont=\"" + getTypeFont(field.TypeFont) + "\" Height=\"" + field.ExpY + "\" Width=\"" + field.ExpX +
                        "\" Rotation=\"" + getRotation(field.Rotaz) + "\" Margin=\"" + field.Margin + "\" OffsetX=\"" + field.PositionX.ToString() + "\" OffsetY=\"" + field.PositionY.ToString() + "\"><Field>" + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(buffer) + "</Field></MobileField></Item>";
            }

            return command;
        }

        /// <summary>
        /// The barcode data goes into the markup XML-escaped, and it is emitted even when the data
        /// is empty.
        /// </summary>
        private string _PrintBarcode(Barcode field, string buffer)
        {
            return "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><Barcode xml:space=\"preserve\" Type=\"" + getBarcodeType(field.Type) + "\" HRI=\"" + getBarcodeHRI(field.HRI) + "\" Height=\"" + field.Height + "\" ModuleWidth=\"" + field.ModuleWidth + "\" BarRatio=\"" + field.BarRatio + "\">" + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(buffer) + "</Barcode></Item>";
        }

        /// <summary>
        /// Only a vertical offset is emitted; Justify is the only horizontal attribute in this
        /// element.
        /// </summary>
        private string _PrintMobileBarcode(MobileBarcode field, string buffer)
        {
            return "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><MobileBarcode xml:space=\"preserve\" Type=\"" + getBarcodeType(field.Type) + "\" HRI=\"" + getBarcodeHRI(field.HRI) + "\" Height=\"" + field.Height.ToString() + "\" Width=\"" + field.Width.ToString() + "\" Rotation=\"" + getRotation(field.Rotaz) + "\" Justify=\"" + getJustify(field.Justify) + "\" OffsetY=\"" + field.PositionY.ToString() + "\">" + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(buffer) + "</MobileBarcode></Item>";
        }
        #endregion

        #region external API

        /// <summary>Metodo di conversione di un campo singolo.</summary>
        public string printSingleField(ICommand item, DataRow row)
        {
            // A command whose runtime type is not SingleField throws InvalidCastException here.
            // The same holds for the casts in the other public methods.
            var field = (SingleField)item;
            return _PrintSingleField(field, getField(field.Field.GetType(), field.Field, row));
        }
        public string printLine(ICommand item)
        {
            var field = (Line)item;
            string buffer = string.Empty;
            string retValue = string.Empty;
            // When Character is shorter than Len, the whole Character string is repeated Len
            // times, so "-" with Len 5 gives "-----". Otherwise Character is used as is.
            if (field.Character.Length < field.Len)
            {
                for (int i = 0; i <= field.Len - 1; i++)
                {
                    buffer += field.Character;
                }
            }
            else { buffer = field.Character; }
            // The character goes into an attribute, so it is XML-escaped like field text.
            retValue = "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><Line Font=\"" + getFont(field.Font) + "\" TypeFont=\"" + getTypeFont(field.TypeFont) + "\" Height=\"" + field.ExpY + "\" Width=\"" + field.ExpX + "\" Margin=\"" + field.Margin + "\" Char=\""
                + ManagedFramework.Utility.Xml.ConvertSpecialXmlChar(buffer) + "\"></Line></Item>";
            return retValue;
        }
        /// <summary>Metodo di conversione di un campo nelle coordinate assolute.</summary>
        public string printMobileField(ICommand item, DataRow row)
        {
            var field = (Mobile)item;
            return _PrintMobileField(field, getField(field.Field.GetType(), field.Field, row));
        }

        /// <summary>Metodo di conversione di un doppio campo.</summary>
        public string printDoubleField(ICommand item, DataRow row)
        {
            var field = (DoubleField)item;
            return _PrintDoubleField(field, getField(field.Left.GetType(), field.Left, row), getField(field.Right.GetType(), field.Right, row));
        }
        public string printLogo(ICommand item)
        {
            var f = (Logo)item;
            return "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><Logo FileName=\"" + f.File + "\"></Logo></Item>";
        }
        public string printFeed(ICommand item)
        {
            Feed field = (Feed)item;
            // The count comes from resolving Value as a resource. An empty value or any conversion
            // failure gives 0.
            int count = getNumber(field.Value);
            return "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><Linefeed Value=\"" + count + "\"></Linefeed></Item>";
        }
        /// <summary>
        /// Resolves DataSource to a string dictionary. A missing source, one of another type, or a
        /// failed lookup (which is logged) gives an empty list.
        /// </summary>
        public IEnumerable<string> printListField(ICommand item, DataRow row)
        {
            var f = (ListField)item;
            var result = new List<string>();

            Dictionary<string, string> lst;
            try
            {
                lst = RetrieveResource.Instance.TryRetrieveObject(f.DataSource) as Dictionary<string, string>;
                if (lst == null)
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return result;
            }
            // Adds the Key and Value columns to the row's own table when absent, so the caller's
            // table is changed by rendering.
            if (!row.Table.Columns.Contains("Key"))
                row.Table.Columns.Add("Key");

            if (!row.Table.Columns.Contains("Value"))
                row.Table.Columns.Add("Value");

            // For each entry, the key and value are written into the row, and every nested command
            // is rendered against it. The output is grouped entry by entry in dictionary order.
            // The row indexer finds the columns by name without regard to case.
            foreach (string key in lst.Keys)
            {
                row["key"] = key;
                row["value"] = lst[key];

                foreach (var command in f.Commands)
                {
                    switch (command.Name)
                    {
                        case CommandName.DoubleField:
                            result.Add(printDoubleField(command, row));
                            break;
                        case CommandName.SingleField:
                            result.Add(printSingleField(command, row));
                            break;
                        case CommandName.MobileField:
                            result.Add(printMobileField(command, row));
                            break;
                        case CommandName.Barcode:
                            result.Add(printBarcode(command, row));
                            break;
                        case CommandName.MobileBarcode:
                            result.Add(printMobileBarcode(command, row));
                            break;
                        case CommandName.Line:
                            result.Add(printLine(command));
                            break;
                        case CommandName.Logo:
                            result.Add(printLogo(command));
                            break;
                        case CommandName.Cut:
                            result.Add(printCut(command));
                            break;
                        case CommandName.Feed:
                            result.Add(printFeed(command));
                            break;
                        case CommandName.ListField:
                            // A nested list reuses the same row and overwrites its key and value
                            // columns.
                            result.AddRange(printListField(command, row));
                            break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// An empty string returns 0 without a lookup; any failure in the lookup or conversion also
        /// gives 0.
        /// </summary>
        private int getNumber(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return 0;
            }
            try
            {
                return Convert.ToInt32(ManagedFramework.Utility.RetrieveResource.Instance.ValidRetrieveObject(number));
            }
            catch
            {
                return 0;
            }
        }
        public string printCut(ICommand item)
        {
            Cut field = (Cut)item;
            string retValue;
            // Any cut type other than Full is emitted as a partial cut.
            string type = (field.Type == CutType.Full) ? "CUT_FULL" : "CUT_PARTIAL";
            retValue = "<Item CommandName=\"" + NativePrinterDriver.GetCommand(NativePrinterDriver.CommandType.NewPrint) + "\"><Cut Type=\"" + type + "\"></Cut></Item>";
            return retValue;
        }

        /// <summary>Metodo di conversione di un barcode nelle coordinate assolute.</summary>
        public string printMobileBarcode(ICommand item, DataRow row)
        {
            var field = (MobileBarcode)item;
            // The barcode text is built from FieldsList and, for the Indicod type, passed through
            // the checksum routine before wrapping.
            return _PrintMobileBarcode(field, getBarcode(field.FieldsList, row, field.Type));
        }

        /// <summary>Metodo di conversione di un barcode in generico.</summary>
        public string printBarcode(ICommand item, DataRow row)
        {
            var field = (Barcode)item;
            return _PrintBarcode(field, getBarcode(field.FieldsList, row, field.Type));
        }
        #endregion
    }
}
