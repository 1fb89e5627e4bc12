/*
 * Drives receipt printers through a Printer object. The base class supplies no-op lifecycle and
 * status hooks, plus image printing that thresholds a bitmap to dots and encodes it as printer
 * command bytes: reset, 24-dot image bands, then feed and cut. File-based printing prefers a
 * pre-rendered .eps command file next to the image; otherwise it loads the image, optionally
 * scales it and converts it. VKP80II fills in the hooks: it sends initialise and cut commands,
 * collects the reply bytes passed to ProcessCharacter, decodes them in CheckStatus, and emits the
 * command blocks that print a PDF417 code.
 */
using System;
using System.Text;
using System.IO.Ports;
using SeltaTro.Garvevo;
using System.IO;
using System.Drawing;
using System.Collections;

namespace SeltaTro.Serial
{
    public class PrinterDriver : IDisposable
    {
        private Printer _Printer;

        /// <summary>
        /// All status flags start false; only derived drivers change them, through the protected
        /// setters.
        /// </summary>
        public PrinterDriver(Printer printer)
        {
            _Printer = printer;
            IsOnline = false;
            IsPaperJammed = false;
            IsPaperLow = false;
            IsPaperOut = false;
            IsTicketPresent = false;
        }

        #region IDisposable Members

        public virtual void Dispose()
        {
        }

        #endregion

        #region Properties

        public bool IsOnline { get; protected set; }
        public bool IsPaperJammed { get; protected set; }
        public bool IsPaperLow { get; protected set; }
        public bool IsPaperOut { get; protected set; }
        public bool IsTicketPresent { get; protected set; }
        public Printer Printer { get { return _Printer; } }

        #endregion

        /// <summary>
        /// The lifecycle hooks do nothing here; derived drivers override the ones their printer
        /// needs.
        /// </summary>
        public virtual void BeginPrint()
        { }

        public virtual void EndOfPage()
        { }

        public virtual void EndPrint()
        { }

        /// <summary>
        /// Receives characters coming back from the printer; VKP80II buffers them for CheckStatus.
        /// </summary>
        public virtual void ProcessCharacter(char c)
        { }

        public virtual void CheckStatus()
        { }

        /// <summary>
        /// Draws the whole source image onto a new Width × Height bitmap before conversion, so the
        /// image is stretched or shrunk; a null image or a non-positive size prints nothing.
        /// </summary>
        public virtual void PrintImage(Image Image, int Width, int Height)
        {
            if (Image == null || Width <= 0 || Height <= 0)
                return;

            using (Bitmap image = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.DrawImage(Image, new Rectangle(0, 0, Width, Height), new Rectangle(0, 0, Image.Width, Image.Height), GraphicsUnit.Pixel);
                    PrintImage(image);
                }
            }
        }

        /// <summary>
        /// Sends the full stream from GetEpsonBitmap, which already starts with a reset and ends
        /// with a cut.
        /// </summary>
        public virtual void PrintImage(Bitmap Image)
        {
            byte[] data = GetEpsonBitmap(Image);
            this.Printer.Send(data);
        }

        /// <summary>
        /// A bare file name with no directory part is looked up under ScaleManager.ExternFolder's
        /// Images folder. An .eps file with the same base name is sent as is, ignoring Width and
        /// Height. A missing image prints nothing.
        /// </summary>
        public virtual void PrintImage(String FileName, int Width, int Height)
        {
            String File = FileName;
            if (String.IsNullOrEmpty(Path.GetDirectoryName(File)))
                File = String.Format(Path.Combine(ScaleManager.ExternFolder, "Images\\{0}"), FileName);

            if (System.IO.File.Exists(File))
            {
                String EpsonFile = Path.ChangeExtension(File, ".eps");
                if (System.IO.File.Exists(EpsonFile))
                    PrintEpsonImage(EpsonFile);
                else
                {
                    using (Bitmap image = new Bitmap(File))
                    {
                        PrintImage(image, Width, Height);
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as the scaling overload, but the bitmap is converted at its own size.
        /// </summary>
        public virtual void PrintImage(String FileName)
        {
            String File = FileName;
            if (String.IsNullOrEmpty(Path.GetDirectoryName(File)))
                File = String.Format(Path.Combine(ScaleManager.ExternFolder, "Images\\{0}"), FileName);

            if (System.IO.File.Exists(File))
            {
                String EpsonFile = Path.ChangeExtension(File, ".eps");
                if (System.IO.File.Exists(EpsonFile))
                    PrintEpsonImage(EpsonFile);
                else
                {
                    using (Bitmap image = new Bitmap(File))
                    {
                        PrintImage(image);
                    }
                }
            }
        }

        #region Epson-style Bitmap conversion
        // http://www.epson-biz.com/printer/p/interface-pos-pri-dev-images-snippets.html

        protected virtual BitmapData GetBitmapData(Bitmap bitmap)
        {
            // Weighted luminance below 127 becomes a printed dot: pure red (255,0,0) gives 76 and
            // prints, while grey (200,200,200) gives 200 and stays blank.
            const Int32 Threshold = 127;

            int index = 0;
            int dimensions = bitmap.Width * bitmap.Height;

            BitArray dots = new BitArray(dimensions);

            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    int color_avg = (int)(color.R * 0.30 + color.G * .59 + color.B * 0.11);
                    // Bits are stored row-major, so pixel (x, y) sits at index y × Width + x, the
                    // layout RenderLogo reads back.
                    dots[index] = (color_avg < Threshold);
                    index++;
                }
            }

            return new BitmapData()
            {
                Dots = dots,
                Height = bitmap.Height,
                Width = bitmap.Width
            };
        }

        /// <summary>
        /// Emits the image as bands 24 dots high: one column-graphics command per band, 3 bytes per
        /// pixel column, then a line feed. Line spacing is set to 24 first so the bands touch, and
        /// set to 30 at the end.
        /// </summary>
        protected virtual void RenderLogo(Bitmap bitmap, BinaryWriter bw)
        {
            const byte LineSpacing = 24;

            BitmapData bmp = GetBitmapData(bitmap);
            BitArray dots = bmp.Dots;
            // Only the two low bytes are sent as nL and nH, so the width must fit in 16 bits; on a
            // little-endian machine, 384 gives 0x80 then 0x01.
            Byte[] width_bytes = BitConverter.GetBytes(bmp.Width);

            // Set line spacing
            bw.Write((char)0x1B);
            bw.Write((char)0x33);
            bw.Write(LineSpacing);

            int y = 0;
            while (y < bmp.Height)
            {
                // ESC * m nL nH
                bw.Write((char)0x1B);
                bw.Write((char)0x2A);
                // Mode 33 is the 24-dot-high column format, matching the three 8-dot bytes written
                // per column.
                bw.Write((byte)33);
                bw.Write(width_bytes[0]);
                bw.Write(width_bytes[1]);

                for (int x = 0; x < bmp.Width; ++x)
                {
                    for (int k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (int b = 0; b < 8; ++b)
                        {
                            // y is always a multiple of 24, so y / 8 is the band's first 8-row
                            // group: with y = 24, k = 0..2 and b = 0..7 cover rows 24 to 47.
                            int yy = (((y / 8) + k) * 8) + b;
                            int i = (yy * bmp.Width) + x;
                            bool v = false;
                            // Rows past the bottom of the image fall outside the dot array and
                            // print blank, which pads the last band to 24 dots.
                            if (i < dots.Length)
                            {
                                v = dots[i];
                            }
                            // The top dot of each 8-row slice goes in the most significant bit.
                            slice |= (byte)((v ? 1 : 0) << (7 - b));
                        }
                        bw.Write(slice);
                    }
                }
                y += LineSpacing;
                bw.Write((char)0x0A);
            }
            bw.Write((char)0x1B);
            bw.Write((char)0x33);
            bw.Write((byte)30);
        }

        /// <summary>
        /// Builds the whole job in memory: reset, image bands, then the cut command with function
        /// 66 and a feed amount of 3.
        /// </summary>
        public virtual byte[] GetEpsonBitmap(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter sw = new BinaryWriter(ms))
                {
                    sw.Write((char)0x1B);
                    sw.Write((char)0x40);

                    RenderLogo(bitmap, sw);

                    sw.Write((char)0x1D);
                    sw.Write((char)0x56);
                    sw.Write((byte)66);
                    sw.Write((byte)0x3);
                    sw.Flush();

                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the same bytes as GetEpsonBitmap to a file that PrintEpsonImage can replay;
        /// CreateNew throws if the file already exists.
        /// </summary>
        public virtual void SaveEpsonImage(String FileName, Bitmap bitmap)
        {
            using (FileStream fs = new FileStream(FileName, FileMode.CreateNew))
            {
                using (BinaryWriter sw = new BinaryWriter(fs))
                {
                    sw.Write((char)0x1B);
                    sw.Write((char)0x40);

                    RenderLogo(bitmap, sw);

                    sw.Write((char)0x1D);
                    sw.Write((char)0x56);
                    sw.Write((byte)66);
                    sw.Write((byte)0x3);
                    sw.Flush();
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Sends a stored command file as raw bytes, preceded by a reset and 24-dot line spacing; a
        /// missing file sends nothing.
        /// </summary>
        public virtual void PrintEpsonImage(String FileName)
        {
            if (System.IO.File.Exists(FileName))
            {
                // Reset printer config
                this.Printer.Send((char)0x1B);
                this.Printer.Send((char)0x40);

                // Set 24-pixel line spacing
                this.Printer.Send((char)0x1B);
                this.Printer.Send((char)0x33);
                this.Printer.Send((char)24);

                // Send file
                using (FileStream f = new FileStream(FileName, FileMode.Open))
                {
                    // The whole file is read into one buffer, so its length must fit in an int.
                    Byte[] data = new Byte[f.Length];

                    using (BinaryReader sr = new BinaryReader(f))
                    {
                        f.Seek(0, SeekOrigin.Begin);
                        f.Read(data, 0, (int)f.Length);
                        this.Printer.Send(data);
                    }
                    f.Close();
                }

                // Set printer line spacing
                this.Printer.Send((char)0x1B);
                this.Printer.Send((char)0x33);
                this.Printer.Send((char)0x40);
            }
        }
        #endregion
        /// <summary>
        /// Base printers ignore PDF417 requests; VKP80II implements them.
        /// </summary>
        public virtual void PrintPDF417(String code, Int32 mode, Int32 h, Int32 w, Int32 cols, Int32 rows, Int32 error)
        {
        }
    }

    public class VKP80II : PrinterDriver
    {
        /// <summary>
        /// Sent by EndPrint and EndOfPage to finish a ticket.
        /// </summary>
        private const String CutCommand = "\x1bi\x1de\x03\x0c";

        private Int32 index = 0;
        /// <summary>
        /// Status reply buffer: CheckStatus resets index to 0 and waits until ProcessCharacter has
        /// stored 6 bytes here.
        /// </summary>
        private Byte[] received = new Byte[6];

        public VKP80II(Printer printer) : base(printer) { }

        public override void BeginPrint()
        {
            base.BeginPrint();
            this.Printer.Send("\x1b@"); // Initialize printer
        }

        public override void EndPrint()
        {
            base.EndPrint();
            this.Printer.Send(CutCommand);
        }

        public override void EndOfPage()
        {
            base.EndPrint();
            this.Printer.Send(CutCommand);
            // Blocks the calling thread for 5 seconds after the cut.
            System.Threading.Thread.Sleep(5000);
        }

        public override void ProcessCharacter(char c)
        {
            // Once 6 bytes are stored, further characters are dropped until CheckStatus resets
            // index.
            if (index >= 0 && index < received.Length)
            {
                received[index] = (Byte)c;
                index++;
            }
            base.ProcessCharacter(c);
        }

        public override void CheckStatus()
        {
            base.CheckStatus();
            for (Int32 index = 0; index < 6; index++)
            {
                this.received[index] = 0;
            }

            // The loop only polls index and receives nothing itself, so ProcessCharacter must run
            // on another thread within these 2 seconds for the reply to be seen; the loop spins
            // without sleeping until then.
            DateTime timeout = DateTime.Now.AddSeconds(2.0);

            this.index = 0;
            // Status request (DLE EOT with parameter 20); the reply is expected to be 6 bytes
            // long.
            this.Printer.Send("\x10\x04\x14");

            while (DateTime.Now <= timeout)
            {
                if (this.index == 6)
                {
                    IsOnline = true;
                    // The third reply byte holds the flags: bit 0 paper out, bit 2 paper low, bit
                    // 5 ticket present; for example, 0x05 means out and low with no ticket.
                    Byte status = this.received[2];
                    IsPaperOut = ((status & 1) == 1);
                    IsPaperLow = ((status & 4) == 4);
                    IsTicketPresent = ((status & 32) == 32);
                    return;
                }
            }
            // timeout
            IsOnline = false;
            // Without a full reply in 2 seconds, the printer is marked offline and the method
            // throws; the paper flags keep their previous values.
            throw new Exception("Printer unplugged");
        }

        /// <summary>
        /// Each block is GS ( k, then pL and pH counting the bytes after them, then 0x30, a
        /// function code and its parameters. The order is: store data (0x50), columns (0x41), rows
        /// (0x42), module width (0x43), row height (0x44), error level (0x45), options (0x46), then
        /// print (0x51).
        /// </summary>
        public override void PrintPDF417(String code, Int32 mode, Int32 h, Int32 w, Int32 cols, Int32 rows, Int32 error)
        {
            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            // pL counts the three bytes 0x30, 0x50, 0x30 plus the data, so "ABC" gives 6; with pH
            // sent as 0, the code's length plus 3 must fit in one byte.
            this.Printer.Send((char)(code.Length + 3));
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x50);
            this.Printer.Send((char)0x30);
            this.Printer.Send(code);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x41);
            this.Printer.Send((char)cols);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x42);
            this.Printer.Send((char)rows);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x43);
            this.Printer.Send((char)w);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x44);
            this.Printer.Send((char)h);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x04);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x45);
            // 0x30 selects correction by level, so error is sent as the level itself.
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)error);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x46);
            this.Printer.Send((char)mode);

            this.Printer.Send((char)0x1D);
            this.Printer.Send("(k");
            this.Printer.Send((char)0x03);
            this.Printer.Send((char)0x00);
            this.Printer.Send((char)0x30);
            this.Printer.Send((char)0x51);
            this.Printer.Send((char)0x30);
        }
    }
}
