/*
 * Turns printer layout commands into XML `Item` strings, filling their text from a `DataRow` and
 * from values looked up through `RetrieveResource`. Each public `print*` method casts a command to
 * its concrete type and resolves the field text. Field text passes through `getField` and the load
 * methods, then `adjustField` or `AdjustBarcodeField`, then `appendLoad`. A private `Print*`
 * formatter then maps enum settings to attribute strings with the `get*` helpers and wraps
 * everything in an `Item` whose `CommandName` is the `NEWPRINT` entry. `printListField` drives the
 * other print methods once per entry of a looked-up dictionary, writing each key and value into
 * the shared row first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using Log;
using ManagedFramework.Device.Printer;
using ManagedFramework.Device.Printer.Command;
using ManagedFramework.Device.Printer.Field;
using ManagedFramework.Utility;
using System.Text;

namespace SyneRia.PdfPrinter
{
    /// <summary>
    /// Holds no instance state, so one parser can format any number of commands; the only shared
    /// data are the static command table and the native checksum entry point.
    /// </summary>
    sealed class PdfPrinterParser
    {
        /// <summary>
        /// Native routine used only for Indicod barcodes; it receives the barcode text in a
        /// `StringBuilder` and whatever text it leaves there replaces the input, while the int it
        /// returns is not read here.
        /// </summary>
        [DllImport("NativeCore.dll", CharSet = CharSet.Ansi, EntryPoint = "CB_ChecksumIndicod")]
        public static extern int CB_ChecksumIndicod(StringBuilder buffer);

        /// <summary>
        /// Indexed directly by the numeric value of `CommandType`, so entry order must stay in step
        /// with the enum values 0 to 5.
        /// </summary>
        private static string[] commandList = new string[]
        { 
            "INIT_PRINTER",
            "STOP_PRINTER",
            "CHECK",
            "START_PRINT",
            "STOP_PRINT",
            "NEWPRINT",
        };

        /// <summary>
        /// Values double as indexes into `commandList`; adding or reordering members without
        /// changing the array shifts every command name.
        /// </summary>
        public enum CommandType
        {
            InitPrinter = 0,
            StopPrinter = 1,
            Check = 2,
            StartPrint = 3,
            StopPrint = 4,
            NewPrint = 5
        };

        public enum BarcodeModel
        {   
            CODE128 = 0,
            INDICOD_EAN13 = 1,
            EAN13 = 2,
            EAN8 = 3,
            CODE39 = 4,
            ITF2of5 = 5
        };

        /// <summary>
        /// Help function of return requested command
        /// </summary>
        /// <param name="type">Type of command requested</param>
        /// <returns>Command associated with requested command type</returns>
        public static string GetCommand(CommandType type)
        {
            // Casts the enum to its int and indexes the array, so `NewPrint` (5) yields
            // "NEWPRINT"; a value outside 0..5 throws `IndexOutOfRangeException`.
            return commandList[(int)type];
        }

        /// <summary>
        /// Return the string’s good color command of printer associated with code fontColor
        /// </summary>
        /// <returns>String’s color of printer</returns>
        private string getFontColor(FontColor fontColor)
        {
            // Uses the enum member name itself as the attribute text, so renaming a `FontColor`
            // member changes the emitted XML.
            return fontColor.ToString();
        }

        /// <summary>
        /// Return the string's print format
        /// </summary>
        /// <returns>String's format of printer</returns>
        private string getFontFormat(FontFormat fontFormat)
        {
            // Unlisted values fall back to "Normal", the same text as the `Normal` case.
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
            }
            return "Normal";
        }

        /// <summary>
        /// Return the string’s good name command of printer associated with code fontName
        /// </summary>
        /// <returns>String’s name of printer</returns>
        private string getFontName(FontName fontName)
        {
            // `TimesNewRoman` is the only name whose output differs from the member name, gaining
            // spaces; unlisted values fall back to "Arial".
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
            }
            return "Arial";
        }

        /// <summary>
        /// Return the string’s good Orientation command of printer associated with code orientation 
        /// </summary>
        /// <returns>String’s Orientation of printer</returns>
        private string getOrientation(Orientation orientation)
        {
            // Unlisted orientations fall back to "Portrait".
            switch (orientation)
            {
                case Orientation.Landscape:
                    return "Landscape";
                case Orientation.Portrait:
                    return "Portrait";
            }
            return "Portrait";
        }
        
        /// <summary>
        /// Return the string’s good colorType command of printer associated with code colorType 
        /// </summary>
        /// <returns>String’s colorType of printer</returns>
        private string getColorType(ColorType colorType) 
        {
            switch (colorType)
            {
                case ColorType.Cmy:
                    return "Cmy";
                case ColorType.Cmyk:
                    return "Cmyk";
                case ColorType.Mono:
                    return "Mono";
                // `None` and any unlisted value both produce an empty string rather than a named
                // color type.
                case ColorType.None:
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Return the string’s good font command of printer associated with code font
        /// </summary>
        /// <returns>String’s font of printer</returns>
        private string getFont(Font font)
        {
            // Maps size names to printer font letters: Normal becomes `FontA`, Small `FontB`, and
            // Large `FontC`; anything else also becomes `FontA`.
            switch (font)
            {
                case Font.Normal:
                    return "FontA";
                case Font.Small:
                    return "FontB";
                case Font.Large:
                    return "FontC";
            }
            return "FontA";
        }

        /// <summary>
        /// Return the string’s good typeFont command of printer associated with code typeFont
        /// </summary>
        /// <returns>String’s typeFont of printer</returns>
        private string getTypeFont(TypeFont typeFont)
        {
            // Output text equals the member name for every listed case; unlisted values fall back
            // to "Normal".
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
            }
            return "Normal";
        }

        /// <summary>
        /// Return the string’s good Rotatione command of printer associated with code rotation
        /// </summary>
        /// <returns>String’s rotation of printer</returns>
        private string getRotation(Rotation rotation)
        {
            // Produces degrees as text, such as `Ninety` becoming "90"; unlisted rotations become
            // "0".
            switch (rotation)
            {
                case Rotation.Zero:
                    return "0";
                case Rotation.Ninety:
                    return "90";
                case Rotation.OneHundred80:
                    return "180";
            }
            return "0";
        }

        /// <summary>
        /// Return the string’s good Justify command of printer associated with code justify
        /// </summary>
        /// <returns>String’s justify of printer</returns>
        private string getJustify(JustifyType justify)
        {
            // Unlisted justifications fall back to "Left".
            switch (justify)
            {
                case JustifyType.Left:
                    return "Left";
                case JustifyType.Right:
                    return "Right";
                case JustifyType.Center:
                    return "Center";
            }
            return "Left";
        }

        /// <summary>
        /// Return the string’s good Justify command of printer associated with code justify
        /// </summary>
        /// <returns>String’s justify of printer</returns>
        private string getJustifySingleField(JustifySingleFieldType justify)
        {
            // Keeps the `_Printer` variants separate from the plain ones in the output text;
            // unlisted values become "Left".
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
            }
            return "Left";
        }
      
        /// <summary>
        /// Return the string’s good barcode command of printer associated with code type
        /// </summary>
        /// <returns>String’s type barcode of printer</returns>
        private string getBarcodeType(BarcodeType type)
        {
            // Lowercase identifiers are what `Barcode` and `MobileBarcode` elements carry in
            // `Type`; `Indicod` maps to "indicod_ean13" and unlisted types fall back to "ean13".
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
            }
            return "ean13";
        }
      
        /// <summary>
        /// Return the string’s good barcode HRI command of printer associated with code type
        /// </summary>
        /// <returns>String’s HRI position of barcode</returns>
        private string getBarcodeHRI(HRIType type)
        {
            // `down` yields "sotto", `up` yields "sopra", and `both` yields "sotto_sopra";
            // unlisted values also yield "sotto".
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
            }
            return "sotto";
        }

        /// <summary>
        /// Wraps the already adjusted main text with each entry of `value.Append` in list order.
        /// Row-backed entries read a column, while all others go through the overload below.
        /// </summary>
        private string appendLoad(AField value, DataRow row, string bufferMain)
        {
            // `tm` accumulates the result; `bufferMain` stays untouched so it can be returned when
            // nothing is appended.
            string tm = bufferMain;
            string buffer = string.Empty;
            PositionType position;
            bool isAdded = false;

            // Entries are processed in order, so with main "10", a Right entry with separator "-"
            // and text "kg" gives "10-kg", and a following Left entry with "/" and "N" gives
            // "N/10-kg". Later Left entries therefore end up further to the left.
            for (int index = 0; index <= value.Append.Count - 1; index++)
            {
                // Null slots are skipped and do not count as an append.
                if (value.Append[index] != null)
                {
                    isAdded = true;
                    string sep = value.Append[index].Separator;
                    // Exact type match, so a subclass of `AppendResource` is not treated as one
                    // and falls to the `AppendString` cast in the overload.
                    if (value.Append[index].GetType() == typeof(AppendResource))
                    {
                        AppendResource tmCheck = (AppendResource)value.Append[index];
                        // `tmCheck.Value` is used as a column name of the row; a missing column
                        // throws, which `valueLoad` and `valueLoadDirect` catch but `textLoad`
                        // does not.
                        buffer = Convert.ToString(row[tmCheck.Value]);
                        // Each appended piece is trimmed or padded on its own before joining,
                        // using the entry's own justify, length and fill character.
                        buffer = adjustField(buffer, tmCheck.Justify, tmCheck.Len, tmCheck.Character);
                        position = tmCheck.Position;
                    }
                    else
                        position = appendLoad(value, out buffer, index);

                    // Any position other than `Right` prepends, with the separator placed between
                    // the piece and the existing text.
                    if (position == PositionType.Right)                        
                        tm = tm + sep + buffer;
                    else
                        tm = tm.Insert(0, buffer + sep);
                }
            }

            // When every entry was null, or the list was empty, the original text is returned
            // unchanged.
            if (!isAdded)
                return bufferMain;
            else
                return tm;
        }
       
        /// <summary>
        /// Resolves one non-row append entry by index, returning its text through `valueBuffer` and
        /// its placement as the return value.
        /// </summary>
        private PositionType appendLoad(AField value, out string valueBuffer, int index)
        {
            // Direct cast, so an entry of any type other than `AppendString` throws
            // `InvalidCastException` to the caller.
            var appendValue = (AppendString)value.Append[index];
            // Calls `ToString` on the lookup result, so a null result throws
            // `NullReferenceException` rather than producing an empty string.
            valueBuffer = RetrieveResource.Instance.ValidRetrieveObject(appendValue.Value).ToString();
            valueBuffer = adjustField(valueBuffer, appendValue.Justify, appendValue.Len, appendValue.Character);
            return appendValue.Position;
        }
    
        /// <summary>
        /// Forces `buffer` to exactly `len` characters; a `len` of 0 leaves the text as it is.
        /// </summary>
        private string adjustField(string buffer, JustifySimpleType justify, int len, char character)
        {
            if (len != 0)
            {
                // Trimming keeps the side named by `justify`. With "12345" and len 3, Right keeps
                // "345" by removing from the front, and any other justify keeps "123".
                if (len < buffer.Length)
                {
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.Remove(0, buffer.Length - len);
                    else
                        buffer = buffer.Remove(len, buffer.Length - len);
                }
                else
                {
                    // A `'\0'` fill character means no fill was configured, so space is used
                    // instead.
                    char characterSeed = ' ';
                    if (character != '\0')
                        characterSeed = character;

                    // Right justification pads on the left, so "7" with len 3 and fill '0' becomes
                    // "007"; otherwise it becomes "700".
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.PadLeft(len, characterSeed);
                    else
                        buffer = buffer.PadRight(len, characterSeed);
                }
            }

            return buffer;
        }
        
        /// <summary>
        /// Upload Text field if variable
        /// </summary>
        /// <param name="txt">text load field</param>
        /// <returns>Loaded field text, empty if not available</returns>
        private string textLoad(AField txt, DataRow row)
        {
            string buffer = string.Empty;
            Text textVariable = (Text)txt;

            // A null name means the field has no source, and the result is an empty string.
            if (textVariable.Name != null)
            {
                // `ToString` is called directly on the lookup result, so a null result throws
                // here.
                buffer = RetrieveResource.Instance.ValidRetrievePublicObject(textVariable.Name).ToString();
                buffer = adjustField(buffer, textVariable.Justify, textVariable.Len, textVariable.Character);
                // Appends are applied after sizing, so `Len` limits only the main value and
                // appended pieces can make the result longer than `Len`.
                buffer = appendLoad(txt, row, buffer);
            }

            return buffer;
        }
        
        /// <summary>
        /// Upload Value field if variable
        /// </summary>
        /// <param name="val">Value load field</param>
        /// <returns>Loaded field text, empty if not available</returns>
        private string valueLoad(AField val, DataRow row)
        {
            string buffer = string.Empty;
            Value valueVariable = (Value)val;
            if (valueVariable.Name != null)
            {
                try
                {
                    // `row[...]` throws for an unknown column name, and that exception is
                    // swallowed by the catch below.
                    buffer = adjustField(row[valueVariable.Name].ToString(), valueVariable.Justify, valueVariable.Len, valueVariable.Character);
                    buffer = appendLoad(val, row, buffer);
                }
                catch
                {
                    // An empty result makes `PrintSingleField`, `PrintDoubleField` and
                    // `PrintMobileField` skip the item unless the command's `Empty` flag is set.
                    buffer = string.Empty;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Upload Normal field if variable
        /// </summary>
        /// <param name="val">Direct DValue load field</param>
        /// <returns>Loaded field text, empty if not available</returns>
        private string valueLoadDirect(AField val, DataRow row)
        {
            string buffer = string.Empty;
            DirectValue valueVariable = (DirectValue)val;
            if (valueVariable.Value != null)
            {
                try
                {
                    // Any lookup failure, including a null result reaching `ToString`, lands in
                    // the catch and produces an empty string.
                    buffer = RetrieveResource.Instance.ValidRetrieveObject(valueVariable.Value).ToString();
                    buffer = adjustField(buffer, valueVariable.Justify, valueVariable.Len, valueVariable.Character);
                    buffer = appendLoad(val, row, buffer);
                }
                catch
                {
                    buffer = string.Empty;
                }
            }
            return buffer;
        }

        /// <summary>
        /// These four types get their decimal separators stripped by `AdjustBarcodeField` whatever
        /// separator the field requests.
        /// </summary>
        private bool isNumericBarcode(BarcodeType type)
        {
            return (type == BarcodeType.Itf2of5 ||
                    type == BarcodeType.Indicod ||
                    type == BarcodeType.Ean13 ||
                    type == BarcodeType.Ean8);            
        }

        /// <summary>
        /// Applies the separator rule, then trims or pads to len the same way adjustField does.
        /// Here padding only happens when the fill character is set, with no space default.
        /// </summary>
        private string AdjustBarcodeField(string buffer, JustifySimpleType justify, int len, char character, DecimalSeparatorType separator, BarcodeType type)
        {
            // Overrides the requested separator for numeric barcode types, so an EAN13 field set
            // to `Comma` is still treated as `Without`.
            if (isNumericBarcode(type))
                separator = DecimalSeparatorType.Without;

            if (separator == DecimalSeparatorType.Without)
            {
                // Text is first passed through `MathStr.GetWeight`, and separator stripping works
                // on what that call returns.
                buffer = MathStr.GetWeight(buffer);
                // Only one separator kind is removed: dots if any dot is present, otherwise
                // commas. A text of "12.50" becomes "1250", while "1.234,5" loses its dot but
                // keeps its comma.
                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", "");
                else if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", "");
                buffer.Insert(0, character.ToString());
            }
            else if (separator == DecimalSeparatorType.Point)
            {
                // `Point` turns every comma into a dot, so "3,75" becomes "3.75"; `Comma` does the
                // reverse.
                if (buffer.IndexOf(',') != -1)
                    buffer = buffer.Replace(",", ".");
            }
            else if (separator == DecimalSeparatorType.Comma)
            {
                if (buffer.IndexOf('.') != -1)
                    buffer = buffer.Replace(".", ",");
            }

            // Trims the same way as `adjustField`, keeping the rightmost `len` characters for
            // Right and the leftmost otherwise. Padding only happens when a fill character is
            // configured, so short text stays short when `character` is `'\0'`.
            if (len != 0)
            {
                if (len < buffer.Length)
                {
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.Remove(0, buffer.Length - len);
                    else
                        buffer = buffer.Remove(len, buffer.Length - len);
                }
                else if (character != '\0')
                {                   
                    if (justify == JustifySimpleType.Right)
                        buffer = buffer.PadLeft(len, character);
                    else
                        buffer = buffer.PadRight(len, character);
                }
            }

            return buffer;
        }

        /// <summary>
        /// Upload Barcode Text field if variable
        /// </summary>
        /// <param name="txt">Barcode text load field</param>
        /// <returns>Loaded barcode text, empty if not available</returns>
        private string textLoadBarcode(AField txt, DataRow row, BarcodeType type)
        {
            string buffer = string.Empty;
            TextBarcode barcodeVariable = (TextBarcode)txt;

            // A null name skips the field, so it contributes nothing to the concatenated barcode
            // data.
            if (barcodeVariable.Name != null)
            {
                buffer = RetrieveResource.Instance.ValidRetrievePublicObject(barcodeVariable.Name).ToString();
                if (buffer == null) buffer = barcodeVariable.Name;
                // The barcode type is passed through so numeric types force separator removal on
                // this piece.
                buffer = AdjustBarcodeField(buffer, barcodeVariable.Justify, barcodeVariable.Len, barcodeVariable.Character, barcodeVariable.DecimalSeparator, type);
                buffer = appendLoad(txt, row, buffer);
            }

            return buffer;
        }

        /// <summary>
        /// Upload Barcode Value field if variable
        /// </summary>
        /// <param name="val">value load Barcode field</param>
        /// <returns>Loaded barcode text, empty if not available</returns>
        private string valueLoadBarcode(AField val, DataRow row, BarcodeType type)
        {
            string buffer = string.Empty;
            ValueBarcode valueVariable = (ValueBarcode)val;
            if (valueVariable.Name != null)
            {
                try
                {
                    // The column value's `ToString` text is what gets separator handling, so the
                    // row's numeric formatting decides which separator appears.
                    buffer = AdjustBarcodeField(row[valueVariable.Name].ToString(), valueVariable.Justify, valueVariable.Len, valueVariable.Character, valueVariable.DecimalSeparator, type);
                    buffer = appendLoad(val, row, buffer);
                }
                catch
                {
                    buffer = string.Empty;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Upload Barcode Direct Value field if variable
        /// </summary>
        /// <param name="val">value load Barcode Direct field</param>
        /// <returns>Loaded barcode text, empty if not available</returns>
        private string valueLoadBarcodeDirect(AField val, DataRow row, BarcodeType type)
        {
            string buffer = string.Empty;
            DirectValueBarcode valueVariable = (DirectValueBarcode)val;
            if (valueVariable.Value != null)
            {
                try
                {
                    buffer = RetrieveResource.Instance.ValidRetrieveObject(valueVariable.Value).ToString();
                    buffer = AdjustBarcodeField(buffer, valueVariable.Justify, valueVariable.Len, valueVariable.Character, valueVariable.DecimalSeparator, type);
                    buffer = appendLoad(val, row, buffer);
                }
                catch
                {
                    buffer = string.Empty;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Chooses the loader by exact runtime type; any other field type, subclasses included,
        /// yields an empty string.
        /// </summary>
        private string getField(Type type, AField field, DataRow row)
        {
            if (type == typeof(Text))
                return textLoad(field, row);
            else if (type == typeof(Value))
                return valueLoad(field, row);
            else if (type == typeof(DirectValue))
                return valueLoadDirect(field, row);
            else 
                return string.Empty;
        }

        /// <summary>
        /// Concatenates the pieces of every barcode field in list order with no separator, then
        /// applies the type-level post-processing. For example, a `TextBarcode` giving "800"
        /// followed by a `ValueBarcode` giving "1234" produces "8001234".
        /// </summary>
        private string getBarcode(List<AField> listField, DataRow row, BarcodeType type)
        {
            string dataBarcode = string.Empty;
            for (int index = 0; index <= listField.Count - 1; index++)
            {
                // Entries of any other type are ignored and add nothing to the barcode data.
                if (listField[index].GetType() == typeof(TextBarcode))
                    dataBarcode += textLoadBarcode(listField[index], row, type);
                else if (listField[index].GetType() == typeof(ValueBarcode))
                    dataBarcode += valueLoadBarcode(listField[index], row, type);
                else if (listField[index].GetType() == typeof(DirectValueBarcode))
                    dataBarcode += valueLoadBarcodeDirect(listField[index], row, type);
            }

            // Post-processing runs once on the whole concatenated text, not on each piece.
            return getBarcode(type, dataBarcode);
        }

        /// <summary>
        /// Only `Indicod` text is changed here; every other type is returned as given.
        /// </summary>
        private static string getBarcode(BarcodeType type, string buffer)
        {
            if (type == BarcodeType.Indicod)
            {
                // The native call needs a mutable buffer, so the text is copied into a
                // `StringBuilder` and read back afterwards.
                StringBuilder bufferInd = new StringBuilder(buffer);
                CB_ChecksumIndicod(bufferInd);
                buffer = bufferInd.ToString();
            }
            return buffer;
        }

        /// <summary>
        /// Print command in double field irder
        /// </summary>
        /// <param name="field">double field are in this field</param>
        /// <param name="leftField">left label</param>
        /// <param name="rightField">right label</param>
        /// <returns>Print item text, empty if nothing to print</returns>
        private string PrintDoubleField(DoubleField field, string leftField, string rightField)
        {
            string buffer = string.Empty;
            // Emitted when `Empty` is set or both sides have text; if either side is empty and
            // `Empty` is false, nothing is printed for this command.
            if ((field.Empty == true) || (!string.IsNullOrEmpty(leftField) && !string.IsNullOrEmpty(rightField)))
                buffer = string.Format("<Item CommandName=\"{0}\"><DoubleField FontName=\"{1}\" FontColor=\"{2}\" FontSize=\"{3}\" FontFormat=\"{4}\" PositionXLeft=\"{5}\" PositionXRight=\"{6}\" PositionY=\"{7}\" Rotation=\"{8}\" Margin=\"{9}\" Font=\"{10}\" TypeFont=\"{11}\" Char=\"{12}\" MarginSx=\"{15}\" MarginDx=\"{16}\"><LeftField>{13}</LeftField><RightField>{14}</RightField></DoubleField></Item>",
                                       GetCommand(CommandType.NewPrint),
                                       this.getFontName(field.FontName),
                                       this.getFontColor(field.FontColor),
                                       field.FontSize,
                                       this.getFontFormat(field.FontFormat),
                                       field.PositionXLeft,
                                       field.PositionXRight,
                                       field.PositionY,
                                       this.getRotation(field.Rotaz),
                                       field.Margin,
                                       this.getFont(field.Font),
                                       this.getTypeFont(field.TypeFont),
                                       field.Separator,
                                       Xml.ConvertSpecialXmlChar(leftField),
                                       Xml.ConvertSpecialXmlChar(rightField),
                                       field.MarginSx,
                                       field.MarginDx);
            return buffer;
        }

        /// <summary>
        /// Print command in single field irder
        /// </summary>
        /// <param name="field">single field are in this field</param>
        /// <param name="buffer">string with buffer for print</param>
        /// <returns>Print item text, empty if nothing to print</returns>
        private string PrintSingleField(SingleField field, string buffer)
        {
            string bufferPrint = string.Empty;
            // With `Empty` false, an empty field value drops the whole item and the method returns
            // an empty string.
            if ((field.Empty == true) || !string.IsNullOrEmpty(buffer))
                bufferPrint =
                string.Format(
                    "<Item CommandName=\"{0}\"><SingleField FontName=\"{1}\" FontColor=\"{2}\" FontSize=\"{3}\" FontFormat=\"{4}\" PositionX=\"{5}\" PositionY=\"{6}\" Justify=\"{7}\" Font=\"{8}\" TypeFont=\"{9}\" Margin=\"{10}\" Rotation=\"{11}\"><Field>{12}</Field></SingleField></Item>",
                    GetCommand(CommandType.NewPrint),
                    this.getFontName(field.FontName),
                    this.getFontColor(field.FontColor),
                    field.FontSize,
                    this.getFontFormat(field.FontFormat),
                    field.PositionX,
                    field.PositionY,
                    this.getJustifySingleField(field.Justify),
                    this.getFont(field.Font),
                    this.getTypeFont(field.TypeFont),
                    field.Margin,
                    this.getRotation(field.Rotaz),
                    Xml.ConvertSpecialXmlChar(buffer));
            return bufferPrint;
        }

        /// <summary>
        /// Print command mobile field irder
        /// </summary>
        /// <param name="field">mobile field are in this field</param>
        /// <param name="buffer">string with buffer for print</param>
        /// <returns>Print item text, empty if nothing to print</returns>
        private string PrintMobileField(Mobile field, string buffer)
        {
            string bufferPrint = string.Empty;
            if ((field.Empty == true) || !string.IsNullOrEmpty(buffer))
            {
                int spec = 0;
                // Text already at or over `Len` is left as it is, with no trimming.
                if (buffer.Length < field.Len)
                {
                    if (field.Justify == JustifyType.Center)
                    {
                        // Centering puts half the gap in front, rounded down, and the rest behind.
                        // With Len 9 and "abcd", 2 spaces go in front and 3 behind, giving "  abcd
                        // ".
                        spec = (field.Len - buffer.Length) / 2;
                        for (int i = 0; i <= spec - 1; i++)
                            buffer = buffer.Insert(0, " ");
                        spec = field.Len - buffer.Length;
                        for (int i = 0; i <= spec - 1; i++)
                            buffer += " ";
                    }
                    else
                    {
                        for (int i = 0; i <= field.Len - 1; i++)
                        {
                            if (field.Justify == JustifyType.Left)
                                buffer += " ";
                            else if (field.Justify == JustifyType.Right)
                                buffer = buffer.PadLeft(field.Len, ' ');
                        }
                    }
                }

                // Formatting happens only inside this branch, so with `Empty` false and empty text
                // the result stays empty.
                bufferPrint =
                    string.Format(
                        "<Item CommandName=\"{0}\"><MobileField Font=\"{1}\" TypeFont=\"{2}\" Height=\"{3}\" Width=\"{4}\" Rotation=\"{5}\" Margin=\"{6}\" OffsetX=\"{7}\" OffsetY=\"{8}\"><Field>{9}</Field></MobileField></Item>",
                        GetCommand(CommandType.NewPrint),
                        this.getFont(field.Font),
                        this.getTypeFont(field.TypeFont),
                        field.ExpY, // expY 
                        field.ExpX, // epxX 
                        this.getRotation(field.Rotaz),
                        field.Margin,
                        field.PositionX,
                        field.PositionY,
                        Xml.ConvertSpecialXmlChar(buffer));
            }
            return bufferPrint;
        }

        /// <summary>
        /// Print command barcode irder
        /// </summary>
        /// <param name="field">barcode field are in this field</param>
        /// <param name="buffer">string with buffer for print</param>
        /// <returns>Print item text</returns>
        private string PrintBarcode(Barcode field, string buffer)
        {
            return string.Format(
                   "<Item CommandName=\"{0}\"><Barcode Type=\"{1}\" PositionX=\"{2}\" PositionY=\"{3}\" Rotation=\"{4}\">{5}</Barcode></Item>",
                   GetCommand(CommandType.NewPrint),
                   this.getBarcodeType(field.Type),
                   field.PositionX,
                   field.PositionY,
                   this.getRotation(field.Rotaz),
                   buffer);
        }

        /// <summary>
        /// Print command mobile barcode irder
        /// </summary>
        /// <param name="field">barcode field are in this field</param>
        /// <param name="buffer">string with buffer for print</param>
        /// <returns>Print item text</returns>
        private string PrintMobileBarcode(MobileBarcode field, string buffer)
        {
            return string.Format(
                   "<Item CommandName=\"{0}\"><MobileBarcode Type=\"{1}\" HRI=\"{2}\" Height=\"{3}\" Width=\"{4}\" Rotation=\"{5}\" Justify=\"{6}\" OffsetY=\"{7}\">{8}</MobileBarcode></Item>",
                   GetCommand(CommandType.NewPrint),
                   this.getBarcodeType(field.Type),
                   this.getBarcodeHRI(field.HRI),
                   field.Height,
                   field.Width,
                   this.getRotation(field.Rotaz),
                   this.getJustify(field.Justify),
                   field.PositionY,
                   buffer);
        }

        /// <summary>
        /// Casts to `SingleField` (a wrong command type throws) and resolves its inner field
        /// against the row before formatting.
        /// </summary>
        public string printSingleField(ICommand item, DataRow row)
        {
            return PrintSingleField((SingleField)item, this.getField(((SingleField)item).Field.GetType(), ((SingleField)item).Field, row));
        }

        public string printLine(ICommand item)
        {
            Line line = (Line)item;
            string buffer = string.Empty;

            // A short pattern is repeated `Len` times rather than trimmed, so `Character` "-" with
            // Len 5 gives "-----"; a pattern at least `Len` long is used as it is.
            if (line.Character.Length < line.Len)
            {
                for (int i = 0; i <= line.Len - 1; i++)
                    buffer += line.Character;
            }
            else
                buffer = line.Character;

            // The line text travels in the `Char` attribute, escaped with
            // `Xml.ConvertSpecialXmlChar`.
            return
                string.Format("<Item CommandName=\"{0}\"><Line FontColor=\"{1}\" FontSize=\"{2}\" FontFormat=\"{3}\" PositionX=\"{4}\" PositionY=\"{5}\" Font=\"{6}\" TypeFont=\"{7}\" Margin=\"{8}\" Char=\"{9}\" /></Item>",
                              GetCommand(CommandType.NewPrint),
                              this.getFontColor(line.FontColor),
                              line.FontSize,
                              this.getFontFormat(line.FontFormat),
                              line.PositionX,
                              line.PositionY,
                              this.getFont(line.Font),
                              this.getTypeFont(line.TypeFont),
                              line.Margin,
                              Xml.ConvertSpecialXmlChar(buffer));
        }

        public string printMobileField(ICommand item, DataRow row)
        {
            return PrintMobileField((Mobile)item, this.getField(((Mobile)item).Field.GetType(), ((Mobile)item).Field, row));
        }

        public string printDoubleField(ICommand item, DataRow row)
        {
            // Resolves the left field and then the right field against the same row; each can come
            // out empty on its own, which decides whether `PrintDoubleField` emits anything.
            return PrintDoubleField((DoubleField)item, this.getField(((DoubleField)item).Left.GetType(), ((DoubleField)item).Left, row), this.getField(((DoubleField)item).Right.GetType(), ((DoubleField)item).Right, row));
        }

        public string printLogo(ICommand item)
        {
            Logo logo = (Logo)item;
            // The file name and ratios are inserted without any checks or escaping.
            return string.Format("<Item CommandName=\"{0}\"><Logo FileName=\"{1}\" RatioX=\"{2}\" RatioY=\"{3}\" PositionX=\"{4}\" PositionY=\"{5}\" /></Item>",
                                  GetCommand(CommandType.NewPrint),
                                  logo.File,
                                  logo.RatioX,
                                  logo.RatioY,
                                  logo.PositionX,
                                  logo.PositionY);
        }

        /// <summary>
        /// Emits a `Linefeed` element whose value is the feed count formatted as text.
        /// </summary>
        public string printFeed(ICommand item)
        {
            Feed feed = (Feed)item;        
            return string.Format("<Item CommandName=\"{0}\"><Linefeed Value=\"{1}\" /></Item>", GetCommand(CommandType.NewPrint), feed.Value);
        }

        public string printCut(ICommand item)
        {
            Cut cut = (Cut)item;
            string type = string.Empty;
            
            // Any cut type other than `Full` is sent as a partial cut.
            if (cut.Type == CutType.Full)
                type = "CUT_FULL";
            else
                type = "CUT_PARTIAL";

            return string.Format("<Item CommandName=\"{0}\"><Cut Type=\"{1}\" /></Item>", GetCommand(CommandType.NewPrint), type);
        }

        public string printMobileBarcode(ICommand item, DataRow row)
        {
            // Builds the barcode data from the command's field list and barcode type, so Indicod
            // checksum handling applies here as well.
            return PrintMobileBarcode((MobileBarcode)item, this.getBarcode(((MobileBarcode)item).FieldsList, row, ((MobileBarcode)item).Type));
        }

        public string printBarcode(ICommand item, DataRow row)
        {
            return PrintBarcode((Barcode)item, this.getBarcode(((Barcode)item).FieldsList, row, ((Barcode)item).Type));
        }

        /// <summary>
        /// Repeats the nested commands once per entry of a dictionary found by `field.DataSource`,
        /// returning all generated items in order. Nothing is printed when the source is missing or
        /// not a `Dictionary&lt;string, string&gt;`.
        /// </summary>
        public IEnumerable<string> printListField(ICommand item, DataRow row)
        {
            ListField field = (ListField)item;
            List<string> stringList = new List<string>();
            Dictionary<string, string> dataSource;


            try
            {
                // The `as` cast turns a value of any other type into null, which is handled the
                // same as a missing source.
                dataSource = RetrieveResource.Instance.TryRetrieveObject(field.DataSource) as Dictionary<string, string>;
                if (dataSource == null)
                {
                    return stringList;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are logged and produce an empty list rather than stopping the
                // whole print.
                LogFile.StoreError(ex);
                return stringList;
            }

            // Adds the columns to the row's table itself, so the schema change stays on that table
            // for every row and for later calls.
            if (!row.Table.Columns.Contains("Key"))
                row.Table.Columns.Add("Key");
            if (!row.Table.Columns.Contains("Value"))
                row.Table.Columns.Add("Value");

            // Item order follows the dictionary's enumeration order of its keys.
            foreach (string key in dataSource.Keys)
            {
                // The same row is overwritten for each entry, so nested commands see only the
                // current key and value through these columns.
                row["key"] = key;
                row["value"] = dataSource[key];

                foreach (ICommand command in field.Commands)
                {
                    // Command names outside these cases are skipped without adding anything.
                    switch (command.Name)
                    {
                        case CommandName.DoubleField:
                            {
                                stringList.Add(printDoubleField(command, row));
                                break;
                            }
                        case CommandName.SingleField:
                            {
                                stringList.Add(printSingleField(command, row));
                                break;
                            }
                        case CommandName.MobileField:
                            {
                                stringList.Add(printMobileField(command, row));
                                break;
                            }
                        case CommandName.Barcode:
                            {
                                stringList.Add(printBarcode(command, row));
                                break;
                            }
                        case CommandName.MobileBarcode:
                            {
                                stringList.Add(printMobileBarcode(command, row));
                                break;
                            }
                        case CommandName.Line:
                            {
                                stringList.Add(printLine(command));
                                break;
                            }
                        case CommandName.Logo:
                            {
                                stringList.Add(printLogo(command));
                                break;
                            }
                        case CommandName.Cut:
                            {
                                stringList.Add(printCut(command));
                                break;
                            }
                        case CommandName.Feed:
                            {
                                stringList.Add(printFeed(command));
                                break;
                            }
                        case CommandName.ListField:
                            {
                                // The nested list call writes its own keys and values into the
                                // same row, so commands after it in this pass see the inner list's
                                // last entry instead of the outer one.
                                stringList.AddRange(printListField(command, row));
                                break;
                            }
                    }
                }
            }

            return stringList;
        }
    }
}
