/*
 * Builds a weight telegram for one named scale and sends it over Connection, either once through
 * Execute or repeatedly on a Windows Forms timer while Cyclic is on. Each tick calls Execute,
 * which opens the connection if needed, after which OutputDataString picks a formatter by
 * OutputFormat or falls back to the TxFormat template. String results get StartOfText prepended
 * and EndOfLine appended before sending. The Toledo-plus and Anybus formatters send their own
 * frames and return an empty string, so nothing further goes out for them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SeltaTro.Garvevo;
using System.Windows.Forms;

namespace SeltaTro.Serial
{
    public partial class CustomTransmit : BaseTransmit
    {
        /// <summary>
        /// Send period in milliseconds, also copied into the timer interval by the Frequency
        /// setter.
        /// </summary>
        private int _Frequency = 250;
        private Timer TxTimer = new Timer();
        private bool _Cyclic = true;

        public string ScaleName { get; set; }
        public int OutputFormat { get; set; }
        /// <summary>
        /// Setting Cyclic starts or stops the timer at once, not only on the next Open.
        /// </summary>
        public bool Cyclic { get { return _Cyclic; } set { _Cyclic = value; TxTimer.Enabled = value; } }
        /// <summary>
        /// Zero means no terminator, (char)255 means CRLF, and any other character is appended as
        /// it is.
        /// </summary>
        public char EndOfLine { get; set; }
        /// <summary>
        /// Values below 100 are raised to 100, so a setting of 50 becomes 100 and the timer never
        /// fires more than ten times a second.
        /// </summary>
        public int Frequency
        {
            get => _Frequency;
            set
            {
                if (value < 100)
                    _Frequency = 100;
                else
                    _Frequency = value;

                if (TxTimer != null)
                    TxTimer.Interval = _Frequency;
            }
        }
        public Guid Oid { get; set; }
        public string Name { get; set; }
        public char StartOfText { get; set; }
        public string TxFormat { get; set; }

        public CustomTransmit()
        {
            InitializeComponent();
            TxTimer.Tick += TxTimer_Tick;
        }

        private void TxTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // With OutputFormat 0 or below and an empty TxFormat, a tick does nothing.
                if (OutputFormat > 0 || !string.IsNullOrEmpty(TxFormat))
                    this.Execute();
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Timer '{ex.Message}': {TxFormat}");
            }
        }

        /// <summary>
        /// An exception escaping SendTransmit, such as one from opening the connection, closes the
        /// connection and sets Cyclic to false, which also disables the timer. Later ticks stay off
        /// until Cyclic is set again.
        /// </summary>
        public void Execute()
        {
            try
            {
                this.SendTransmit();
            }
            catch
            {
                try
                {
                    this.Connection.Close();
                    this.Cyclic = false;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        private void SendTransmit()
        {
            if (this.Connection == null)
                return;
            // A connection closed elsewhere is reopened on the next send.
            if (!Connection.IsOpen)
                Connection.Open();

            OutputDataString();
        }

        protected virtual void OutputDataString()
        {
            try
            {
                // Without a valid scale name, nothing is built or sent.
                if (string.IsNullOrEmpty(ScaleName) || !ScaleManager.IsValidName(ScaleName))
                    return;

                string s = string.Empty;
                switch (OutputFormat)
                {
                    case 1:
                        s = OutputZM305();
                        break;
                    case 2:
                        s = OutputExtended();
                        break;
                    case 3:
                        s = OutputCondec();
                        break;
                    case 4:
                        s = OutputToledo();
                        break;
                    case 5:
                        s = OutputAnybus();
                        break;
                    case 6:
                        s = OutputToledoPlus();
                        break;
                    // OutputFormat 0 or any unlisted number uses the TxFormat template.
                    default:
                        s = ProcessLine(this.TxFormat, null);
                        break;
                }

                // Empty results, including those from formatters that already sent their own
                // frame, are not sent again.
                if (!string.IsNullOrEmpty(s))
                {
                    // A zero StartOfText means no prefix.
                    if (this.StartOfText != 0)
                    {
                        s = $"{this.StartOfText}{s}";
                    }

                    if (this.EndOfLine != 0)
                    {
                        if (this.EndOfLine == (char)255) // Windows
                        {
                            s += "\r\n"; // CRLF
                        }
                        else
                        {
                            s = $"{s}{this.EndOfLine}";
                        }
                    }
                    Send(s);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        private string OutputZM305()
        {
            if ( ScaleManager.IsValidWeight(ScaleName ) )
            {
                string unit = ScaleManager.GetUnits(ScaleName).PadRight(2);
                double _gross = ScaleManager.Gross(ScaleName);
                
                // The unit is padded to two characters so a one-letter unit is sent with a
                // trailing space. For gross 1234.5 and "kg" the result is "  1234.5 Kg G".
                return $" {_gross,8} {unit.Substring(0, 1).ToUpper()}{unit.Substring(1, 1).ToLower()} G";
            }

            return string.Empty;
        }

        private string OutputCondec()
        {
            double _netto = ScaleManager.Gross(ScaleName);
            // A negative gross still produces a frame even when the weight is not valid.
            if ( ScaleManager.IsValidWeight(ScaleName) || _netto < 0 )
            {
                char unit = 'L';
                char status = ' ';
                char sign = ' ';
                char type = 'G';

                if (ScaleManager.IsTareSet(ScaleName))
                {
                    // With a tare set, the net replaces the gross and the type letter changes from
                    // G to N.
                    _netto = ScaleManager.Net(ScaleName);
                    type = 'N';
                }

                if (ScaleManager.GetUnits(ScaleName).ToUpper() == "KG")
                    unit = 'K';

                if (!ScaleManager.IsStable(ScaleName))
                    status = 'M';

                if ( _netto < 0)
                {
                    sign = '-';
                    _netto = Math.Abs(_netto);
                }

                // Zero is written as "00". Otherwise the rounded text is cut at its first space
                // and right-aligned to seven characters after the sign. Example: a stable net of
                // -12.5 kg with tare, rounded to "12.5", gives "-   12.5KN ".
                string weight = _netto == 0 ? "00" : ScaleManager.GetRoundedValue(ScaleName, _netto).Trim();
                var delimiter = weight.IndexOf(' ');
                if (delimiter > 0)
                {
                    weight = weight.Substring(0, delimiter);
                }
                string s = $"{sign}{weight,7}{unit}{type}{status}";
                return s;
            }

            return string.Empty;
        }

        private string OutputExtended()
        {
            if (ScaleManager.IsValidWeight(ScaleName))
            {
                double _tare =  ScaleManager.Tare(ScaleName);
                double _gross = ScaleManager.Gross(ScaleName);
                double _net = ScaleManager.Net(ScaleName);
                bool _motion = !ScaleManager.IsStable(ScaleName);

                //https://www.omnicld.com/omniline/definitions.htm#bal_status
                string unit = ScaleManager.GetUnits(ScaleName);
                // states[2] always stays NUL and states[3] is always (char)1; only states[0] and
                // states[1] are set below.
                char[] states = new char[] { '\0', '\0', '\0', (char)1 }; // status bytes

                // With no tare and a zero net, the gross is reported as the net.
                if (_net == 0 && _tare == 0 && _gross != 0)
                    _net = _gross;

                // A zero gross marks '8' and skips the tare check; otherwise a positive tare marks
                // '6'.
                if (_gross == 0)
                    states[0] = '8';
                else
                {
                    if (_tare > 0)
                        states[0] = '6'; // net
                }
                if (!_motion)
                    states[1] = '2'; // stable

                // Net and tare are rounded to whole numbers with at least two digits and
                // right-aligned in nine characters, so a net of 5 prints as "       05".
                return $"${_net,9:#######00} {_tare,9:#######00} {unit} {states[0]}{states[1]}{states[2]}{states[3]}";
            }

            return string.Empty;
        }

        private string OutputToledo()
        {
            double _netto = ScaleManager.Gross(ScaleName);
            string unit = ScaleManager.GetUnits(ScaleName).ToUpper();
            bool _motion = !ScaleManager.IsStable(ScaleName);

            double _tare = ScaleManager.Tare(ScaleName);
            // A positive tare switches the reported weight from gross to net.
            if (_tare > 0)
            {
                _netto = ScaleManager.Net(ScaleName);
            }

            // Bits are OR-ed into the first status character: 8 for motion, 2 for a negative
            // weight, 16 for kilograms. Motion in kilograms gives 0x20 | 8 | 16 = 0x38.
            int iStart = 0x29;
            int iS1 = 0x20;
            int iS2 = 0x20;

            if (_motion) iS1 |= 8;
            if ( _netto < 0 ) iS1 |= 2;
            if (unit == "KG") iS1 |= 16;

            // The weight is sent without a sign; a negative value sets the sign bit (2) in the
            // first status character.
            return $"{(char)iStart}{(char)iS1}{(char)iS2}{Math.Abs(_netto),6}{_tare,6}";
        }

        private string OutputToledoPlus()
        {
            double _netto = ScaleManager.Gross(ScaleName);
            string unit = ScaleManager.GetUnits(ScaleName).ToUpper();
            bool _motion = !ScaleManager.IsStable(ScaleName);

            double _tare = ScaleManager.Tare(ScaleName);
            if (_tare > 0)
            {
                _netto = ScaleManager.Net(ScaleName);
            }

            int iStart = 0x29;
            int iS1 = 0x20;
            int iS2 = 0x20;

            if (_motion) iS1 |= 8;
            if (_netto < 0) iS1 |= 2;
            if (unit == "KG") iS1 |= 16;

            string s = $"\u0002{(char)iStart}{(char)iS1}{(char)iS2}{Math.Abs(_netto),6}{_tare,6}\r";
            byte checksum = CalculateChecksum(s);
            if ( Debugger.IsAttached)
            {
                Trace.Write("Toledo: ");
                for (int i = 0; i < s.Length; i++)
                {
                    byte bByte = (byte)s[i];
                    Trace.Write(bByte.ToString("X2"));
                    Trace.Write(' ');
                }
                Trace.WriteLine(" Checksum: " + checksum.ToString("X2"));
            }

            s += (char)checksum;
            Send(s);
            return string.Empty;
        }

        /// <summary>
        /// Sums the low seven bits of each byte, wrapping at 256, then negates the sum and keeps
        /// seven bits, so that sum plus checksum is a multiple of 128. Example: bytes summing to
        /// 0x150 wrap to 0x50; 0x50 ^ 0xFF = 0xAF, plus one gives 0xB0, and masking gives 0x30, and
        /// 0x50 + 0x30 = 0x80.
        /// </summary>
        private byte CalculateChecksum(string source)
        {
            byte checksum = 0;
            byte mask = 0x7f;
            byte[] msg = System.Text.Encoding.ASCII.GetBytes(source);
            for (int i = 0; i < msg.Length; i++)
            {
                byte b = msg[i];
                b = (byte)(b & mask);
                checksum += b;
            }
            checksum ^= 0xff;
            checksum++;
            checksum &= mask;
            return checksum;
        }

        private string OutputAnybus()
        {
            // Weight, Tare, Net (Float, LE), Unit_ID (Char), Motion (Bool)
            // http://toso.allmeasure.net/bdd/ftp/A_du.pdf
            if (ScaleManager.IsValidWeight(ScaleName))
            {
                // Each value becomes a four-byte single in the platform byte order of
                // BitConverter. With the two-byte char and the one-byte bool, the frame is 15
                // bytes long.
                byte[] _weight = BitConverter.GetBytes(Convert.ToSingle(ScaleManager.Gross(ScaleName)));
                byte[] _tare = BitConverter.GetBytes(Convert.ToSingle(ScaleManager.Tare(ScaleName)));
                byte[] _net = BitConverter.GetBytes(Convert.ToSingle(ScaleManager.Net(ScaleName)));
                byte[] _motion = BitConverter.GetBytes(!ScaleManager.IsStable(ScaleName));
                string unit = ScaleManager.GetUnits(ScaleName).ToUpper();

                byte[] chUnit;
                // Only LB maps to 'l'; every other unit is sent as 'k'.
                if (unit == "LB") chUnit = BitConverter.GetBytes('l');
                else chUnit = BitConverter.GetBytes('k');

                byte[] output = _weight.Concat(_tare).Concat(_net).Concat(chUnit).Concat(_motion).ToArray();
                Send(output);
            }

            // Returns empty so that OutputDataString adds no framing and sends nothing more. When
            // the weight is not valid, nothing is sent at all.
            return string.Empty;
        }

    }
}
