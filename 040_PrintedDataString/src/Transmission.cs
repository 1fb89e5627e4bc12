/*
 * Abstract base for an output channel: a subclass fills the protected settings in its constructor,
 * and the read-only properties expose them to the code that builds and sends messages.
 */
namespace PrintedDataString
{
    abstract class Transmission
    {
        protected bool pEnabled;
        protected string pDecimalSeparator;
        protected bool pChecksum;
        protected Protocol pProtocol;
        protected bool pExcludeACKNACK;
        protected int pTimeoutACKNACK;
        protected int pInterval;
        protected int pPeriod;

        public bool Enabled
        {
            get { return this.pEnabled; }
        }

        public string DecimalSeparator
        {
            get { return this.pDecimalSeparator; }
        }

        public bool Checksum
        {
            get { return this.pChecksum; }
        }

        public Protocol Protocol
        {
            get { return this.pProtocol; }
        }

        public bool ExcludeACKNACK
        {
            get { return this.pExcludeACKNACK; }
        }

        public int TimeoutACKNACK
        {
            get { return this.pTimeoutACKNACK; }
        }

        public int Interval
        {
            get { return this.pInterval; }
        }

        public int Period
        {
            get { return this.pPeriod; }
        }

        public abstract void Start();

        public abstract void Stop();

        /// <summary>
        /// In NetworkTransmission, SendPrintedData sends the stored records, while SendPrintingData
        /// sends only the current weighing, once, without storing or deleting anything.
        /// </summary>
        public abstract void SendPrintedData();

        public abstract void SendPrintingData();
    }
}
