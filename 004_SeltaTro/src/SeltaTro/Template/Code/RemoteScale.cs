/*
 * Follows a weight indicator over a UniPort character stream. Incoming characters are collected
 * into frames, and each completed frame is parsed in the format chosen by Model into Gross, Units,
 * Motion and, for one format, Polarity and Status. A 500 ms Windows Forms timer acts as a
 * watchdog: every received character pushes a deadline 3 seconds ahead. Once the deadline passes,
 * the timer either closes an open port, zeroing Gross, or opens a closed one. Callers set port and
 * Model and then call Start; Stop pauses the watchdog, and Dispose releases the timer.
 */
using System;
using SeltaTro.Serial;

namespace SeltaTro.Template.Code
{
    public class RemoteScale : IDisposable
    {
        /// <summary>
        /// Characters received since the last STX or line feed; cleared after each carriage return
        /// is processed.
        /// </summary>
        string data = string.Empty;
        private System.Windows.Forms.Timer WatchDogTimer;
        /// <summary>
        /// Deadline after which the port counts as silent. It starts at DateTime.MinValue, so the
        /// first tick after Start with a port assigned is already past it and toggles the port at
        /// once.
        /// </summary>
        private DateTime WatchDog;
        private UniPort _Port;

        private char _Polarity = ' ';
        public char Polarity
        {
            get { return _Polarity; }
        }

        private char _Status = ' ';

        private bool _Motion = false;
        private int _Model;

        public int Model { get => _Model; set => _Model = value; }

        /// <summary>
        /// Assigning a port hooks its character event to this scale; assigning null only clears the
        /// field.
        /// </summary>
        public UniPort port
        {
            get { return _Port; }
            set
            {
                _Port = value;
                if (_Port != null)
                    _Port.OnCharacterReceived += new UniPort.CharacterReceivedHandler(port_OnCharacterReceived);
            }
        }

        /// <summary>
        /// Stores the value only when it differs from the current one.
        /// </summary>
        public bool Motion
        {
            get { return _Motion; }
            set
            {
                if (value != _Motion)
                {
                    _Motion = value;
                }
            }
        }

        public char Status
        {
            get { return _Status; }
        }

        /// <summary>
        /// Stays "L" until a frame is parsed. After that, ProcessZendalia and ProcessMettler write
        /// "lb" or "kg", and ProcessExtended copies two characters from the frame.
        /// </summary>
        private string _Units = "L";
        public string Units
        {
            get { return _Units; }
            set { _Units = value; }
        }

        private double _Gross = 0D;
        public double Gross
        {
            get { return _Gross; }
        }

        /// <summary>
        /// The timer is created stopped; Start sets its interval and enables it.
        /// </summary>
        public RemoteScale()
        {
            WatchDogTimer = new System.Windows.Forms.Timer();
            WatchDogTimer.Tick += new EventHandler(WatchDogTimer_Tick);
        }

        /// <summary>
        /// Stops and releases only the timer; the port is neither closed nor unhooked here.
        /// </summary>
        public void Dispose() 
        {
            try
            {
                WatchDogTimer.Enabled = false;
                WatchDogTimer.Tick -= new EventHandler(WatchDogTimer_Tick);
                WatchDogTimer.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        public void Start()
        {
            try
            {
                // With a 500 ms tick, a lost stream is noticed between 3 and about 3.5 seconds
                // after the last character.
                WatchDogTimer.Interval = 500;
                WatchDogTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        public void Stop()
        {
            try
            {
                WatchDogTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        void WatchDogTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // With no port, the deadline keeps moving forward, so a port assigned later gets a
                // full 3 seconds before the first toggle.
                if (port == null)
                    PetTheDog();
                else
                {
                    if (DateTime.Now > WatchDog)
                    {
                        // The deadline is renewed before toggling, so the next close or open comes
                        // no sooner than 3 seconds later. A silent port is closed at about 3 s,
                        // reopened about 3 s after that, and so on until characters arrive again.
                        PetTheDog();
                        if (port.IsOpen)
                        {
                            // Gross is reset to 0 before closing so the last weight is not left
                            // reported while the link is down.
                            _Gross = 0D;
                            port.Close();
                            
                        }
                        else
                            port.Open();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        private void PetTheDog()
        {
            WatchDog = DateTime.Now.AddSeconds(3);
        }

        void port_OnCharacterReceived(char c)
        {
            PetTheDog();
            // Character 0x02 or a line feed starts a fresh frame, a carriage return ends one and
            // triggers parsing, and everything else is appended. Every character, framing ones
            // included, has already renewed the watchdog above.
            if (c == (char)0x02 || c == '\n')
                data = String.Empty;
            else
            {
                if (c == '\r')
                    ProcessData();
                else
                    data += c;
            }
        }

        private void ProcessData()
        {
            // Model 1 selects the extended layout and 2 the Mettler layout. Any other value,
            // including the default 0, selects the Zendalia layout.
            switch (Model)
            {
                case 1:
                    ProcessExtended();
                    break;
                case 2:
                    ProcessMettler();
                    break;
                default:
                    ProcessZendalia();
                    break;
            }

            // The buffer is cleared whether or not the parser accepted the frame.
            data = String.Empty;
        }

        /// <summary>
        /// Needs at least 28 characters. Units come from positions 21–22 and the weight from
        /// positions 1–9 after trimming. Motion is set true when bit 0x02 of the character at
        /// position 25 is clear. Invariant culture makes '.' the decimal separator.
        /// </summary>
        private void ProcessExtended()
        {
            try
            {
                if (data.Length < 28)
                    return;

                Units = data.Substring(21, 2);

                string deadwt = data.Substring(1, 9).Trim();
                double wt = Convert.ToDouble(deadwt, System.Globalization.CultureInfo.InvariantCulture);

                byte b = (byte) data[25];
                int motion = b & 0x02;
                Motion = (motion == 0x00);

                _Gross = wt;
            }
            catch (Exception ex)
            {
                // Parse errors are only traced with the port's host and number; the previous
                // readings stay in place.
                System.Diagnostics.Trace.WriteLine(String.Format("{0}:{1} '{2}'", port.Host, port.Port, ex.Message));
            }
        }

        /// <summary>
        /// Accepts only frames of exactly 11 characters. Position 0 is the sign, positions 2–7 the
        /// weight, position 8 the unit letter (L gives lb, anything else kg) and position 10 the
        /// status, where M means motion. For example, a space at position 0 with '001250' at 2–7
        /// gives 1250, and any other sign character gives -1250.
        /// </summary>
        private void ProcessZendalia()
        {
            try
            {
                if (data.Length != 11)
                    return;

                _Polarity = data[0];
                _Status = data[10];
                if (data[8] == 'L')
                    Units = "lb";
                else
                    Units = "kg";

                string wt = data.Substring(2, 6);
                double val;
                if (Polarity == ' ')
                    val = Convert.ToDouble(wt, System.Globalization.CultureInfo.InvariantCulture);
                else
                    val = -Convert.ToDouble(wt, System.Globalization.CultureInfo.InvariantCulture);

                Motion = Status == 'M';
                _Gross = val;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("{0}:{1} '{2}'", port.Host, port.Port, ex.Message));
            }
        }

        private void ProcessMettler()
        {
            try
            {
                // Frames shorter than 10 characters are ignored; the weight is read from positions
                // 3–8 after trimming.
                if (String.IsNullOrEmpty(data) || data.Length < 10)
                    return;

                // Position 1 is a bit field. For s = 26 (16 + 8 + 2) the weight is negative,
                // Motion is true and Units is kg; for s = 0 the reading is positive, in lb, with
                // no motion.
                byte p = (byte) data[0];
                byte s = (byte) data[1];
                byte c = (byte) data[2];

                string wt = data.Substring(3, 6);
                double val = Convert.ToDouble(wt.Trim(), System.Globalization.CultureInfo.InvariantCulture);

                if ((s & 2) == 2)
                    _Gross = -val;  // negative
                else
                    _Gross = val;   // positive

                Motion = (s & 8) == 8;

                if ((s & 16) == 16) Units = "kg";
                else Units =  "lb";

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("{0}:{1} '{2}'", port.Host, port.Port, ex.Message));
            }
        }

        /// <summary>
        /// Only Model 1 sends anything: three carriage-return-terminated commands with 500 ms
        /// pauses, which block the calling thread for about a second. For other models the call
        /// does nothing.
        /// </summary>
        public void ZeroScale()
        {
            try
            {
                if (Model == 1)
                {
                    System.Diagnostics.Trace.WriteLine("Remote Zero");
                    port.Send("EX\r");
                    System.Threading.Thread.Sleep(500);
                    port.Send("AZ\r");
                    System.Threading.Thread.Sleep(500);
                    port.Send("SX\r");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
    }
}
