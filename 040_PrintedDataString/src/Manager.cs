using System;
using System.Collections.Generic;
using PrintedDataString.Configuration.Network;
using PrintedDataString.Configuration.Serial;

namespace PrintedDataString
{
    /// <summary>
    /// Runs the printed data string transmissions the configuration enables (serial port and TCP
    /// listener) and collects their answers. ONREQUEST sends each weighing when it is made; SPOOL
    /// stores the weighings (table TxWeighing), sends them after each weighing and again when the
    /// client asks with ENQ; ARCHIVE stores them and sends them only on ENQ.
    /// </summary>
    public class Manager
    {
        public static string ENQ = "\u0005";
        public static string EOT = "\u0004";
        public string ACK = "\u0006";

        private static readonly Manager instance = new Manager();
        public static Manager Instance
        {
            get { return instance; }
        }

        private readonly List<Transmission> pTransmissions = new List<Transmission>();
        private readonly object pSync = new object();

        /// <summary>
        /// Set while a weighing is being sent, so the listeners leave the answers to the sender.
        /// </summary>
        public bool Wait { get; set; }

        /// <summary>
        /// The weighings table the stored records refer to, and its key.
        /// </summary>
        public string WeighingTableName = "Weighing";
        public string IdWeighingTableName = "Id";

        /// <summary>
        /// Raised when a record was not acknowledged after its three attempts.
        /// </summary>
        public event EventHandler NoAckReceived;

        /// <summary>
        /// True when a running transmission sends stored records (SPOOL or ARCHIVE), so each
        /// weighing must be stored for it.
        /// </summary>
        public bool SaveData
        {
            get
            {
                lock (pSync)
                {
                    return pTransmissions.Exists(t => t.Protocol != Protocol.ONREQUEST);
                }
            }
        }

        private Manager()
        {
        }

        /// <summary>
        /// Builds and starts the enabled transmissions; a running set is stopped first.
        /// </summary>
        public void Start()
        {
            Stop();
            lock (pSync)
            {
                try
                {
                    SerialCfg serial = SerialCfgDbManager.SerialCfgDbMgr.Configuration;
                    if (serial != null && (serial.param_Enabled ?? false))
                        pTransmissions.Add(new SerialTransmission(serial));
                    NetworkCfg network = NetworkCfgDbManager.NetworkCfgDbMgr.Configuration;
                    if (network != null && (network.param_Enabled ?? false))
                        pTransmissions.Add(new NetworkTransmission(network));
                    foreach (Transmission transmission in pTransmissions)
                        transmission.Start();
                }
                catch (Exception ex)
                {
                    Log.LogFile.StoreError(ex);
                }
            }
        }

        public void Stop()
        {
            lock (pSync)
            {
                foreach (Transmission transmission in pTransmissions)
                    transmission.Stop();
                pTransmissions.Clear();
            }
        }

        /// <summary>
        /// Sends the current weighing on the ONREQUEST transmissions.
        /// </summary>
        public void SendPrintingData()
        {
            send(Protocol.ONREQUEST, t => t.SendPrintingData());
        }

        /// <summary>
        /// After a stored weighing: SPOOL sends the stored records.
        /// </summary>
        public void SendPrintedData()
        {
            send(Protocol.SPOOL, t => t.SendPrintedData());
        }

        private void send(Protocol protocol, Action<Transmission> sending)
        {
            lock (pSync)
            {
                Wait = true;
                try
                {
                    foreach (Transmission transmission in pTransmissions.FindAll(t => t.Protocol == protocol))
                        sending(transmission);
                }
                catch (Exception ex)
                {
                    Log.LogFile.StoreError(ex);
                }
                finally
                {
                    Wait = false;
                }
            }
        }

        public void OnAck(object sender, EventArgs e)
        {
        }

        public void OnNoAck(object sender, EventArgs e)
        {
            EventHandler handler = NoAckReceived;
            if (handler != null)
                handler(sender, e);
        }
    }
}
