// Stand-in for a scale board on a serial line, answering the CMA protocol that TestSoltarex's
// option_bil/option_scale speak: frames in on stdin, answers out on stdout (ports.sh joins it to
// a pseudo-terminal named after the device's COM port). It keeps the board's state while it runs:
// board address (1; CONF/NBIL takes effect at the "&RES" reset), serial number (argument 1,
// default "0000", not yet programmed), DIP switch "1100", firmware "491040 R1.00", a parameter
// table, and 4 digital cells whose flash holds matricola, coefficient 1.0, address and baud code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

static class ScaleBoard
{
    const byte END = 192, ESC = 219, ESC_END = 220, ESC_ESC = 221;
    const int CELLS = 4;
    static byte address = 1;
    static byte[] serial = Encoding.ASCII.GetBytes("0000");
    static int resetStep;
    static readonly Dictionary<string, string> param = new Dictionary<string, string>();
    static readonly byte[][] cell = new byte[CELLS + 1][];
    static Stream output;

    static void Defaults()
    {
        param.Clear();
        param["BILAN/LEGALE"] = "SI";
        param["BILAN/BAUD"] = "38400";
        param["DIAG/EN_DIAG_CMA"] = "NO";
        param["CONF/NBIL"] = address.ToString();
    }

    static void Main(string[] args)
    {
        if (args.Length > 0) serial = Encoding.ASCII.GetBytes(args[0]);
        Defaults();
        for (int nc = 1; nc <= CELLS; nc++)
        {
            cell[nc] = new byte[1024];
            new byte[] { 0x24, 0x01, 0x00, 0x00, 0x10, (byte)nc }.CopyTo(cell[nc], 640);
            new byte[] { 0x3F, 0x80, 0x00, 0x00 }.CopyTo(cell[nc], 646);
            cell[nc][704] = (byte)nc;
            cell[nc][705] = 12;
        }
        Stream input = Console.OpenStandardInput();
        output = Console.OpenStandardOutput();
        List<byte> raw = new List<byte>();
        int b;
        while ((b = input.ReadByte()) != -1)
        {
            if (b != END) { raw.Add((byte)b); continue; }
            if (raw.Count > 0) Frame(raw);
            raw.Clear();
        }
    }

    static void Frame(List<byte> raw)
    {
        // raw holds what came between the two END bytes; the checksum makes the sum of the
        // opening END and every byte before the checksum, plus the checksum, 0 mod 256.
        List<byte> f = new List<byte>();
        int chkLen = 1;
        for (int i = 0; i < raw.Count; i++)
        {
            chkLen = 1;
            if (raw[i] == ESC && i + 1 < raw.Count && (raw[i + 1] == ESC_END || raw[i + 1] == ESC_ESC))
            {
                f.Add(raw[++i] == ESC_END ? END : ESC);
                chkLen = 2;
            }
            else
                f.Add(raw[i]);
        }
        int sum = END;
        for (int i = 0; i < raw.Count - chkLen; i++) sum += raw[i];
        if (f.Count < 5 || (byte)(sum + f[f.Count - 1]) != 0 || f[0] != address || f[2] != f.Count - 5)
            return;
        byte[] reply = Answer(f.GetRange(4, f[2]).ToArray());
        if (reply != null)
            Send(f[3], reply);
    }

    static void Send(byte pack, byte[] data)
    {
        List<byte> o = new List<byte> { END };
        Action<byte> put = c => { if (c == END) { o.Add(ESC); o.Add(ESC_END); } else if (c == ESC) { o.Add(ESC); o.Add(ESC_ESC); } else o.Add(c); };
        put(address); put(0); put((byte)data.Length); put((byte)(pack & 0x7F));
        foreach (byte c in data) put(c);
        int sum = 0;
        foreach (byte c in o) sum += c;
        put((byte)(256 - sum % 256));
        o.Add(END);
        output.Write(o.ToArray(), 0, o.Count);
        output.Flush();
    }

    static string[] Strings(byte[] d, int from)
    {
        return Encoding.ASCII.GetString(d, from, d.Length - from).Split('\0');
    }

    static readonly byte[] OK = { 0 };

    static byte[] Answer(byte[] d)
    {
        switch (d[0])
        {
            case 0x02: return Encoding.ASCII.GetBytes("491040 R1.00");
            case 0xF3: return d[1] == 1 ? serial : Encoding.ASCII.GetBytes(d[1] == 3 ? "1100" : "");
            case 0xF4: serial = new byte[Array.IndexOf(d, (byte)0, 2) - 2]; Array.Copy(d, 2, serial, 0, serial.Length); return OK;
            case 129: case 131: return OK;
            case 139:
                {
                    string[] s = Strings(d, 1);
                    param.TryGetValue(s[0] + "/" + s[1], out string v);
                    return Encoding.ASCII.GetBytes((v ?? "") + "\0");
                }
            case 140:
                {
                    string[] s = Strings(d, 1);
                    param[s[0] + "/" + s[1]] = s[2];
                    return OK;
                }
            case 143:
                if (Strings(d, 1)[0] != "pass_&CB") return new byte[] { 1 };
                Defaults();
                return OK;
            case 241:
                {
                    // "&RES" and its terminator, one character per request; the board restarts
                    // at the last one, taking the address stored in CONF/NBIL.
                    resetStep = d[1] == "&RES\0"[resetStep] ? resetStep + 1 : 0;
                    byte step = (byte)resetStep;
                    if (resetStep == 5)
                    {
                        resetStep = 0;
                        if (byte.TryParse(param["CONF/NBIL"], out byte a) && a > 0) address = a;
                    }
                    return new byte[] { step };
                }
            case 44: return OK;
            case 0x71: return new byte[] { CELLS, 0, 0 };
            case 0x24:
                {
                    byte[] w = new byte[11];
                    BitConverter.GetBytes(1234.5f).CopyTo(w, 0);
                    BitConverter.GetBytes(1200.5f).CopyTo(w, 4);
                    return w;
                }
            case 0x2B: return BitConverter.GetBytes(0.0125f);
            case 0x77: return d[1] >= 1 && d[1] <= CELLS ? new byte[] { 0, 0, 0, 0, 0, 0, cell[d[1]][704] } : null;
            case 0x7F:
                {
                    if (d[1] < 1 || d[1] > CELLS) return null;
                    byte[] c = cell[d[1]];
                    int adr = d.Length > 4 ? d[3] * 256 + d[4] : 0;
                    switch (d[2])
                    {
                        case 0x01: return new byte[] { c[704], 0x29 };
                        case (byte)'A': { byte[] r = new byte[d[5]]; Array.Copy(c, adr, r, 0, d[5]); return r; }
                        case 0x40: Array.Copy(d, 5, c, adr, d.Length - 5); return new byte[] { 1 };
                        default: return OK;
                    }
                }
        }
        return null;
    }
}
