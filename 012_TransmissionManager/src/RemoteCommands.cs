using System;
using System.Linq;
using System.Text;
using CbScale;
using ScaleDefinition;
using TransmissionManager.Commands;
using TransmissionManager.ExtensionPoint;
using TransmissionManager.Transmissions;

namespace TransmissionManager
{
    /// <summary>
    /// Reads a remote command received on a link and hands it to its handler. A command is a
    /// two-letter code, then an optional scale (letters joined by '+', e.g. "A+B"), an optional
    /// number (an output, an input, a cell, an XI sub-command) and, after a space, an optional
    /// value (ScaleCMD: "AT followed by a space and the tare"): "XBA" gross of scale A, "SO3" set
    /// output 3, "AT 12.5" preset tare, "XI10 B" select scale B, "WO 1004000000" set outputs.
    /// A code added by another plugin (TransmissionManager.AddCommand) is asked first, then the
    /// built-in commands (InternalCmdManager); the reply "??" means a refused command.
    /// </summary>
    public class RemoteCommands
    {
        public const char ValueSeparator = ' ';

        private static readonly RemoteCommands instance = new RemoteCommands();

        public static RemoteCommands Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// When true, replies other than "OK" and "??" wait for the receiver's ACK and carry no
        /// checksum.
        /// </summary>
        public bool AckNak { get; set; }

        public string ProcessCommand(string command, ITransmission transmission, string XI10resp, string processName)
        {
            if (string.IsNullOrEmpty(command) || command.Length < 2)
                return "??";

            string name = command.Substring(0, 2);
            string rest = command.Substring(2);
            string valore = string.Empty;
            int separator = rest.IndexOf(ValueSeparator);
            if (separator >= 0)
            {
                valore = rest.Substring(separator + 1);
                rest = rest.Substring(0, separator);
            }
            int scaleLength = rest.TakeWhile(c => char.IsLetter(c) || c == '+').Count();
            string bilancia = rest.Substring(0, scaleLength);
            string dato = rest.Substring(scaleLength);

            ICommand extension = TransmissionManager.Instance.GetCommand(name);
            if (extension != null)
                return extension.Process(dato, bilancia, valore, transmission);
            return InternalCmdManager.ExecuteCommand(name, dato, bilancia, valore, transmission, XI10resp, processName);
        }

        /// <summary>
        /// The scale a command addresses: the current scale when none is named, else the named
        /// scale when it exists; null otherwise.
        /// </summary>
        public string GetScale(string bilancia)
        {
            string scale = string.IsNullOrEmpty(bilancia) ? TransmissionManager.CurrentScale : bilancia;
            return !string.IsNullOrEmpty(scale) && ScaleDevice.ValidName(scale) ? scale : null;
        }

        /// <summary>
        /// The scale of an EVDELIX weighing, by the same rule as GetScale.
        /// </summary>
        public string GetScaleEvdelix(string bilancia)
        {
            return GetScale(bilancia);
        }

        /// <summary>
        /// The index of the cell numbered from 1 in the command, or -1 when it is no number.
        /// </summary>
        public int GetCellNo(string dato)
        {
            int number;
            return int.TryParse(dato, out number) && number > 0 ? number - 1 : -1;
        }

        public IDCellStatus GetCellStatus(string scale, int cellno)
        {
            return DigitalScaleDevice.GetCellDiagnostic(scale, cellno);
        }

        /// <summary>
        /// Two hexadecimal digits: the exclusive or of all the characters of the text.
        /// </summary>
        public string CalculateChecksum(string text)
        {
            byte checksum = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(text ?? string.Empty))
                checksum ^= b;
            return checksum.ToString("X2");
        }

        /// <summary>
        /// Whether the last two characters are the checksum of the ones before.
        /// </summary>
        public bool CorrectChecksum(string text)
        {
            return text.Length > 2 && string.Equals(CalculateChecksum(text.Substring(0, text.Length - 2)), text.Substring(text.Length - 2), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A text of bits ("0101...") as hexadecimal digits, four bits a digit.
        /// </summary>
        public string ToHex(string bits)
        {
            return Convert.ToInt64(bits, 2).ToString("X").PadLeft((bits.Length + 3) / 4, '0');
        }

        /// <summary>
        /// Hexadecimal digits as a text of bits, without leading zeros.
        /// </summary>
        public string HexToBinary(string hex)
        {
            return Convert.ToString(Convert.ToInt64(hex, 16), 2);
        }

        public string Reverse(string text)
        {
            return new string(text.Reverse().ToArray());
        }

        public bool ToBool(char bit)
        {
            return bit == '1';
        }
    }
}
