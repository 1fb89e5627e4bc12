/*
 * Serves the PIO commands for digital inputs and outputs through IOManager, which addresses each
 * point by its number as text. Single-point commands (SO, RO, TO, TI) take the number in data,
 * strip leading zeros and check it against IOManager's list. LO and LI pack whole groups into hex
 * text, and WO unpacks the same ten-character output layout back into output states. The groups
 * are the points numbered 1-2, 101 up, 201 up and 301 up; a group is handled only when its first
 * point exists. A scale name, or a value where none is expected, makes the answer "??".
 */
using System;
using System.Collections.Generic;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;
using Log;

namespace TransmissionManager.Commands
{
    /// <summary>
    /// Classe dedicata ai comandi relativi a PIO
    /// </summary>
    class IOCMD
    {
        /// <summary>
        /// Codes routed here by InternalCmdManager; built once in the static constructor and must
        /// match the switch in ExecuteCommand.
        /// </summary>
        private static readonly List<string> pCommands;

        static IOCMD()
        {
            pCommands = new List<string>();
            pCommands.Add("SO");
            pCommands.Add("RO");
            pCommands.Add("TO");
            pCommands.Add("TI");
            pCommands.Add("LO");
            pCommands.Add("LI");
            pCommands.Add("WO");
        }

        /// <summary>
        /// Indica se il comando deve essere gestito da questa classe
        /// </summary>
        /// <param name="name">Nome del comando</param>
        /// <returns>Si/No</returns>
        public static bool ValidCommand(string name)
        {
            // Case-sensitive, exact match on the two-letter code.
            return pCommands.Contains(name);
        }

        /// <summary>
        /// Esegui il comando
        /// </summary>
        /// <param name="name">Nome del comando</param>
        /// <param name="data">Parametro principale del comando</param>
        /// <param name="scale">Bilancia associata al comando (vuota se non richiesto)</param>
        /// <param name="value">Valore da settare</param>
        /// <returns>Valore corrente o comunicazione dell'esito</returns>
        public static string ExecuteCommand(string name, string data, string scale, string value)
        {
            switch (name)
            {
                case "SO":
                    //Setta l'uscita n
                    return setOutput(data, scale, value);
                case "RO":
                    //Resetta l'uscita n                    
                    return resetOutput(data, scale, value);
                case "TO":
                    //Stato corrente dell'uscita specificata
                    return testOutput(data, scale, value);
                case "TI":
                    //Stato corrente dell'ingresso specificato
                    return testInput(data, scale, value);
                case "LO":
                    //Stato di tutte le uscite
                    return testAllOutput(data, scale, value);
                case "LI":
                    //Stato di tutti gli ingressi
                    return testAllInput(data, scale, value);
                case "WO":
                    //Setta l'uscita dato il loro parametro in esadecimale
                    return setAllOutput(data, scale, value);
                // Reached only for codes outside pCommands.
                default:
                    return "??";
            }
        }

        #region Private methods

        private static string setOutput(string dato, string bilancia, string valore)
        {
            // SO and RO accept only data: a value or a scale name gives "??". The digit check
            // keeps text like "A1" away from Convert.ToInt32; a digit string too large for Int32
            // would make it throw, and the catch in InternalCmdManager.ExecuteCommand turns that
            // into "??".
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && !string.IsNullOrEmpty(dato) && CustomConvert.IsDigit(dato))
            {
                //Eliminiamo eventuali 0 iniziali
                string temp = Convert.ToString(Convert.ToInt32(dato));
                // Lookup uses the normalised text, so "007" is checked as "7"; an output not in
                // the list gives "??" and nothing is written.
                if (IOManager.OutputList().Contains(temp))
                {
                    IOManager.SetOutput(temp, true);
                    return "OK";
                }
            }
            return "??";
        }

        private static string resetOutput(string dato, string bilancia, string valore)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && !string.IsNullOrEmpty(dato) && CustomConvert.IsDigit(dato))
            {
                //Eliminiamo eventuali 0 iniziali
                string temp = Convert.ToString(Convert.ToInt32(dato));
                // Same checks as SO, writing false; RO on an unknown output answers "??", not the
                // "-" that TO gives.
                if (IOManager.OutputList().Contains(temp))
                {
                    IOManager.SetOutput(temp, false);
                    return "OK";
                }
            }
            return "??";
        }

        private static string testOutput(string dato, string bilancia, string valore)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && !string.IsNullOrEmpty(dato))
            {
                // Non-digit data falls through to "??", while a valid number with no such output
                // answers "-", so a client can tell a bad request from a missing point.
                if (CustomConvert.IsDigit(dato))
                {
                    //Eliminiamo eventuali 0 iniziali
                    string temp = Convert.ToString(Convert.ToInt32(dato));
                    if (IOManager.OutputList().Contains(temp))
                    {
                        // Answers "1" when the output is on and "0" when it is off.
                        bool output = IOManager.GetOutput(temp);
                        if (!output)
                            return "0";
                        else
                            return "1";
                    }
                    else
                        return "-";
                }
            }
            return "??";
        }

        private static string testInput(string dato, string bilancia, string valore)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && !string.IsNullOrEmpty(dato))
            {
                if (CustomConvert.IsDigit(dato))
                {
                    //Eliminiamo eventuali 0 iniziali
                    string temp = Convert.ToString(Convert.ToInt32(dato));
                    // Mirrors TO over InputList and GetInput.
                    if (IOManager.InputList().Contains(temp))
                    {
                        bool input = IOManager.GetInput(temp);
                        if (!input)
                            return "0";
                        else
                            return "1";
                    }
                    else
                        return "-";
                }
            }
            return "??";
        }

        private static string testAllOutput(string dato, string bilancia, string valore)
        {
            // LO takes no arguments at all; any data, scale or value gives "??".
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(dato))
            {
                // One bit mask per group: exp_out for outputs 1-2, exp_j_out for 101-112, c10_out
                // for 201-212, cb40_out for 301-312; bit i stands for the group's base number plus
                // i.
                int out_ = 0, exp_out = 0;
                int exp_j_out = 0;
                int c10_out = 0, cb40_out = 0;

                // Placeholders match the width of each hex field, so a missing group still keeps
                // the answer ten characters long: 1 + 3 + 3 + 3.
                string ext = "-";
                string j = "---";
                string cb40 = "---";
                string cb40_2 = "---";

                // A group is reported only if its first output exists; within it, missing outputs
                // leave their bit at 0.
                if (IOManager.OutputList().Contains("1"))
                {
                    for (int i = 0; i < 2; i++)
                    {
                        out_ = i + 1;
                        if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                            if (IOManager.GetOutput(Convert.ToString(out_)))
                                exp_out |= (int)Math.Pow(2, i);
                    }
                    // Two bits fit one hex digit, 0 to 3; ToString("X") never returns an empty
                    // string, so PadLeft(1) leaves it as is.
                    ext = exp_out.ToString("X").PadLeft(1, '0');
                }

                if (IOManager.OutputList().Contains("101"))
                {
                    for (int i = 0; i < 12; i++)
                    {
                        out_ = 101 + i;
                        if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                            if (IOManager.GetOutput(Convert.ToString(out_)))
                                exp_j_out |= (int)Math.Pow(2, i);
                    }
                    // Twelve outputs give at most FFF; for example, outputs 101 and 103 on set
                    // bits 0 and 2, mask 5, text "005".
                    j = exp_j_out.ToString("X").PadLeft(3, '0');
                }

                if (IOManager.OutputList().Contains("201"))
                {
                    for (int i = 0; i < 12; i++)
                    {
                        out_ = 201 + i;
                        if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                            if (IOManager.GetOutput(Convert.ToString(out_)))
                                c10_out |= (int)Math.Pow(2, i);
                    }
                    cb40 = c10_out.ToString("X").PadLeft(3, '0');
                }

                if (IOManager.OutputList().Contains("301"))
                {
                    for (int i = 0; i < 12; i++)
                    {
                        out_ = 301 + i;
                        if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                            if (IOManager.GetOutput(Convert.ToString(out_)))
                                cb40_out |= (int)Math.Pow(2, i);
                    }
                    cb40_2 = cb40_out.ToString("X").PadLeft(3, '0');
                }

                // With only outputs 1 and 2 present and both on, the answer is "3" + "---" + "---"
                // + "---" = "3---------".
                return ext + j + cb40 + cb40_2;
            }
            return "??";
        }

        private static string testAllInput(string dato, string bilancia, string valore)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(dato))
            {
                int in_ = 0, exp_in = 0;
                int exp_j_in = 0;
                int c10_in = 0, cb40_in = 0;

                // Input groups have eight points, so the extended fields are two hex digits and
                // the answer is seven characters, 1 + 2 + 2 + 2; missing groups show "-" or "--".
                string ext = "-";
                string j = "--";
                string cb40 = "--";
                string cb40_2 = "--";

                if (IOManager.InputList().Contains("1"))
                {
                    for (int i = 0; i < 2; i++)
                    {
                        in_ = i + 1;
                        if (IOManager.InputList().Contains(Convert.ToString(in_)))
                            if (IOManager.GetInput(Convert.ToString(1 + i)))
                                exp_in |= (int)Math.Pow(2, i);
                    }
                    ext = exp_in.ToString("X").PadLeft(1, '0');
                }

                if (IOManager.InputList().Contains("101"))
                {
                    // Inputs 101-108 only; for example, 101 and 108 on give 1 + 128 = 129, written
                    // "81".
                    for (int i = 0; i < 8; i++)
                    {
                        in_ = 101 + i;
                        if (IOManager.InputList().Contains(Convert.ToString(in_)))
                            if (IOManager.GetInput(Convert.ToString(101 + i)))
                                exp_j_in |= (int)Math.Pow(2, i);
                    }
                    j = exp_j_in.ToString("X").PadLeft(2, '0');
                }

                if (IOManager.InputList().Contains("201"))
                {
                    for (int i = 0; i < 8; i++)
                    {
                        in_ = 201 + i;
                        if (IOManager.InputList().Contains(Convert.ToString(in_)))
                            if (IOManager.GetInput(Convert.ToString(201 + i)))
                                c10_in |= (int)Math.Pow(2, i);
                    }
                    cb40 = c10_in.ToString("X").PadLeft(2, '0');
                }

                if (IOManager.InputList().Contains("301"))
                {
                    for (int i = 0; i < 8; i++)
                    {
                        in_ = 301 + i;
                        if (IOManager.InputList().Contains(Convert.ToString(in_)))
                            if (IOManager.GetInput(Convert.ToString(301 + i)))
                                cb40_in |= (int)Math.Pow(2, i);
                    }
                    cb40_2 = cb40_in.ToString("X").PadLeft(2, '0');
                }

                return ext + j + cb40 + cb40_2;

            }
            return "??";
        }

        private static string setAllOutput(string dato, string bilancia, string valore)
        {
            // WO needs exactly ten characters in value, the same 1 + 3 + 3 + 3 layout that LO
            // returns, and no data or scale.
            if (!string.IsNullOrEmpty(valore) && valore.Length == 10 && string.IsNullOrEmpty(dato) && string.IsNullOrEmpty(bilancia))
            {
                // A conversion failure inside setAll gives "??"; a true result gives "OK".
                if (setAll(valore))
                    return "OK";
            }
            return "??";
        }

        /// <summary>
        /// Converte le stringa di bit in uscite digitali
        /// </summary>
        /// <param name="output">Stringa di bit da convertire</param>
        /// <returns>Risultato dell'operazione</returns>
        private static bool setAll(string output)
        {
            // ext holds the bits for outputs 1-2, j for 101-112, c10 for 201-212 and cb40 for
            // 301-312; these names differ from the LO variables for the same groups.
            string ext, j, c10, cb40;
            int out_ = 0;
            // All four fields are converted before any output is touched, so if HexToBinary throws
            // on one, no output has changed and the method returns false; the length check in
            // setAllOutput keeps every Substring in range.
            try
            {
                // PadLeft restores leading zeros to at least 2 or 12 characters; if "005" gives
                // "101", j becomes "000000000101".
                ext = RemoteCommands.Instance.HexToBinary(output.Substring(0, 1)).PadLeft(2, '0');
                j = RemoteCommands.Instance.HexToBinary(output.Substring(1, 3)).PadLeft(12, '0');
                c10 = RemoteCommands.Instance.HexToBinary(output.Substring(4, 3)).PadLeft(12, '0');
                cb40 = RemoteCommands.Instance.HexToBinary(output.Substring(7, 3)).PadLeft(12, '0');
            }
            catch
            {
                return false;
            }

            // Bits are read from the right end: character Length-1-i drives output base+i, the
            // same mapping LO uses. With ext "11" both outputs 1 and 2 turn on; a longer ext has
            // only its last two characters used.
            if (IOManager.OutputList().Contains("1"))
                for (int i = 0; i < 2; i++)
                {
                    out_ = i + 1;
                    if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                        IOManager.SetOutput(Convert.ToString(out_), RemoteCommands.Instance.ToBool(ext[ext.Length - 1 - i]));
                }

            if (IOManager.OutputList().Contains("101"))
                for (int i = 0; i < 12; i++)
                {
                    out_ = i + 101;
                    // Outputs missing from the list are skipped, and a whole group is skipped when
                    // its first output is absent, leaving its three hex characters unused.
                    if (IOManager.OutputList().Contains(Convert.ToString(out_)))

                        IOManager.SetOutput(Convert.ToString(out_), RemoteCommands.Instance.ToBool(j[j.Length - 1 - i]));
                }
            if (IOManager.OutputList().Contains("201"))
                for (int i = 0; i < 12; i++)
                {
                    out_ = i + 201;
                    if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                        IOManager.SetOutput(Convert.ToString(out_), RemoteCommands.Instance.ToBool(c10[c10.Length - 1 - i]));
                }

            if (IOManager.OutputList().Contains("301"))
                for (int i = 0; i < 12; i++)
                {
                    out_ = i + 301;
                    if (IOManager.OutputList().Contains(Convert.ToString(out_)))
                        IOManager.SetOutput(Convert.ToString(out_), RemoteCommands.Instance.ToBool(cb40[cb40.Length - 1 - i]));
                }

            // True even when no group exists and nothing was written.
            return true;
        }
        #endregion

    }
}
