/*
 * Builds a scale reading as text or raw bytes and sends it over the inherited port, usually on a
 * repeating timer. The timer is enabled by Open when Cyclic is set and stopped by Close, and it
 * fires every Frequency milliseconds. Each tick calls Execute, which opens the port if needed and
 * picks a formatter by OutputFormat; on failure it closes the port and tries once more. Readings
 * come from ScaleManager keyed by ScaleName. Formats 1 to 4 and the TxFormat template return
 * strings that get StartOfText and EndOfLine added, while formats 5 and 6 send their own payload.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using SeltaTro.Garvevo;

namespace SeltaTro.Serial
{
    public class CustomTransmit : BaseTransmit
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Timer interval in milliseconds; the Frequency setter keeps it at 100 or more.
        /// </summary>
        private int _Frequency = 250;
        /// <summary>
        /// A Windows Forms timer, so Tick and every send it triggers run on the thread that owns
        /// the message loop.
        /// </summary>
        private Timer TxTimer = new Timer();
        private bool _Cyclic = true;

        public String ScaleName { get; set; }
        public int OutputFormat { get; set; }

        public bool Cyclic
        {
            get { return _Cyclic; }
            set
            {
                _Cyclic = value;
                // Starts or stops the timer at once, even before Open. Ticks then do nothing until
                // a connection exists, because SendTransmit returns when Connection is null.
                this.TxTimer.Enabled = value;
            }
        }

        public char EndOfLine { get; set; }

        public int Frequency
        {
            get
            {
                return _Frequency;
            }
            set
            {
                // Values under 100 are raised to 100, so setting 50 stores 100 and the timer ticks
                // every 100 ms.
                if (value < 100)
                    _Frequency = 100;
                else
                    _Frequency = value;

                if (this.TxTimer != null)
                    this.TxTimer.Interval = _Frequency;
            }
        }

        public Guid Oid { get; set; }
        public string Name { get; set; }
        public char StartOfText { get; set; }
        public string TxFormat { get; set; }

        public CustomTransmit()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.TxTimer.Tick += new EventHandler(this.TxTimer_Tick);

        }

        private void TxTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent when OutputFormat is 0 or less and TxFormat is empty.
                if (this.OutputFormat > 0 ||
               !string.IsNullOrEmpty(this.TxFormat))
                    this.Execute();
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed here so one failed tick does not stop later
                // ticks.
                System.Diagnostics.Trace.WriteLine(string.Format("Timer '{0}': {1}", ex.Message, this.TxFormat));
            }
        }

        public void Execute()
        {
            // A failed send closes the connection and retries once; SendTransmit then reopens it
            // because it is closed. A second failure is only traced.
            try
            {
                this.SendTransmit();
            }
            catch
            {
                try
                {
                    this.Connection.Close();
                    this.SendTransmit();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
            }
        }

        private void SendTransmit()
        {
            if (this.Connection == null)
                return;

            // Reopening here lets the next call recover a port that was closed, which is why Close
            // has to stop the timer first.
            if (!this.Connection.IsOpen)
                this.Connection.Open();

            OutputDataString();
        }



        #region Output formatters

        protected virtual void OutputDataString()
        {
            try
            {
                if (string.IsNullOrEmpty(this.ScaleName) ||
                    !ScaleManager.IsValidName(this.ScaleName))
                    return;

                string OutputString = string.Empty;

                switch (this.OutputFormat)
                {
                    case 1:
                        OutputString = OutputZM305();
                        break;

                    case 2:
                        OutputString = OutputExtended();
                        break;

                    case 3:
                        OutputString = OutputCondec();
                        break;

                    case 4:
                        OutputString = OutputToledo();
                        break;

                    case 5:
                        OutputString = OutputAnybus();
                        break;

                    case 6:
                        OutputString = OutputToledoPlus();
                        break;

                    // Any value other than 1 to 6, including 0 and negatives, passes TxFormat to
                    // the inherited ProcessLine with a null second argument.
                    default:
                        OutputString = ProcessLine(this.TxFormat, null);
                        break;
                }

                // Formats 5 and 6 send their own payload and return an empty string, so no framing
                // is added to them. An empty result from the other formats sends nothing.
                if (!string.IsNullOrEmpty(OutputString))
                {
                    if (this.StartOfText != (char)0)
                    {
                        OutputString = this.StartOfText + OutputString;
                    }

                    // A zero character means no framing, and EndOfLine 255 stands for CR LF. For
                    // example, StartOfText 0x02, EndOfLine 255 and output "12" send 0x02, then
                    // "12", then CR LF.
                    if (this.EndOfLine != (char)0)
                    {
                        if (this.EndOfLine == (char)255)
                        {
                            OutputString = OutputString + "\r\n";
                        }
                        else
                        {
                            OutputString = OutputString + this.EndOfLine;
                        }
                    }

                    this.Send(OutputString);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                // Rethrown so that Execute sees the failure and performs its close-and-retry.
                throw;
            }
        }

        /// <summary>
        /// Units is padded to two characters, so a one-letter unit such as "g" gives "G ".
        /// The number uses the current culture, so gross 1234.5 in "kg" gives "   1234.5 Kg G".
        /// </summary>
        private string OutputZM305()
        {
            if (ScaleManager.IsValidWeight(this.ScaleName))
            {
                // For empty units, PadRight gives two blanks, so both unit letters come out as
                // spaces.
                string Units = ScaleManager.GetUnits(this.ScaleName).PadRight(2);
                double Measure = ScaleManager.Gross(this.ScaleName);
                return string.Format(" {0,8} {1}{2} G", Measure, Units.Substring(0, 1).ToUpper(), Units.Substring(1, 1).ToLower());
            }
            else
                return string.Empty;
        }

        private string OutputCondec()
        {
            double Measure = ScaleManager.Gross(this.ScaleName);
            // Also proceeds for a negative gross reading, even when that reading is not marked
            // valid.
            if (ScaleManager.IsValidWeight(this.ScaleName) || Measure < 0)
            {
                char Unit = 'L';
                char Motion = ' ';
                char Sign = ' ';
                char Gross = 'G';

                // With a tare set, the net value is reported and the gross/net flag becomes 'N'.
                if (ScaleManager.IsTareSet(this.ScaleName))
                {
                    Measure = ScaleManager.Net(this.ScaleName);
                    Gross = 'N';
                }

                if (ScaleManager.GetUnits(this.ScaleName).ToUpper() == "KG")
                    Unit = 'K';

                if (!ScaleManager.IsStable(this.ScaleName)) Motion = 'M';

                if (Measure < 0)
                {
                    Sign = '-';
                    Measure = System.Math.Abs(Measure);
                }

                // Zero is sent as "00". Any text after the first space in the rounded value is cut
                // off, so "12.5 kg" becomes "12.5".
                string Weight = (Measure == 0) ? "00" : ScaleManager.GetRoundedValue(this.ScaleName, Measure).Trim();
                int Pos = Weight.IndexOf(' ');
                if (Pos > 0)
                {
                    Weight = Weight.Substring(0, Pos);
                }

                // Example: net -12.5 in kg while moving, with rounded text "12.5 kg", gives "-
                // 12.5KNM".
                return string.Format("{0}{1,7}{2}{3}{4}", Sign, Weight, Unit, Gross, Motion);
            }
            else
                return string.Empty;
        }

        private string OutputExtended()
        {
            if (ScaleManager.IsValidWeight(this.ScaleName))
            {
                double tare = ScaleManager.Tare(this.ScaleName);
                double gross = ScaleManager.Gross(this.ScaleName);
                double net = ScaleManager.Net(this.ScaleName);
                bool moving = !ScaleManager.IsStable(this.ScaleName);
                string units = ScaleManager.GetUnits(this.ScaleName);

                // Unset flags stay NUL characters, and the last flag is always 0x01.
                char[] flags = new char[4] { '\0', '\0', '\0', '\x01' };

                // When no tare or net is reported but gross is nonzero, net falls back to gross.
                if ((net == 0) && (tare == 0) && (gross != 0))
                    net = gross;

                // '8' marks a zero gross and takes precedence over '6', which marks a positive
                // tare.
                if (gross == 0)
                    flags[0] = '8';
                else if (tare > 0)
                    flags[0] = '6';

                if (!moving)
                    flags[1] = '2';

                // "#######00" rounds to a whole number with at least two digits, right-aligned in
                // nine characters. With net 5.6, tare 0, units "kg" and a stable scale this gives
                // "$       06        00 kg " followed by NUL, '2', NUL and 0x01.
                return string.Format("${0,9:#######00} {1,9:#######00} {2} {3}{4}{5}{6}", net, tare, units, flags[0], flags[1], flags[2], flags[3]);
            }
            else
                return string.Empty;
        }

        private string OutputToledo()
        {
            double wt = ScaleManager.Gross(this.ScaleName);
            string units = ScaleManager.GetUnits(this.ScaleName).ToUpper();
            bool moving = !ScaleManager.IsStable(this.ScaleName);
            double tare = ScaleManager.Tare(this.ScaleName);

            // With a positive tare, the weight field carries net instead of gross.
            if (tare > 0)
            {
                wt = ScaleManager.Net(this.ScaleName);
            }

            int STX = 41;
            int SPC = 32;
            // Status starts at 32 and gains 0x08 while moving, 0x02 for a negative weight and 0x10
            // for KG. Moving and negative in kg gives 32+8+2+16 = 58.
            int status = 32;

            if (moving)
                status |= 0x08;

            if (wt < 0)
                status |= 0x02;

            if (units == "KG")
                status |= 0x10;

            // The weight is sent as an absolute value because the sign travels in status bit 0x02.
            // Both numbers use current-culture formatting, right-aligned in six characters but not
            // cut when longer.
            return string.Format("{0}{1}{2}{3,6}{4,6}", (char)STX, (char)status, (char)SPC, System.Math.Abs(wt), tare);
        }

        private string OutputToledoPlus()
        {
            double wt = ScaleManager.Gross(this.ScaleName);
            string units = ScaleManager.GetUnits(this.ScaleName).ToUpper();
            bool moving = !ScaleManager.IsStable(this.ScaleName);
            double tare = ScaleManager.Tare(this.ScaleName);

            if (tare > 0)
            {
                wt = ScaleManager.Net(this.ScaleName);
            }

            int STX = 41;
            int SPC = 32;
            int status = 32;

            if (moving)
                status |= 0x08;

            if (wt < 0)
                status |= 0x02;

            if (units == "KG")
                status |= 0x10;

            // Same fields as OutputToledo, but wrapped between a 0x02 character and a carriage
            // return, and the checksum covers both of them.
            string message = string.Format("\u0002{0}{1}{2}{3,6}{4,6}\x0d", (char)STX, (char)status, (char)SPC, System.Math.Abs(wt), tare);
            byte checksum = CalculateChecksum(message);

            // With a debugger attached, traces the low byte of each character in hex, followed by
            // the checksum.
            if (Debugger.IsAttached)
            {
                System.Diagnostics.Trace.Write("Toledo: ");
                for (int i = 0; i < message.Length; i++)
                {
                    byte b = (byte)message[i];
                    Trace.Write(b.ToString("X2"));
                    Trace.Write(' ');
                }
                Trace.WriteLine(" Checksum: " + checksum.ToString("X2"));
            }

            // Sent directly and answered with an empty string, so OutputDataString adds no
            // StartOfText or EndOfLine to this message.
            message = message + (char)checksum;
            this.Send(message);

            return string.Empty;
        }

        /// <summary>
        /// Adds the low seven bits of each byte modulo 256, takes the two's complement and keeps
        /// seven bits. For "AB": 0x41+0x42 = 0x83, inverted 0x7C, plus one 0x7D, masked 0x7D. ASCII
        /// encoding turns any non-ASCII character into '?' before it is summed.
        /// </summary>
        private byte CalculateChecksum(string source)
        {
            byte checksum = 0;
            byte checksumAndMask = 0x7f;
            byte[] bytes = System.Text.ASCIIEncoding.ASCII.GetBytes(source);
            for (int i = 0; i < bytes.Length; ++i)
            {
                byte c = bytes[i];
                // use the ascii portion only.
                c = (byte)(c & checksumAndMask);
                checksum = (byte)(checksum + c);
            }

            // Calculate the two's complement of checksum
            checksum = (byte)(checksum ^ 0xFF);
            checksum++;

            // Remove any parity bit
            checksum = (byte)(checksum & checksumAndMask);

            return checksum;

        }

        private string OutputAnybus()
        {
            if (ScaleManager.IsValidWeight(this.ScaleName))
            {
                // Each value becomes a 4-byte single-precision float in the host's byte order, low
                // byte first on little-endian machines.
                byte[] gross = System.BitConverter.GetBytes(System.Convert.ToSingle(ScaleManager.Gross(this.ScaleName)));
                byte[] tare = System.BitConverter.GetBytes(System.Convert.ToSingle(ScaleManager.Tare(this.ScaleName)));
                byte[] net = System.BitConverter.GetBytes(System.Convert.ToSingle(ScaleManager.Net(this.ScaleName)));
                byte[] moving = System.BitConverter.GetBytes(!ScaleManager.IsStable(this.ScaleName));
                byte[] units;

                string unitLiteral = ScaleManager.GetUnits(this.ScaleName).ToUpper();

                // GetBytes of a char yields two UTF-16 bytes and GetBytes of a bool yields one
                // byte. Any unit other than "LB" is sent as 'k'.
                if (unitLiteral == "LB")
                    units = System.BitConverter.GetBytes('l');
                else
                    units = System.BitConverter.GetBytes('k');

                // Order is gross, tare, net, unit, moving: 4+4+4+2+1 = 15 bytes, sent as raw
                // binary.
                byte[] output = gross.Concat(tare).Concat(net).Concat(units).Concat(moving).ToArray();
                this.Send(output);
            }
            // Nothing is sent for an invalid weight, and the empty result keeps OutputDataString
            // from sending anything more.
            return string.Empty;
        }



        #endregion

        public CustomTransmit(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();

            this.TxTimer.Tick += new EventHandler(this.TxTimer_Tick);
        }

        public override void Close()
        {
            // The timer is stopped before closing because a later tick would otherwise reopen the
            // port through SendTransmit.
            this.TxTimer.Enabled = false;
            base.Close();
        }

        public override void Open()
        {
            base.Open();

            // Reapplies the interval and enables the timer only when Cyclic is set, after the port
            // has been opened.
            this.TxTimer.Interval = this.Frequency;
            this.TxTimer.Enabled = this.Cyclic;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms Class Composition Designer support
        /// <summary> 
        /// Required method for Windows.Forms Class Composition Designer support. 
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion
    }
}
