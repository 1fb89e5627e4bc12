/*
 * Sends framed commands to a device over a serial port and reads back its reply, behind one shared
 * instance. The port is opened through the public sel_scale overload, and the opened flag guards
 * every later send. manda_com_bil builds a frame of header, payload and checksum, byte-stuffs it
 * with the escape helpers, and writes it. It then polls for the reply, validates it and unstuffs
 * it into the caller's buffer. A packet counter per destination address links each reply to its
 * request.
 */
using System;
using System.Threading;
using System.IO.Ports;


namespace TestSoltarex
{
    public delegate void UpdateLabelFindDelegate(byte address, bool find, byte nSlot);
    public delegate void UpdateLabelPlayDelegate(byte state);

    /// <summary>
    /// Singleton: the private constructor and the static readonly field mean every caller shares
    /// one port, one open flag and one packet counter.
    /// </summary>
    public class option_bil
    {
        /// <summary>
        /// Framing bytes: CMA_END delimits a frame, and CMA_END or CMA_ESC inside a frame is sent
        /// as CMA_ESC followed by CMA_ESC_END or CMA_ESC_ESC.
        /// </summary>
        const Byte CMA_END = 192;
        const Byte CMA_ESC = 219;
        const Byte CMA_ESC_END = 220;
        const Byte CMA_ESC_ESC = 221;
        //
        // Gestione della connessione col display bilancia
        //
        private static readonly option_bil instance = new option_bil();
        public static option_bil Instance
        {
            get
            {
                return instance;
            }
        }
        // Costruttore "privato" per implementazione singleton
        private option_bil()
        {
        }
        //
        bool ins_crc16 = false;
        //
        // Apertura porta seriale
        //
        byte com_no = 1;
        int baud = 38400;
        private System.IO.Ports.SerialPort serialPort1;
        bool opened = false;
        byte current_dest = 0;
        byte pack_no = 0;
        /// <summary>
        /// Opens the port only if it is not already open, so repeated calls reuse it; any exception
        /// while opening returns false and leaves opened unset.
        /// </summary>
        private bool sel_scale()
        {
            try
            {
                if (!opened) // close precedente
                {
                    serialPort1 = new System.IO.Ports.SerialPort();
                    serialPort1.ReadTimeout = 1000;
                    serialPort1.WriteTimeout = 1000;
                    serialPort1.BaudRate = baud;
                    serialPort1.DataBits = 8;
                    serialPort1.Parity = System.IO.Ports.Parity.None;
                    // Ports above 9 get the device-path prefix; the "#" format prints com_no with
                    // no padding.
                    if (com_no > 9)
                        serialPort1.PortName = String.Format("\\$device\\COM{0:#}", com_no);
                    else
                        serialPort1.PortName = String.Format("COM{0:#}", com_no);
                    serialPort1.Open();
                    opened = true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        // Chiusura e uscita
        public bool sel_scale(Byte ncom, int sel_baud)
        {
            // The old port is closed first so the new COM number and baud rate take effect on
            // reopen.
            if (opened)
                unsel_scale();
            com_no = ncom;
            baud = sel_baud;
            return sel_scale();
        }
        public void unsel_scale()
        {
            if (!opened)
                return;
            serialPort1.Close();
            serialPort1.Dispose();
            opened = false;
        }
        //
        // PROTOCOLLO CMA
        //
        private int cma_inscar(byte[] s, int offset, byte c)
        {
            int n_insert = 1;
            if (c == CMA_END)  // CMA_END
            {
                s[offset] = CMA_ESC; // CMA_ESC
                s[offset + 1] = CMA_ESC_END;
                n_insert = 2;
            }
            else if (c == CMA_ESC)  // CMA_ESC
            {
                s[offset] = CMA_ESC; // CMA_ESC
                s[offset + 1] = CMA_ESC_ESC;
                n_insert = 2;
            }
            else
                s[offset] = c;
            return n_insert;
        }
        /// <summary>
        /// Reverses cma_inscar: an escape pair yields the original byte and consumes 2; a CMA_ESC
        /// followed by anything else is returned as is and consumes 1.
        /// </summary>
        private int cma_getcar(byte[] s, int offset, ref byte c)
        {
            int n_read = 1;
            if (s[offset] == CMA_ESC)
            {
                if (s[offset + 1] == CMA_ESC_END)
                {
                    c = CMA_END;
                    n_read = 2;
                }
                else if (s[offset + 1] == CMA_ESC_ESC)
                {
                    c = CMA_ESC;
                    n_read = 2;
                }
                else
                    c = s[offset];
            }
            else
                c = s[offset];
            return n_read;
        }
        /// <summary>
        /// Returns the two's complement of the byte sum, so sum plus checksum is 0 mod 256; e.g.
        /// sum 0x30 gives 0xD0, and sum 0 gives 256, cast to 0.
        /// </summary>
        private byte calcola_crc_cma(byte[] buf, int len)
        {
            byte crc = 0;
            for (int i = 0; i < len; i++)
                crc = (byte)(crc + buf[i]);
            return ((byte)(256 - crc));
        }
        private bool controlla_crc_cma(byte[] buf, int len)
        {
            byte crc = 0;
            int i = 0;
            for (; i < len; i++)
                crc = (byte)(crc + buf[i]);
            // Sum 0 means valid, unless the checksum byte itself was stuffed: a 0xC0 checksum sent
            // as DB DC adds 0xB7 instead of 0xC0, leaving 0xF7; a 0xDB checksum sent as DB DD adds
            // 0xB8 instead of 0xDB, leaving 0xDD.
            if (crc == 0 || (crc == 0xF7 && buf[i - 1] == 0xDC && buf[i - 2] == 0xDB) || (crc == 0xDD && buf[i - 1] == 0xDD && buf[i - 2] == 0xDB))
                return (true);
            else
               return (false);
        }
        /// <summary>
        /// Returns 1 when a reply with a valid checksum and matching packet number is copied to
        /// bufrx, else 0; bufrx[0] gets the reply's byte count and the payload follows from
        /// bufrx[1].
        /// </summary>
        public int manda_com_bil(byte n_bil, byte[] buftx, uint nbyte_tx, byte[] bufrx, uint nbyte_rx)
        {
            byte com_comp = buftx[0];
            byte[] bufcom = new byte[80];
            byte[] bufreply = new byte[80];
            int boffs = 0;
            bool crc16_inserted = false;
            byte[] buf_crc16 = new byte[2];
            if (opened == false)
                return (0);
            // A new destination restarts numbering at 0; within one address the counter runs 1 to
            // 63.
            if (current_dest != n_bil) // nuovo indirizzo
            {
                current_dest = n_bil;
                pack_no = 0;
            }
            // Attenzione: nuovo frame msg 0 del cma protocol
            bufcom[boffs++] = CMA_END;
            boffs += cma_inscar(bufcom, boffs, n_bil);
            boffs += cma_inscar(bufcom, boffs, 0);
            boffs += cma_inscar(bufcom, boffs, (byte)nbyte_tx);
            // The top bit is set on the packet number; the reply check compares only its low 7
            // bits.
            boffs += cma_inscar(bufcom, boffs, (byte)(pack_no + 128));
            // The CRC16 covers the unstuffed header bytes then the payload, and is added only for
            // commands whose first byte is 32 or more.
            if (ins_crc16 && com_comp >= 32)
            {
                byte[] tmpcrc = new byte [4];

                tmpcrc [0] = n_bil;
                tmpcrc [1] = 0;
                tmpcrc [2] = (byte)nbyte_tx;
                tmpcrc [3] = (byte)(pack_no + 128); 

                ushort crc = crc16.GetCRC16 (0, tmpcrc, 0, 4);                
                crc = crc16.GetCRC16(crc, buftx, 0, (int)nbyte_tx);                
                option_scale.Instance.ins_int_big_endian(buf_crc16, 0, crc);
                crc16_inserted = true;                
            }
            for (int i = 0; i < nbyte_tx; i++)
                boffs += cma_inscar(bufcom, boffs, buftx[i]);
            if (crc16_inserted)
            {
                boffs += cma_inscar(bufcom, boffs, buf_crc16[0]);
                boffs += cma_inscar(bufcom, boffs, buf_crc16 [1]);
            }
            // The one-byte checksum is summed over the already stuffed bytes, leading CMA_END
            // included, which is why the receiver checks the raw received bytes.
            boffs += cma_inscar(bufcom, boffs, calcola_crc_cma(bufcom, boffs));
            bufcom[boffs++] = CMA_END;
            try
            {
                // Fino a due tentativi
                for (int n_try=0; n_try<2; n_try++)
                {
                    int to_read = 0;
                    int limit = 10;
                    serialPort1.Write(bufcom, 0, boffs);
                    // Polls up to 10 times at 20 ms and stops early once the pending byte count is
                    // nonzero and unchanged between two polls.
                    while (limit-- != 0)
                    {
                        if (to_read != 0 && serialPort1.BytesToRead == to_read)
                            break;
                        to_read = serialPort1.BytesToRead;
                        Thread.Sleep(20);
                    }
                    if (serialPort1.BytesToRead != 0)
                    {
                        int nchar = serialPort1.Read(bufreply, 0, to_read);
                        if (nchar > 0)
                        {
                            byte b=0, cmd_res_echo=0, pack_no_2=0, n_byte=0;
                            // nchar-1 leaves out the closing CMA_END, but the opening one at index
                            // 0 is still summed, matching how the sent checksum was built.
                            if (controlla_crc_cma(bufreply, nchar-1))
                            {
                                int coffs=1;
                                // Salta flag begin 
                                coffs += cma_getcar(bufreply, coffs, ref cmd_res_echo);
                                coffs += cma_getcar(bufreply, coffs, ref b);
                                coffs += cma_getcar(bufreply, coffs, ref n_byte);
                                coffs += cma_getcar(bufreply, coffs, ref pack_no_2);
                                if ((pack_no_2 & 0x7F) == pack_no)
                                {
                                    bufrx[0] = n_byte;
                                    // Copies at most nbyte_rx-1 bytes, since slot 0 holds the
                                    // count.
                                    for (int i=0; i<n_byte && i + 1 < nbyte_rx; i++)
                                    {
                                       byte c=0;
                                       coffs += cma_getcar(bufreply, coffs, ref c);
                                       bufrx[i+1] = c;
                                    }
                                    // The counter advances on success and after failed attempts
                                    // alike, so the next request never reuses this number.
                                    pack_no++;
                                    if (pack_no > 63)
                                       pack_no=1;
                                    return(1);
                                }
                            }
                        }
                    }
                    // Riprova
                    Thread.Sleep(20);
                }
            }
            catch
            {
                // An exception returns 0 without advancing the packet counter.
                return (0);
            }
            // Risposta non valida
            pack_no++;
            if (pack_no > 63)
                pack_no=1;
            return(0);
        }
    }
}
