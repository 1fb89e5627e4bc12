using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SeltaTro.Serial
{
    /// <summary>
    /// Reades a card reader and forms a RFID card scan.
    /// </summary>
    public class CardReader : UniPort
    {
        /// <summary>
        /// Represents a delegate that is executed when a card is scanned on the 
        /// card reader.
        /// </summary>
        /// <param name="sender">The card reader that produced the 
        /// event.</param>
        public delegate void CardScanned(Object sender);

        /// <summary>
        /// Backing variable for the AccessCode property.
        /// </summary>
        private UInt64 _access_code;

        private String data;

        /// <summary>
        /// Stays false while a code is decoded and handlers run; characters received in that window
        /// are discarded.
        /// </summary>
        private bool CanScan = true;

        /// <summary>
        /// Backing variable for the OnCardScanned event.
        /// </summary>
        private event CardScanned _oncardscanned;

        /// <summary>
        /// Backing variable for the Model property.
        /// </summary>
        private CardReaderModel _model;

        /// <summary>
        /// Gets the access code (the lower 16 bits of the card's RF data).
        /// </summary>
        public UInt64 AccessCode
        {
            get { return _access_code; }
            protected set { _access_code = value; }
        }

        /// <summary>
        /// Gets or sets the physical (make, model, etc) of the card reader.
        /// </summary>
        public CardReaderModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Occurs when a RFID card is scanned.
        /// </summary>
        public event CardScanned OnCardScanned
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls do
            // not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._oncardscanned += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._oncardscanned -= value;
            }
        }



        /// <summary>
        /// Backing variable for the SiteCode property.
        /// </summary>
        private UInt64 _site_code;

        /// <summary>
        /// Gets the card site code (the top nibble of the card's RF data).
        /// </summary>
        public UInt64 SiteCode
        {
            get { return _site_code; }
            protected set { _site_code = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public CardReader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// container must be non-null; Add is called on it directly.
        /// </summary>
        public CardReader(IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            InitializeComponent();
        }

        protected override void DoCharacterReceived(char c)
        {
            if (CanScan)
            {
                // Framing: 0x01 or '\n' clears the buffer. 0x02 clears it for Deister but ends a
                // frame for other models. 0x03 ends a frame only for Deister, and '\r' ends one
                // for every model. The buffer is cleared only by a start marker, so without one
                // the next frame's characters are appended to the last code.
                switch (c)
                {
                    // Used to delineate the beginning of a reply sequence 
                    // from  the card reader.
                    case (char)0x01:
                    case '\n':

                        data = string.Empty;
                        break;

                    case (char)0x02:

                        if (Model == CardReaderModel.Deister)
                        {
                            data = string.Empty;
                        }
                        else
                        {
                            // data is null until a start marker arrives; processCardInfo treats
                            // null as empty and skips it.
                            processCardInfo(data);
                        }
                        break;

                    // Used to delineate the end of a reply sequence from the 
                    // card reader.
                    case (char)0x003:

                        if (Model == CardReaderModel.Deister)
                        {
                            processCardInfo(data);
                        }
                        break;

                    case '\r':

                        processCardInfo(data);
                        break;

                    default:

                        data += c;
                        break;
                }
            }
        }

        /// <summary>
        /// Decodes the raw RF data sent from the card.
        /// </summary>
        /// <param name="Data">The RF string.</param>
        /// <returns>A 64-bit unsigned integer.</returns>
        private ulong CardData(string Data)
        {
            // Convert the leading hex digits into an integer.
            string _data = Data.Substring(0, 12);
            // Reads the first 12 hex digits (48 bits); non-hex text throws FormatException.
            return Convert.ToUInt64(_data, 16);
        }

        /// <summary>
        /// Isolates and returns the 16-bit access code maintained in the 
        /// card RF data.
        /// </summary>
        /// <param name="Data">The RF data string.</param>
        /// <returns>A 16-bit unsigned int.</returns>
        protected virtual UInt64 DecodeAccessCode(string Data)
        {
            // Only 14-character frames decode. Any other length gives 0, which suppresses
            // OnCardScanned. Example: leading digits "00000002468A" give 0x2468A, then >>1 gives
            // 0x12345, and the mask leaves 0x2345 = 9029.
            if (Data.Length == 14)
            {
                UInt64 _result = CardData(Data);

                // Shift over 1
                _result = _result >> 1;

                // Mask bits
                return _result & 0xffff;
            }

            return 0;
        }

        /// <summary>
        /// Isolates and returns the 4-bit site code contained in the card RF
        /// data.
        /// </summary>
        /// <param name="Data">The RF data.</param>
        /// <returns>A 4-bit unsigned int.</returns>
        protected virtual UInt64 DecodeSiteCode(string Data)
        {
            // Takes bits 17 to 20. Example: 0x2468A >> 17 = 1, so the site code is 1.
            if (Data.Length == 14)
            {
                UInt64 _result = CardData(Data);

                // Shift over 17 to get the upper 4 bits.
                _result = _result >> 17;

                // Mask off those bits
                return _result & 0xf;
            }

            return 0;
        }

        private void processDeister(string RFIDCode)
        {
            SiteCode = 0;
            // Frames shorter than 12 characters leave AccessCode 0, so no event is raised.
            if (RFIDCode.Length < 12)
            {
                AccessCode = 0;
                return;
            }
            // Uses hex digits 4 to 11 and keeps bits 7 to 22. Example: "00012380" is 0x12380, and
            // >>7 gives 0x247 = 583.
            RFIDCode = RFIDCode.Substring(4, 8);

            Trace.WriteLine(string.Format("Deister: {0}", RFIDCode));

            UInt64 RFIDValue = Convert.ToUInt64(RFIDCode, 16) >> 7;
        
            Trace.WriteLine(string.Format("RFID value: {0}", RFIDValue));

            AccessCode = RFIDValue & 0xffff;

            Trace.WriteLine(string.Format("Access Code: {0}", AccessCode));
        }

        private void processPatriot(string text)
        {
            SiteCode = 0;
            if (text.Length < 22)
            {
                AccessCode = 0;
                return;
            }

            // Uses hex digits 18 to 21 and keeps the low 12 bits. Example: "1ABC" gives 0xABC =
            // 2748.
            string bytes = text.Substring(18, 4);

            Trace.WriteLine(string.Format("bytes: {0}", bytes));

            // Convert from hex to value.
            UInt64 RFIDValue = UInt64.Parse(bytes, 
                System.Globalization.NumberStyles.HexNumber);

            // Keep only the last 12 bits.
            UInt64 _mask = 0xfff;
            AccessCode = RFIDValue & _mask;

            Trace.WriteLine(string.Format("Access Code: {0}", AccessCode));
        }

        private void processCardInfo(string RFIDcode)
        {
            try
            {
                // Don't scan an empty string.
                if (string.IsNullOrEmpty(RFIDcode))
                {
                    Trace.WriteLine("Empty RFID string");
                    return;
                }
                
                // Cleared before decoding and restored in the finally block, even if a parse
                // throws. Parse errors still propagate to the caller.
                CanScan = false;

                Trace.WriteLine(RFIDcode);

                switch (Model)
                {
                    case CardReaderModel.TRES:

                        SiteCode = 0;
                        AccessCode = GetTag(RFIDcode);
                        break;

                    case CardReaderModel.HID:

                        SiteCode = DecodeSiteCode(RFIDcode);
                        AccessCode = DecodeAccessCode(RFIDcode);
                        break;

                    case CardReaderModel.Deister:

                        processDeister(RFIDcode);
                        break;

                    case CardReaderModel.Simple:

                        SiteCode = 0;
                        // Simple frames are parsed as decimal and kept at full 64-bit width.
                        AccessCode = Convert.ToUInt64(RFIDcode);
                        break;

                    case CardReaderModel.Patriot:

                        processPatriot(RFIDcode);
                        break;    

                    default:

                        SiteCode = 0;
                        // Parsed as decimal, then cut to 16 bits. Example: "70000" gives 70000 &
                        // 0xffff = 4464.
                        AccessCode = Convert.ToUInt64(RFIDcode) & 0xffff;
                        break;
                }

                // Invoke OnCardScanned event.
                if (AccessCode != 0) DoCardScanned();
            }
            finally
            {
                CanScan = true;
            }
        }

        /// <summary>
        /// Decodes the TRES tag number from the RF data. 
        /// </summary>
        /// <param name="Data">The RF data.</param>
        /// <returns>An unsigned 64-bit integer.</returns>
        private ulong GetTag(string Data)
        {
            if (Data.Length != 24) return 0;

            // Only 24-character frames decode. Hex digits 4 to 8 are shifted right 3 and cut to 16
            // bits. Example: "1234F" is 0x1234F, and >>3 gives 0x2469 = 9321.
            string D = Data.Substring(4, 5);
            ulong Value = Convert.ToUInt64(D, 0x10);

            ulong _rv = Value >> 3;
            _rv &= 65535; // 16 bits

            return _rv;
        }

        protected virtual void DoCardScanned()
        {
            try
            {
                // Handler exceptions are traced and not rethrown, so scanning resumes afterwards.
                if (this._oncardscanned != null)
                {
                    this._oncardscanned(this);
                }
            }
            catch (Exception _e)
            {
                Trace.WriteLine(_e.ToString());
            }
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
