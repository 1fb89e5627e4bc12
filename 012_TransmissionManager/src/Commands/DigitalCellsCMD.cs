/*
 * Answers read-only diagnostic commands for digital load cells. A two-letter code picks a handler.
 * The handler resolves the scale name and the optional cell number through
 * RemoteCommands.Instance, checks that the scale is digital and the cell index is in range, and
 * formats data from IDCellStatus or DigitalScaleDevice as text. Supplying a write value leaves the
 * scale unresolved, so every handler then answers "??". Per-cell reads take the cell in data; DP
 * and DS with no cell answer for all cells joined by tabs, while DN and DB refuse any cell.
 * InternalCmdManager calls ExecuteCommand only after ValidCommand and the digital-cell licence
 * check pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CbScale;
using System.Resources;
using ManagedFramework.KeyManager;
using ScaleDefinition;
using ManagedFramework;

namespace TransmissionManager.Commands
{
    //Gestisce i comandi sulle celle digitali
    class DigitalCellsCMD
    {
        /// <summary>
        /// Filled once by the static constructor and only read afterwards; ValidCommand and the
        /// switch in ExecuteCommand must list the same codes, or a code passes validation yet
        /// answers "??".
        /// </summary>
        private static List<string> pCommands;

        static DigitalCellsCMD()
        {
            pCommands = new List<string>();
            pCommands.Add("DP");
            pCommands.Add("DT");
            pCommands.Add("DV");
            pCommands.Add("DA");
            pCommands.Add("DM");
            pCommands.Add("DC");
            pCommands.Add("DS");
            pCommands.Add("DN");
            pCommands.Add("DB");


        }

        /// <summary>
        /// Indica se i comandi sulle celle digitali sono supportati dalla stringa
        /// </summary>
        /// <param name="name">La stringa relativa al comando</param>
        /// <returns>Si/No</returns>
        static public bool ValidCommand(string name)
        {
            // Exact, case-sensitive match, so "dp" or " DP" is not recognised.
            return pCommands.Contains(name);
        }

        /// <summary>
        /// Gestisce i comandi sulle bilance digitali
        /// </summary>
        /// <param name="name">Caratteri che indicano il tipo di comando (vd Commands)</param>
        /// <param name="data">seconda parte del comando</param>
        /// <param name="scale">bilancia su cui operare (se data è errata e scale no)</param>
        /// <param name="value">Valore da scrivere (comando di tipo WRITE)</param>
        /// <returns></returns>
        static public string ExecuteCommand(string name, string data, string scale, string value)
        {
            switch (name)
            {
                case "DP":
                    //Legge le impulsioni delle celle
                    return internalCount(data, scale, value);
                case "DT":
                    //Legge la temperatura delle celle
                    return temperature(data, scale, value);
                case "DV":
                    //Legge il firmware
                    return firmware(data, scale, value);
                case "DA":
                    //Legge l'alimentazione
                    return powerSupply(data, scale, value);
                case "DM":
                    //Legge il numero di serie
                    return serial(data, scale, value);
                case "DC":
                    //Legge la correzione ai vertici
                    return cornerAdjustment(data, scale, value);
                case "DS":
                    //Legge la status word celle
                    return cellStatus(data, scale, value);
                case "DN":
                    //Legge il numero delle celle
                    return cellsNo(data, scale, value);
                case "DB":
                    //Legge la status word bilancia
                    return scaleStatus(data, scale, value);
                // Reached only for codes outside pCommands, so any other code still gets the
                // protocol's "??" answer.
                default:
                    return "??";
            }
        }

        #region private methods

        private static string internalCount(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            // A non-empty value means a write was asked for; these commands only read, so scale
            // stays null and the answer falls through to "??".
            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            // DP does not test IsInError, so it still answers while the scale is in error; a cell
            // whose status holds eError shows "----" instead of its count.
            if (!string.IsNullOrEmpty(scale) && ScaleDevice.IsDigital(scale))
            {
                if (!string.IsNullOrEmpty(dato))
                {
                    // With a cell given, an index outside 0 to count-1, for example 4 on a
                    // four-cell scale, falls through to the final "??".
                    if (cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
                        return getCellsInternalCount(scale, cellno);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    // The number of cells comes from the length of the weight list, not from
                    // GetCellNo; for three cells the answer is "c0\tc1\tc2" with no trailing tab.
                    List<string> cells = DigitalScaleDevice.GetCellsWeight(scale);
                    for (int i = 0; i < cells.Count; i++)
                    {
                        sb.Append(getCellsInternalCount(scale, i));
                        if (i != cells.Count - 1)
                            sb.Append("\t");
                    }
                    return sb.ToString();
                }

            }

            return "??";
        }

        private static string getCellsInternalCount(string scale, int cellno)
        {
            // Status is checked first so a cell flagged eError masks whatever count the device
            // list holds; a null status counts as no error and the count is still read.
            IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
            if (cs != null && cs.Status.Contains(DCellStatusError.eError))
                return "----";
            else
                return DigitalScaleDevice.GetCellsInternalCount(scale)[cellno];
        }

        private static string temperature(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            // Temperature, firmware, power supply, serial and corner adjustment all need an
            // explicit cell: with data empty cellno stays -1 and the answer is "??". They also
            // refuse a scale in error.
            if (scale != null && ScaleDevice.IsDigital(scale) && !ScaleDevice.IsInError(scale) && cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
                return getTemperature(scale, cellno);
            else
                return "??";
        }

        private static string getTemperature(string scale, int cellno)
        {
            IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
            // A missing status gives "??"; there is no eError test here, so a flagged cell still
            // reports its temperature.
            return cs == null ? "??" : cs.Temperature.ToString();
        }

        private static string firmware(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            if (scale != null && ScaleDevice.IsDigital(scale) && !ScaleDevice.IsInError(scale) && cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
                return getFirmware(scale, cellno);
            else
                return "??";
        }

        private static string getFirmware(string scale, int cellno)
        {
            IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
            if (cs == null)
                return null;
            else
                return cs.Firmware;
        }

        private static string powerSupply(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            if (scale != null && ScaleDevice.IsDigital(scale) && !ScaleDevice.IsInError(scale) && cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
            {
                IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
                // Two values joined by one space, for example supply 12 and internal voltage 5
                // give "12 5"; a cell flagged eError or without status answers "??" rather than
                // dashes.
                if (cs != null && !cs.Status.Contains(DCellStatusError.eError))
                    return string.Format("{0} {1}", cs.PowerSupply, cs.InternalVoltage);
            }

            return "??";
        }

        private static string serial(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            if (scale != null && ScaleDevice.IsDigital(scale) && !ScaleDevice.IsInError(scale) && cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
            {
                IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
                // Serial then SerialOnCard, space-separated, under the same eError rule as DA.
                if (cs != null && !cs.Status.Contains(DCellStatusError.eError))
                    return string.Format("{0} {1}", cs.Serial, cs.SerialOnCard);
            }

            return "??";
        }

        private static string cornerAdjustment(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }

            if (scale != null && ScaleDevice.IsDigital(scale) && !ScaleDevice.IsInError(scale) && cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
            {
                IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
                // CornerAdjustment then CornerAdjOnCard, joined by one space, with the same eError
                // rule as DA and DM.
                if (cs != null && !cs.Status.Contains(DCellStatusError.eError))
                    return string.Format("{0} {1}", cs.CornerAdjustment, cs.CornerAdjOnCard);
            }

            return "??";
        }

        private static string cellStatus(string dato, string bilancia, string valore)
        {
            string scale = null;
            int cellno = -1;

            if (string.IsNullOrEmpty(valore))
            {
                scale = RemoteCommands.Instance.GetScale(bilancia);
                if (!string.IsNullOrEmpty(dato))
                    cellno = RemoteCommands.Instance.GetCellNo(dato);
            }
            
            if (scale != null && ScaleDevice.IsDigital(scale))
            {
                // DS with a cell answers that cell's status; without one, it answers every cell's
                // status joined by tabs, counted through GetCellsWeight as in DP.
                if (!string.IsNullOrEmpty(dato))
                {
                    if (cellno > -1 && cellno < DigitalScaleDevice.GetCellNo(scale))
                        return getCellsStatus(scale, cellno);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    List<string> cells = DigitalScaleDevice.GetCellsWeight(scale);
                    for (int i = 0; i < cells.Count; i++)
                    {
                        sb.Append(getCellsStatus(scale, i));
                        if (i != cells.Count - 1)
                            sb.Append("\t");
                    }
                    return sb.ToString();
                }
            }

            return "??";
        }

        private static string getCellsStatus(string scale, int cellno)
        {
            IDCellStatus cs = RemoteCommands.Instance.GetCellStatus(scale, cellno);
            // The hex text of the status word is built for every cell; IDCellStatus only decides
            // how it is padded.
            string status = RemoteCommands.Instance.ToHex(DigitalScaleDevice.GetCellStatus(scale)[cellno].StatusWord);
            // For a cell flagged eError the first two hex characters are kept and the rest become
            // dashes, so "1A3F" gives "1A--" and "8" gives "8---"; PadRight(4) first keeps
            // Remove(2,2) in range. Otherwise short text is filled with zeros on the right, so "8"
            // becomes "8000".
            if (cs != null && cs.Status.Contains(DCellStatusError.eError))
                return status.PadRight(4, '-').Remove(2, 2).PadRight(4, '-');
            else
                return status.PadRight(4, '0');
        }

        private static string cellsNo(string dato, string bilancia, string valore)
        {
            string scale = null;
            // DN and DB apply to the whole scale: any cell number or value leaves scale null and
            // the answer is "??".
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(dato))
                scale = RemoteCommands.Instance.GetScale(bilancia);

            // The cell count is answered as plain decimal text.
            if (scale != null && ScaleDevice.IsDigital(scale))
                return DigitalScaleDevice.GetCellNo(scale).ToString();
            else
                return "??";
        }

        private static string scaleStatus(string dato, string bilancia, string valore)
        {
            string scale = null;
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(dato))
                scale = RemoteCommands.Instance.GetScale(bilancia);

            // The scale status word goes through Reverse before ToHex, which cell status words in
            // getCellsStatus do not, so changing one format leaves the other as it is.
            if (scale != null && ScaleDevice.IsDigital(scale))
                return RemoteCommands.Instance.ToHex(RemoteCommands.Instance.Reverse(DigitalScaleDevice.GetDigitalScaleStatus(scale).StatusWord));
            else
                return "??";
        }
        #endregion

    }
}
