// Stand-in for PrintCE.NET's printing class PrintCENET.PrintCE (a Windows CE printing library no registry
// serves), compiled into SyneRia.dll beside 039's PrintCENET enums and PrintInfo. Only the members SyneRia
// calls. A page is A4 (portrait or landscape, PrintInfo.portrait) less the margins, in the measure unit set.
// - Printer 9 (PDF, port 9): the pages are written to the file PDFFile with PDFsharp, as real PDF text.
// - Any other printer (a network printer, port 10): the text of each page, one line a text row in the order
//   of its position, pages ended by a form feed, is sent at EndDoc to the printer at the address PrintCE
//   keeps in HKCU\Software\IneSoft\PrintCE\NetPrinters, value SelPath ("ip:port"), over TCP.
// The Windows fonts asked for are drawn with this machine's DejaVu fonts (Courier: Sans Mono, Narrow:
// Sans Condensed, others: Sans). Barcodes are drawn as their digits in a frame of the code's width.
// The licence key given to Init is not checked (no key ships); the set-up dialog of a desktop-less device
// is not available: SetupDlg answers false.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace PrintCENET
{
    public class PrintCE
    {
        const string FontFolder = "/usr/share/fonts/truetype/dejavu/";
        static readonly XGraphics measure;
        PrintInfo info;
        PdfDocument document;
        XGraphics page;
        readonly List<SortedDictionary<double, string>> text = new List<SortedDictionary<double, string>>();

        public int Language { get; set; }
        public MeasureUnit MeasureUnit { get; set; }
        public string PDFFile { get; set; }
        public bool SilentMode { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }
        public string FontName { get; set; } = "Courier New";
        public int FontSize { get; set; } = 10;
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public int FontAngle { get; set; }
        public int BarcodeAngle { get; set; }
        public Color TextColor { get; set; } = Color.Black;

        static PrintCE()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFonts();
            measure = XGraphics.CreateMeasureContext(new XSize(595, 842), XGraphicsUnit.Point, XPageDirection.Downwards);
        }

        /// <summary>Points in one measure unit.</summary>
        double Unit
        {
            get
            {
                switch (MeasureUnit)
                {
                    case MeasureUnit.kInches: return 72;
                    case MeasureUnit.kMillimeters: return 72 / 25.4;
                    case MeasureUnit.kCentimeters: return 720 / 25.4;
                    default: return 1;
                }
            }
        }

        public double PageWidth { get { return (info.portrait ? 595.3 : 841.9) / Unit - LeftMargin - RightMargin; } }
        public double PageHeight { get { return (info.portrait ? 841.9 : 595.3) / Unit - TopMargin - BottomMargin; } }

        public void Init(string licenseKey)
        {
            info.portrait = true;
        }

        public void UnInit()
        {
        }

        public bool SetupDlg(IntPtr parent)
        {
            return false;
        }

        public bool SilentPrintSetup(IntPtr parent, PrintInfo printInfo)
        {
            info = printInfo;
            return info.printer == 9 ? !string.IsNullOrEmpty(PDFFile) : Registry.GetValue(@"HKEY_CURRENT_USER\Software\IneSoft\PrintCE\NetPrinters", "SelPath", null) != null;
        }

        public int StartDoc()
        {
            document = info.printer == 9 ? new PdfDocument() : null;
            if (document != null)
                document.Options.NoCompression = true;   // PDFsharp's zlib streams fail their checksum under Mono
            text.Clear();
            return 1;
        }

        public int StartPage()
        {
            if (page != null)
                page.Dispose();
            if (document != null)
            {
                PdfPage pdfPage = document.AddPage();
                pdfPage.Orientation = info.portrait ? PdfSharp.PageOrientation.Portrait : PdfSharp.PageOrientation.Landscape;
                page = XGraphics.FromPdfPage(pdfPage);
            }
            text.Add(new SortedDictionary<double, string>());
            return 1;
        }

        public void EndDoc()
        {
            if (page != null)
                page.Dispose();
            page = null;
            if (document != null && document.PageCount > 0)
                document.Save(PDFFile.Replace('\\', '/'));
            else if (document == null && text.Count > 0)
            {
                string[] address = ((string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\IneSoft\PrintCE\NetPrinters", "SelPath", "")).Split(':');
                using (var printer = new TcpClient(address[0], address.Length > 1 ? int.Parse(address[1]) : 9100))
                {
                    byte[] data = Encoding.UTF8.GetBytes(string.Join("\f", text.Select(p => string.Concat(p.Values.Select(l => l.TrimEnd() + "\r\n")))) + "\f");
                    printer.GetStream().Write(data, 0, data.Length);
                }
            }
            document = null;
        }

        XFont Font
        {
            get { return new XFont(FontName, FontSize, (FontBold ? XFontStyleEx.Bold : 0) | (FontItalic ? XFontStyleEx.Italic : 0) | (FontUnderline ? XFontStyleEx.Underline : 0)); }
        }

        public double GetTextWidth(string value)
        {
            return measure.MeasureString(value ?? "", Font).Width / Unit;
        }

        public double GetTextHeight(string value)
        {
            return Font.GetHeight() / Unit;
        }

        public void DrawText(string value, double x, double y)
        {
            Draw(value, x, y, XStringFormats.TopLeft, double.MaxValue);
        }

        public void DrawAlignedText(string value, double x, double y, TextHorAlign horAlign, TextVertAlign vertAlign)
        {
            double height = GetTextHeight(value);
            y -= vertAlign == TextVertAlign.vBottom ? height : vertAlign == TextVertAlign.vCenter ? height / 2 : 0;
            x -= horAlign == TextHorAlign.hRight ? GetTextWidth(value) : horAlign == TextHorAlign.hCenter ? GetTextWidth(value) / 2 : 0;
            Draw(value, x, y, XStringFormats.TopLeft, double.MaxValue);
        }

        /// <summary>The text cut to the width of the box.</summary>
        public void DrawTextFlow(string value, double x, double y, double width, double height)
        {
            Draw(value, x, y, XStringFormats.TopLeft, width);
        }

        void Draw(string value, double x, double y, XStringFormat format, double width)
        {
            value = (value ?? "").Replace("\r", "").Replace("\n", "");
            while (value.Length > 0 && GetTextWidth(value) > width)
                value = value.Substring(0, value.Length - 1);
            if (text.Count == 0)
                StartPage();
            // The page's text: one line for each text row, the parts of a row in the order of their x.
            SortedDictionary<double, string> lines = text[text.Count - 1];
            double row = Math.Round(y + TopMargin);
            string line;
            lines.TryGetValue(row, out line);
            int column = (int)Math.Round((x + LeftMargin) / Math.Max(GetTextWidth("0"), 0.1));
            lines[row] = (line ?? "").PadRight(column) + value;
            if (page == null || value.Length == 0)
                return;
            XPoint at = new XPoint((x + LeftMargin) * Unit, (y + TopMargin) * Unit);
            XGraphicsState state = page.Save();
            if (FontAngle != 0)
                page.RotateAtTransform(-FontAngle, at);
            page.DrawString(value, Font, new XSolidBrush(XColor.FromArgb(TextColor.ToArgb())), at, format);
            page.Restore(state);
        }

        public void GetPictureSize(string path, out double width, out double height)
        {
            width = height = 0;
            if (!File.Exists(path.Replace('\\', '/')))
                return;
            using (Image image = Image.FromFile(path.Replace('\\', '/')))
            {
                width = image.Width * 72 / image.HorizontalResolution / Unit;
                height = image.Height * 72 / image.VerticalResolution / Unit;
            }
        }

        public void DrawPicture(string path, double x, double y, double width, double height, bool stretch)
        {
            if (page == null || !File.Exists(path.Replace('\\', '/')))
                return;
            using (XImage image = XImage.FromFile(path.Replace('\\', '/')))
                page.DrawImage(image, (x + LeftMargin) * Unit, (y + TopMargin) * Unit, width * Unit, height * Unit);
        }

        /// <summary>Draws the code (x below 0: only measures it) and gives its width; modules of 0.33 mm times the bar width.</summary>
        double DrawBarcode(string code, int modules, double x, double y, bool showText, int barWidth)
        {
            double width = modules * 0.33 * Math.Max(barWidth, 1) * 72 / 25.4 / Unit;
            if (x < 0)
                return width;
            Draw(code, x, y, XStringFormats.TopLeft, double.MaxValue);
            if (page != null)
                page.DrawRectangle(XPens.Black, (x + LeftMargin) * Unit, (y + TopMargin) * Unit, width * Unit, 15 * 72 / 25.4);
            return width;
        }

        public double DrawEAN8(string code, string addOn, double x, double y, bool showText, int barWidth)
        {
            return DrawBarcode(code, 67, x, y, showText, barWidth);
        }

        public double DrawEAN13(string code, string addOn, double x, double y, bool showText, int barWidth)
        {
            return DrawBarcode(code, 95, x, y, showText, barWidth);
        }

        public double DrawUCC128(string code, double x, double y, bool showText, int barWidth)
        {
            return DrawBarcode(code, 11 * (code.Length + 4) + 2, x, y, showText, barWidth);
        }

        public double DrawCode128(string code, double x, double y, bool showText, int barWidth)
        {
            return DrawBarcode(code, 11 * (code.Length + 3) + 2, x, y, showText, barWidth);
        }

        public double DrawCode39(string code, double x, double y, bool checkDigit, bool showText, int barWidth)
        {
            return DrawBarcode(code, 16 * (code.Length + 2), x, y, showText, barWidth);
        }

        public double Draw2OF5(string code, double x, double y, bool checkDigit, bool showText, int barWidth)
        {
            return DrawBarcode(code, 9 * code.Length + 9, x, y, showText, barWidth);
        }

        /// <summary>The Windows font families on this machine's DejaVu fonts.</summary>
        class DejaVuFonts : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string family = familyName.StartsWith("Courier", StringComparison.OrdinalIgnoreCase) ? "DejaVuSansMono"
                    : familyName.IndexOf("Narrow", StringComparison.OrdinalIgnoreCase) >= 0 ? "DejaVuSansCondensed" : "DejaVuSans";
                return new FontResolverInfo(family + (bold || italic ? "-" : "") + (bold ? "Bold" : "") + (italic ? "Oblique" : ""));
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(FontFolder + faceName + ".ttf");
            }
        }
    }
}
