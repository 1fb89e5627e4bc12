/*
 * Builds byte command frames for a scale board and its digital load cells and sends them through
 * option_bil.Instance.manda_com_bil. A zero return from that call is treated as a failed exchange.
 * On success, byte 0 of the reply buffer holds a count and the data starts at byte 1. Access to a
 * cell's flash wraps the cell command in a 0x7f prefix plus the cell number, addressed by the ADR_
 * constants. Parameter writes are bracketed by a 129 command and a 131 command, and each step must
 * be answered with the pair 1,0 before the next is sent. The overloads without n_bil forward to
 * the same methods using selected_scale, and the endian helpers convert the multi-byte flash
 * values.
 */
using System;
using System.Text;
using System.Threading;

namespace TestSoltarex
{
    public class option_scale
    {

        /// <summary>
        /// Byte addresses inside a cell's flash, used with leggi_flash_cella and
        /// scrivi_flash_cella. The matricola is read as 6 bytes, the coefficient as a 4-byte
        /// big-endian float, and address and baud rate as single bytes; the float slots are spaced
        /// 4 apart.
        /// </summary>
        private const UInt16 ADR_MATRICOLA = 640;
        private const UInt16 ADR_COEFFICENTE = 646;
        private const UInt16 ADR_CAMP_ZERO = 650;
        private const UInt16 ADR_CAMP_FS = 654;
        private const UInt16 ADR_PESO_FS = 658;
        private const UInt16 ADR_PESO_INTERM_C = 662;
        private const UInt16 ADR_CAMP_INTERM_C = 666;
        private const UInt16 ADR_PESO_INTER2_C = 670;
        private const UInt16 ADR_CAMP_INTER2_C = 674;
        private const UInt16 ADR_PESO_INTERM_S = 678;
        private const UInt16 ADR_CAMP_INTERM_S = 682;
        private const UInt16 ADR_PESO_INTER2_S = 686;
        private const UInt16 ADR_CAMP_INTER2_S = 690;
        private const UInt16 ADR_ADDRESS = 704;
        private const UInt16 ADR_BAUD_RATE = 705;
        private const UInt16 ADR_EXTRA_PROTOCOL = 714;

        /// <summary>
        /// Created once when the type is initialised; callers share this instance, so
        /// selected_scale set by one caller applies to all.
        /// </summary>
        static readonly option_scale instance = new option_scale();
        static public option_scale Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Starts at 0; every overload that takes no n_bil argument sends to this scale number.
        /// </summary>
        private byte _n_bil = 0;//id of the lib_com_bil
        public byte selected_scale
        {
            get { return _n_bil; }
            set { _n_bil = value; }
        }

        /// <summary>
        /// Sent by reset_scale one character per frame, the trailing zero included, so the reset
        /// takes five exchanges.
        /// </summary>
        static char[] reset_com = { '&','R','E','S','\x0000' };


      
        /// <summary>
        /// Uses selected_scale; buf must be large enough for the reply count, up to the size of the
        /// receive buffer.
        /// </summary>
        public int leggi_tipo_cella(byte nc, byte[] buf)
        {
            return leggi_tipo_cella(_n_bil, nc, buf);
        }


        public int leggi_tipo_cella(byte n_bil, byte nc, byte[] buf)
        {
            // The names are swapped here: ricevuti carries the outgoing frame and inviati receives
            // the reply.
            byte[] inviati = new byte[40];
            byte[] ricevuti = new byte[40];
            int n=0;
            var iter = 0;

            
            // The loop is left by break on a successful send or by return after repeated failures,
            // so n == 0 never causes an extra pass by itself.
            do
            {
                //chiede adr e tipo delle celle al master
                //risposta es: '\6' '\0' '\1' 0x29 '\3' 0
                //         6 adr cella 1 tipo2 cella3 0

                ricevuti[0] = 0x7f;
                ricevuti[1] = nc;
                ricevuti[2] = 0x01;
                // Frame is 0x7f, cell number, 0x01 (3 bytes); the reply count at inviati[0] tells
                // how many bytes follow and are copied to buf.
                if (option_bil.Instance.manda_com_bil(n_bil, ricevuti, 3, inviati, 30) != 0)
                {
                    //numero dati ricevuti
                    n = inviati[0];
                    for (var i = 0; i < n; i++)
                        buf[i] = inviati[i+1];                
                    break;
                }
                else
                {
                    // iter is tested before increment, so failures at iter 0 to 3 retry and the
                    // fifth failure returns 0: five attempts in total.
                    if (iter++ > 3)
                        return 0;//top
                }
                // The 200 ms pause only runs after a failed send, giving the board time before the
                // next attempt.
                System.Threading.Thread.Sleep(200);
                               
            } while (n == 0);//if include number of bytes received. Finchè el bilancia non risponde esco!

            return n;//numero dati ricevuti
        }

        /// <summary>
        /// Sends the single byte 0x2b and expects a float in reply bytes 1 to 4, read in host byte
        /// order.
        /// </summary>
        static public float leggi_conversione(byte n_bil)
        {
            byte[] erecettbuf = new byte[40];
            byte[] sinviabuf = new byte[40];
            sinviabuf[0] = 0x2b;
            if (option_bil.Instance.manda_com_bil(n_bil, sinviabuf, 1, erecettbuf, 5) == 0)
                return (float)0.00; //errore di lettura
            return BitConverter.ToSingle(erecettbuf, 1);
        }

        static public bool leggi_pesi_status(byte n_bil, ref float lordo, ref float netto, ref Int64 status)
        {
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0x24;

            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 12) == 0)
                return false;

            // The reply count must be at least 11: two 4-byte floats plus the status bytes.
            if (ricevuti[0] < 11)
                return false;//non ho ricevuto abbastanza dati

            // Lordo comes from bytes 1 to 4 and netto from bytes 5 to 8, both in host byte order.
            lordo = BitConverter.ToSingle(ricevuti, 1);
            netto = BitConverter.ToSingle(ricevuti, 5);
            // Byte 8 is shared with netto, which has already been read, so clearing it only
            // affects status. On a little-endian host status becomes bytes 9 to 11 shifted up by 8
            // bits; for example bytes 8 to 11 = AA,01,02,03 give 0x03020100.
            ricevuti[8] = 0;
            status = BitConverter.ToUInt32(ricevuti, 8);
            return true;
        }

        /// <summary>
        /// Sends 0xf3 with sub-code 1 and copies the reply's n data bytes into buf, returning n, or
        /// 0 if the send fails.
        /// </summary>
        static public int leggi_serial_number(byte n_bil, byte[] buf)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0xf3;
            inviati[1] = 1;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 2, ricevuti, 20) != 0)
            {
                //numero dati ricevuti
                n = ricevuti[0];
                for (int i = 0; i < n; i++)
                    buf[i] = ricevuti[i + 1];
            }

            return n;
        }

        /// <summary>
        /// Same 0xf3 request as leggi_serial_number but with sub-code 3; buf receives the reply
        /// count's worth of bytes.
        /// </summary>
        static public int leggi_dip_switch(byte n_bil, byte[] buf)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0xf3;
            inviati[1] = 3;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 2, ricevuti, 20) != 0)
            {
                //numero dati ricevuti
                n = ricevuti[0];
                for (int i = 0; i < n; i++)
                    buf[i] = ricevuti[i + 1];
            }
            return n;
        }

        /// <summary>
        /// Sends the single byte 0x02; the reply data is copied to buf and its length returned, 0
        /// on failure.
        /// </summary>
        static public int leggi_firmware_release(byte n_bil, byte[] buf)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0x02;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 20) != 0)
            {
                //numero dati ricevuti
                n = ricevuti[0];
                for (int i = 0; i < n; i++)
                    buf[i] = ricevuti[i + 1];
            }
            return n;
        }
        
        /// <summary>
        /// Sends 0x71 and accepts only a 3-byte reply. Of those bytes, byte 1 is skipped and bytes
        /// 2 and 3 are read as a little-endian UInt16; any other length or a failed send gives 0.
        /// </summary>
        public UInt16 leggi_stato_bilancia_digitale(byte n_bil)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0x71;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 30) != 0)
            {
                //numero dati ricevuti
                n = ricevuti[0];
                if (n == 3)
                    return this.conv_int_little_endian(ricevuti, 2);
            }
            return 0;
        }

        /// <summary>
        /// Uses the same 0x71 request as leggi_stato_bilancia_digitale but returns all three raw
        /// data bytes in buf.
        /// </summary>
        static public int leggi_ncelle_statobil(byte n_bil, byte[] buf)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0x71;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 20) != 0)
            {
                n = ricevuti[0];
                // A successful send with a count other than 3 returns 0 and leaves buf untouched.
                if (n != 3)
                    return 0;//errore
                //numero dati ricevuti
                for (int i = 0; i < n; i++)
                    buf[i] = ricevuti[i + 1];
            }
            return n;
        }

        /// <summary>
        /// Frame is 0x77 followed by the cell number; only replies of 6 or 7 data bytes are
        /// accepted and copied.
        /// </summary>
        static public int leggi_statocel_realadr(byte n_bil, byte ncel, byte[] buf)
        {
            int n = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 0x77;//W
            inviati[1] = ncel;
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 2, ricevuti, 20) != 0)
            {
                n = ricevuti[0];
                if( n != 6 && n != 7)
                    return 0;//errore
                //numero dati ricevuti
                for (int i = 0; i < n; i++)
                    buf[i] = ricevuti[i + 1];
            }
            return n;
        }

        static public bool scrivi_serial_number(byte n_bil, byte[] buf)
        {
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            // buf can be at most 37 bytes: 2 header bytes plus the data plus the zero terminator
            // must fit in the 40-byte frame.
            int n = buf.Length;
            inviati[0] = 0xf4;
            inviati[1] = 1;
            int i;
            for (i = 0; i < n; i++)
                inviati[i + 2] = buf[i];
            // After the loop i equals n, so the terminator lands right after the data; the frame
            // length n + 3 counts both header bytes and that terminator.
            inviati[i + 2] = 0;
            // Success requires a one-byte reply whose value is 0; any other reply or a failed send
            // gives false.
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, (uint)(n + 3), ricevuti, 2) != 0)
            {
                //numero dati ricevuti
                if (ricevuti[0] == 1 && ricevuti[1] == 0)//accettato
                    return true;
            }
            return false;
        }
        ///<summary>Returns an ASCII string from a full length (n.count char) of the array byte buf from the index, contained\nas an encoding of the specified array.</summary>        
        public static string ByteArrayToStr(byte[] buf, int index, int count)
        {
            // Each byte is decoded as ASCII; count bytes starting at index must exist in buf.
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetString(buf, index, count);
        }

        ///<summary>Returns an array of byte from an ASCII string</summary>        
        public static byte[] StrToByteArray(string str)
        {
            // Characters outside ASCII are encoded by ASCIIEncoding's replacement rule rather than
            // as their own code.
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(str);
        }


        /// <summary>
        /// Writes the ASCII bytes of p_2 at p[disp] followed by a zero byte and returns the bytes
        /// used. For example "CONF" occupies 4 bytes plus the terminator, so it returns 5.
        /// </summary>
        private int bytecpy(byte[] p, int disp, string p_2)
        {
            int n,i;
            byte[] buf = StrToByteArray(p_2);
            n = buf.Length;
            for (i = 0; i < n; i++)
                p[disp + i] = buf[i];
            p[disp+i] = 0;
            return n + 1;
        }

        /// <summary>
        /// Three exchanges in order: 129, then 140 with the zero-terminated menu, param and value,
        /// then 131. Each must get the reply 1,0, otherwise the method stops and returns false. If
        /// the second step fails, the closing 131 is not sent.
        /// </summary>
        public bool scrivi_parametro_bilancia(byte n_bil, string menu, string param, string new_val)
        {
            byte[] inviati = new byte[40], ricevuti = new byte[40];
            inviati[0] = 129; //disabilita scrittura e1prom
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 2) != 0)
            {
                if (ricevuti[0] == 1 && ricevuti[1] == 0)
                {
                    inviati[0] = 140;
                    int p = 1;
                    // Length example for "CONF","NBIL","7": p = 1 + 5 + 5 + 2 = 13 bytes sent.
                    // Together the three strings and their terminators must fit in the 40-byte
                    // frame.
                    p += bytecpy(inviati, p, menu);
                    p += bytecpy(inviati, p, param);
                    p += bytecpy(inviati, p, new_val);
                    if (option_bil.Instance.manda_com_bil(n_bil, inviati, (uint)p, ricevuti, 2) != 0)
                    { //setta menu
                        if (ricevuti[0] == 1 && ricevuti[1] == 0)
                        {
                            inviati[0] = 131;
                            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 2) != 0)
                            { //abilita scrittura e1prom
                                if (ricevuti[0] == 1 && ricevuti[1] == 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        public string leggi_parametro_bilancia(byte n_bil, string menu, string param)
        {
            int n = 0;
            int iter = 0;
            int p;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            // The frame is rebuilt on each pass: 139 followed by the zero-terminated menu and
            // param.
            do
            {
                p = 0;
                inviati[p++] = 139;
                p += bytecpy(inviati, p, menu);
                p += bytecpy(inviati, p, param);
                if (option_bil.Instance.manda_com_bil(n_bil, inviati, (uint)p, ricevuti, 30) != 0)
                {
                    //numero dati ricevuti
                    n = ricevuti[0];
                    if (n < 1)
                        return "";
                    // Returns the n - 1 bytes after the count as text, so the last reply byte is
                    // left out; for example a count of 4 yields 3 characters.
                    return ByteArrayToStr(ricevuti, 1, n -1);
                }
                else
                {
                    // Failures at iter 0 to 2 retry after 100 ms, and the fourth failure returns
                    // an empty string.
                    if (iter++ > 2)
                        return "";//top
                }
                System.Threading.Thread.Sleep(100);//per dare tempo alla scheda di rispondere dopo che scrivo in eprom
            } while (n == 0);//if include number of bytes received. Finchè el bilancia non risponde esco!

            return "";
        }




        /// <summary>
        /// The new number is sent as decimal text through the CONF/NBIL parameter, so it goes
        /// through the full 129/140/131 sequence.
        /// </summary>
        public bool scrivi_scale_number(byte n_bil, int new_no)
        {
            return scrivi_parametro_bilancia(n_bil, "CONF", "NBIL", new_no.ToString());
        }

        public bool reset_scale(byte n_bil)
        {
            var i = 0;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            for (i = 0; i < reset_com.Length; i++)
            {
                inviati[0] = 241;
                // Each frame is 241 plus one character of reset_com, sent in array order.
                inviati[1] = (byte)reset_com[i];
                // Only a one-byte reply whose value is not the step's position counted from 1
                // aborts the sequence. A failed send, or a reply of another length, moves on to
                // the next character.
                if (option_bil.Instance.manda_com_bil(n_bil, inviati, 2, ricevuti, 2) != 0)
                {
                    //numero dati ricevuti
                    if (ricevuti[0] == 1 && ricevuti[1] != i + 1)
                        return false;
                }
                Thread.Sleep(200);
            }
            return true;
        }

        public bool reset_digital_cells(byte n_bil)
        {
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 44;//,
            inviati[1] = 2;
            // The result only reflects whether the send of 44, 2 succeeded; the content of the
            // reply is not checked.
            return (option_bil.Instance.manda_com_bil(n_bil, inviati, 2, ricevuti, 2) != 0);
        }

        /// <summary>
        /// Follows the same 129 / command / 131 bracket as scrivi_parametro_bilancia, with 143
        /// carrying a fixed text argument in the middle step.
        /// </summary>
        public bool init_scale_param(byte n_bil)
        {
            int p;
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            inviati[0] = 129; //disabilita scrittura e1prom
            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 2) != 0)
            {
                if (ricevuti[0] == 1 && ricevuti[1] == 0)
                {
                    inviati[0] = 143; //inizializza memoria e2prom
                    p = 1;
                    p += bytecpy(inviati, p, "pass_&CB");
                    // p counts the command byte, the text and its terminator; p - 1 leaves the
                    // zero byte out of what is sent.
                    if (option_bil.Instance.manda_com_bil(n_bil, inviati, (uint)(p - 1), ricevuti, 2) != 0)
                    {
                        if (ricevuti[0] == 1 && ricevuti[1] == 0)
                        {
                            inviati[0] = 131;
                            if (option_bil.Instance.manda_com_bil(n_bil, inviati, 1, ricevuti, 2) != 0)
                            { //abilita scrittura e1prom
                                if (ricevuti[0] == 1 && ricevuti[1] == 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reverses the first len bytes in place: i moves up while len moves down, so for 4 bytes
        /// positions 0/3 and then 1/2 are swapped and the loop stops when they meet.
        /// </summary>
        private void swap_bytes(byte[] buf, byte len)
        {
            byte i;
            for (i = 0; i < len; i++)
            {
                --len;
                byte temp = buf[len];
                buf[len] = buf[i];
                buf[i] = temp;
            }
            return;
        }

        /// <summary>
        /// Reads 4 bytes starting at index as a big-endian float, reversing them first on a
        /// little-endian host.
        /// </summary>
        private  float conv_float_big_endian(byte[] buf, UInt16 index)
        {
            var ric = new byte[4];

            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            ric[2] = buf[index + 2];
            ric[3] = buf[index + 3];

            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);

            return BitConverter.ToSingle(ric,0); 
        }

        /// <summary>
        /// Writes val as 4 big-endian bytes at index to index+3; this is the layout
        /// leggi_coefficente reads back.
        /// </summary>
        private void ins_float_big_endian(byte[] buf, UInt16 index, float val)
        {
            var ric = new byte[4];
            ric = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            buf[index] = ric[0];
            buf[index + 1] = ric[1];
            buf[index + 2] = ric[2];
            buf[index + 3] = ric[3];
        }

        /// <summary>
        /// Reads two bytes as a little-endian UInt16; for example 0x34,0x12 gives 0x1234.
        /// </summary>
        public UInt16 conv_int_little_endian(byte[] buf, UInt16 index)
        {
            byte[] ric = new byte[2];
            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            if (!BitConverter.IsLittleEndian)
                swap_bytes(ric, 2);
            return BitConverter.ToUInt16(ric, 0);
        }
        /// <summary>
        /// Reads two bytes as a big-endian UInt16; for example 0x12,0x34 gives 0x1234.
        /// </summary>
        public UInt16 conv_int_big_endian(byte[] buf, UInt16 index)
        {
            byte[] ric = new byte[2];
            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 2);
            return BitConverter.ToUInt16(ric, 0);
        }

        /// <summary>
        /// Reads four bytes at index as a little-endian UInt32, swapping only on a big-endian host.
        /// </summary>
        public UInt32 conv_long_little_endian(byte[] buf, UInt16 index)
        {
            byte[] ric = new byte[4];
            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            ric[2] = buf[index + 2];
            ric[3] = buf[index + 3];
            if (!BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            return BitConverter.ToUInt32(ric, 0);//lo converte
        }

        /// <summary>
        /// Reads four bytes as a big-endian UInt32; 00,00,01,00 gives 256.
        /// </summary>
        public UInt32 conv_ulong_big_endian(byte[] buf, UInt16 index)
        {
            byte[] ric = new byte[4];
            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            ric[2] = buf[index + 2];
            ric[3] = buf[index + 3];
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            return BitConverter.ToUInt32(ric, 0);//lo converte
        }

        /// <summary>
        /// Same byte order as conv_ulong_big_endian but signed, so FF,FF,FF,FF gives -1.
        /// </summary>
        public Int32 conv_long_big_endian(byte[] buf, UInt16 index)
        {
            byte[] ric = new byte[4];
            ric[0] = buf[index];
            ric[1] = buf[index + 1];
            ric[2] = buf[index + 2];
            ric[3] = buf[index + 3];
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            return BitConverter.ToInt32(ric, 0);//lo converte
        }

        /// <summary>
        /// Writes val as four little-endian bytes at index; buf must have room up to index+3.
        /// </summary>
        public void ins_long_little_endian(byte[] buf, UInt16 index, UInt32 val)
        {
            byte[] ric = new byte[4];
            ric = BitConverter.GetBytes(val);
            if (!BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            buf[index] = ric[0];
            buf[index + 1] = ric[1];
            buf[index + 2] = ric[2];
            buf[index + 3] = ric[3];
           
        }
        /// <summary>
        /// Writes val as four big-endian bytes at index, most significant byte first.
        /// </summary>
        public void ins_long_big_endian(byte[] buf, UInt16 index, UInt32 val)
        {
            byte[] ric = new byte[4];
            ric = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 4);
            buf[index] = ric[0];
            buf[index + 1] = ric[1];
            buf[index + 2] = ric[2];
            buf[index + 3] = ric[3];
        }
        /// <summary>
        /// Writes val as two little-endian bytes, low byte first.
        /// </summary>
        public void ins_int_little_endian(byte[] buf, UInt16 index, UInt16 val)
        {
            byte[] ric = new byte[2];
            ric = BitConverter.GetBytes(val);
            if (!BitConverter.IsLittleEndian)
                swap_bytes(ric, 2);
            buf[index] = ric[0];
            buf[index + 1] = ric[1];
        }
        /// <summary>
        /// Writes val as two big-endian bytes, high byte first.
        /// </summary>
        public void ins_int_big_endian(byte[] buf, UInt16 index, UInt16 val)
        {
            byte[] ric = new byte[2];
            ric = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                swap_bytes(ric, 2);
            buf[index] = ric[0];
            buf[index + 1] = ric[1];
        }


        /// <summary>
        /// Reads the four low nibbles as decimal digits; for example 0x1234 gives 1234. Nibbles
        /// above 9 are not rejected, and bits above the fourth nibble are ignored.
        /// </summary>
        private int conv_bcd_bin(int val)
        {
            int dec;
            dec = val % 16;
            val /= 16;
            dec += (val % 16) * 10;
            val /= 16;
            dec += (val % 16) * 100;
            val /= 16;
            dec += (val % 16) * 1000;
            return dec;
        }

        public int abil_prog_flash_cella(byte n_bil, byte nc, bool extra_prot)
        {
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            int n = 0;
            int iter = 0;

            do
            {
                inviati[0] = 0x7f;
                inviati[1] = nc;
                inviati[2] = (byte)'B';        //vado in link a 19200 asincrono, 8, 1, nessuno
                byte len = 3;

                // Without extra_prot the frame gets two more bytes, 'C' and 'B', and grows from 3
                // to 5 bytes.
                if (!extra_prot)
                {
                    inviati[3] = (byte)'C';        //vado in link a 19200 asincrono, 8, 1, nessuno
                    inviati[4] = (byte)'B';        //vado in link a 19200 asincrono, 8, 1, nessuno
                    len = 5;
                }

                if (option_bil.Instance.manda_com_bil(n_bil, inviati, len, ricevuti, 30) != 0)
                {
                    //numero dati ricevuti
                    n = ricevuti[0];
                    break;
                }
                else
                {
                    // Four attempts in total, 100 ms apart; on success the reply count is
                    // returned, which may itself be 0.
                    if (iter++ > 2)
                    {
                        return 0;//top
                    }
                }
                System.Threading.Thread.Sleep(100);//per dare tempo alla scheda di rispondere

            } while (n == 0);//if include number of bytes received. Finchè el bilancia non risponde esco!
            return n;
        }

        /// <summary>
        /// Sends 0x7f, cell number, 'C' with up to four attempts. Returns the reply count, or 0
        /// when every attempt fails.
        /// </summary>
        public int disabil_prog_flash_cella(byte n_bil, byte nc)
        {
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            Int32 n = 0;
            int iter = 0;

            do
            {
                inviati[0] = 0x7f;
                inviati[1] = nc;
                inviati[2] = (byte)'C';
                if (option_bil.Instance.manda_com_bil(n_bil, inviati, 3, ricevuti, 30) != 0)
                {
                    //numero dati ricevuti
                    n = ricevuti[0];
                    break;                 
                }
                else
                    if (iter++ > 2)
                        return 0;//top
                System.Threading.Thread.Sleep(100);//per dare tempo alla scheda di rispondere
            } while (n == 0);//if include number of bytes received. Finchè el bilancia non risponde esco!
            return n;
        }

        //param int nc --> numero cella
        //param unsigned short adr
        //param unsigned char size
        //param unsigned char *buf input. Buffer to write
        //retval int, numero di bytes scritti.
        public int scrivi_flash_cella(byte n_bil, byte nc, UInt16 adr, byte size, byte[] buf)
        {
            // Frame is 0x7f, cell, 0x40, address high byte, address low byte, then size data
            // bytes, so size can be at most 35 to fit in 40 bytes.
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            Int32 n = 0;
            int iter = 0;
            do
            {
                    inviati[0] = 0x7f;
                    inviati[1] = nc;
                    inviati[2] = (byte)0x40;
                    // The address goes out big-endian; for example ADR_COEFFICENTE 646 is sent as
                    // 2 then 134.
                    inviati[3] = (byte)(adr / 256);
                    inviati[4] = (byte)(adr % 256);
                                        
                    // After the copy n equals size, so 5 + n is the full frame length; n is later
                    // overwritten with the reply count.
                    for(n=0;n<size;n++ )
                        inviati[5+n] = buf[n];

                    if (option_bil.Instance.manda_com_bil(n_bil, inviati, (uint)(5 + n), ricevuti, 30) != 0)
                    {
                        //numero dati ricevuti
                        n = ricevuti[0];
                        break;
                    }
                    else
                        if (iter++ > 2)
                            return 0;//top
                    System.Threading.Thread.Sleep(100);//per dare tempo alla scheda di rispondere
            } while (true);
            // Returns the reply's count byte, or 0 after four failed sends; the loop can only end
            // through break or return.
            return n;
        }
        //param int nc --> numero cella
        //param unsigned short adr
        //param unsigned char size
        //param unsigned char *buf output. Buffer to receive
        //retval int, numero di bytes ricevuti.
        public int leggi_flash_cella(byte n_bil, byte nc, UInt16 adr, byte size, byte[] buf)
        {

            // Frame is 0x7f, cell, 'A', address high, address low, size; the data that comes back
            // is copied to buf, as many bytes as the reply count says.
            byte[] ricevuti = new byte[40];
            byte[] inviati = new byte[40];
            Int32 n = 0;
            int iter = 0;

            do
            {
                inviati[0] = 0x7f;
                inviati[1] = nc;
                inviati[2] = (byte)'A';
                inviati[3] = (byte)(adr / 256);
                inviati[4] = (byte)(adr % 256);
                inviati[5] = size;


                
                if (option_bil.Instance.manda_com_bil(n_bil, inviati, 6, ricevuti, 30) != 0)
                {
                    //numero dati ricevuti
                    n = ricevuti[0];
                    for (var i = 0; i < n; i++)
                    {
                        buf[i] = ricevuti[i + 1];
                    }
                    break;
                }
                else
                {
                    // iter++ > 1 allows three attempts before giving up with 0.
                    if (iter++ > 1)
                        return 0;//top
                }
                System.Threading.Thread.Sleep(100);//per dare tempo alla scheda di rispondere
            } while (n == 0);//if include number of bytes received. Finchè el bilancia non risponde esco!
            return n;
        }

        ///<summary>
        ///Reads the matricola
        ///</summary>
        public bool leggi_matricola(byte n_bil, byte nc, ref string matr)
        {

            // Exactly 6 bytes must come back; the result uses BitConverter's hyphenated hex form,
            // so bytes 12,34,... read as "12-34-...".
            byte[] buf = new byte[40];

            //legge scala
            if (leggi_flash_cella(n_bil, nc, ADR_MATRICOLA, 6, buf) != 6)
                return false;
            matr = System.BitConverter.ToString(buf,0,6);
            return true;
        }
        public float leggi_coefficente(byte n_bil, byte nc)
        {
            byte[] ric = new byte[40];

            // Only a 4-byte reply is accepted; the manual swaps below reverse the big-endian bytes
            // the same way conv_float_big_endian does.
            if (4 == leggi_flash_cella(n_bil, nc, ADR_COEFFICENTE, 4, ric))
            {                
                if (BitConverter.IsLittleEndian)
                {//litte endi ->
                    byte aux = ric[3];
                    ric[3] = ric[0];
                    ric[0] = aux;
                    aux = ric[2];
                    ric[2] = ric[1];
                    ric[1] = aux;
                }
                return BitConverter.ToSingle(ric, 0);
            }
            // 0.0 is also returned when the read fails, so a zero coefficient and a failed read
            // look the same.
            return (float)0.0;
        }
        public int scrivi_coefficente(byte n_bil, byte nc, float val)
        {
            byte[] buf = new byte[40];
            // Stored big-endian so that leggi_coefficente reads back the same value; the return is
            // the write's reply count.
            ins_float_big_endian(buf, 0, val);
            return scrivi_flash_cella(n_bil, nc, ADR_COEFFICENTE, 4, buf);
        }
        public byte leggi_indirizzo(byte n_bil, byte nc)
        {
            byte[] buf = new byte[40];
            if (leggi_flash_cella(n_bil, nc, ADR_ADDRESS, 1, buf) == 1)
            {
                return buf[0];
            }
            // 0xFF marks a failed read, so it cannot be told apart from a cell whose stored
            // address is 0xFF.
            return 0xFF;
        }
        public int scrivi_indirizzo(byte n_bil, byte nc, byte adr)
        {
            byte[] buf = new byte[40];
            buf[0] = adr;
            return scrivi_flash_cella(n_bil, nc, ADR_ADDRESS,1, buf);
        }
        public int leggi_baud_rate_cella(byte n_bil, byte nc)
        {
            byte[] buf = new byte[40];
            if (leggi_flash_cella(n_bil, nc, ADR_BAUD_RATE, 1, buf) == 1)
            {
                // Stored code to baud: 4 is 115200, 12 is 38400 and 24 is 19200; any other code is
                // reported as 38400, and 0 is returned only when the read fails.
                switch (buf[0])
                {
                    case 4:
                        return 115200;
                    case 12:
                        return 38400;
                    case 24:
                        return 19200;
                    default:
                        return 38400;
                }
            }
            return 0;
        }
        public bool scrivi_baud_rate_cella(byte n_bil, byte nc, int baud)
        {
            byte[] buf = new byte[40];
            // Only the three rates from leggi_baud_rate_cella map to a code; any other rate
            // returns false without sending.
            switch(baud)
            {
                case 19200:
                    buf[0] = 24;
                    break;
                case 38400:
                    buf[0] = 12;
                    break;
                case 115200:
                    buf[0] = 4;
                    break;
                default:
                    return false;
            } 
            
            // Any reply count above zero is treated as success.
            return scrivi_flash_cella(n_bil, nc, ADR_BAUD_RATE, 1, buf) > 0;
        }

        //  SCALE
        public float leggi_conversione()
        {
            // This and the following overloads down to the end of the class pass selected_scale as
            // n_bil and return the target method's result unchanged.
            return leggi_conversione(_n_bil);
        }

        public bool leggi_pesi_status(ref float lordo, ref float netto, ref Int64 status)
        {
            return leggi_pesi_status(_n_bil, ref lordo, ref netto, ref status);
        }

        public int leggi_serial_number(byte[] buf)
        {
            return leggi_serial_number(_n_bil, buf);
        }
        public int leggi_firmware_release(byte[] buf)
        {
            return leggi_firmware_release(_n_bil, buf);
        }
        public UInt16 leggi_stato_bilancia_digitale()
        {
            return leggi_stato_bilancia_digitale(_n_bil);
        }
        public int leggi_dip_switch(byte[] buf)
        {
            return leggi_dip_switch(_n_bil, buf);
        }

        public bool scrivi_serial_number(byte[] buf)
        {
            return scrivi_serial_number(_n_bil, buf);
        }

        public bool scrivi_scale_number(int new_no)
        {
            return scrivi_scale_number(_n_bil, new_no);
        }
        public bool reset_scale()
        {
            return reset_scale(_n_bil);
        }
        public bool init_scale_param()
        {
            return init_scale_param(_n_bil);
        }

        public int leggi_ncelle_statobil(byte[] buf)
        {
            return leggi_ncelle_statobil(_n_bil, buf);
        }

        public bool leggi_matricola(byte nc, ref string matr)
        {
            return leggi_matricola(_n_bil, nc, ref matr);
        }
        public byte leggi_indirizzo(byte nc)
        {
            return leggi_indirizzo(_n_bil, nc);
        }

        public int scrivi_indirizzo(byte nc, byte adr)
        {
            return scrivi_indirizzo(_n_bil, nc, adr);
        }

        public bool reset_digital_cells()
        {
            return reset_digital_cells(_n_bil);
        }

        public float leggi_coefficente(byte nc)
        {
            return leggi_coefficente(_n_bil, nc);
        }

        public int abil_prog_flash_cella(byte nc, bool extra_prot)
        {
            // extra_prot is passed through unchanged; false selects the 5-byte enable frame.
            return abil_prog_flash_cella(_n_bil, nc, extra_prot);
        }

        public int disabil_prog_flash_cella(byte nc)
        {
            return disabil_prog_flash_cella(_n_bil, nc);
        }

        public int scrivi_coefficente(byte nc, float val)
        {
            return scrivi_coefficente(_n_bil, nc, val);
        }

        public int leggi_baud_rate_cella(byte nc)
        {
            return leggi_baud_rate_cella(_n_bil, nc);
        }

        public bool scrivi_baud_rate_cella(byte nc, int val)
        {
            // val must be 19200, 38400 or 115200, otherwise false is returned and nothing is sent.
            return scrivi_baud_rate_cella(_n_bil, nc, val);
        }

        public int leggi_statocel_realadr(byte ncel, byte[] buf)
        {
            return leggi_statocel_realadr(_n_bil, ncel, buf);
        }

        public string leggi_parametro_bilancia(string menu, string param)
        {
            return leggi_parametro_bilancia(_n_bil, menu, param);
        }

        public bool scrivi_parametro_bilancia(string menu, string param, string new_val)
        {
            // Goes through the same 129/140/131 sequence on the scale selected by selected_scale.
            return scrivi_parametro_bilancia(_n_bil, menu, param, new_val);
        }
    }
}
