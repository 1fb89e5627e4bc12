using System;
using System.Collections.Generic;
using System.Linq;
using ManagedFramework.Utility;
using System.Resources;
using CbScale;
using System.Globalization;
using ManagedFramework;
using ManagedFramework.KeyManager;
using ManagedFramework.Device.Setpoint;
using Log;

namespace TransmissionManager.Commands
{
    class GeneralDataCMD
    {
        private static readonly List<string> pCommands;

        static GeneralDataCMD()
        {
            pCommands = new List<string>();
            pCommands.Add("XI");
        }

        /// <summary>
        /// Indica se i comandi generici sono supportati dalla stringa
        /// </summary>
        /// <param name="name">La stringa relativa al comando</param>
        /// <returns>Si/No</returns>
        static public bool ValidCommand(string name)
        {
            return pCommands.Contains(name);
        }

        /// <summary>
        /// Gestisce i comandi generici
        /// </summary>
        /// <param name="name">Caratteri che indicano il tipo di comando (vd Commands)</param>
        /// <param name="data">seconda parte del comando</param>
        /// <param name="scale">bilancia su cui operare (se data è errata e scale no)</param>
        /// <param name="value">Valore da scrivere (comando di tipo WRITE)</param>
        /// <returns></returns>
        static public string ExecuteCommand(string name, string data, string scale, string value, string XI10resp)
        {
            switch (name)
            {
                case "XI":
                    return generalData(data, scale, value, XI10resp);
                default:
                    return "??";
            }
        }

        #region Private methods

        /// <summary>
        /// XI sub-commands: 10 reads or sets the current scale, and 131 and 132 read or write the
        /// threshold of the setpoint on output 1 or 2.
        /// </summary>
        private static string generalData(string dato, string bilancia, string valore, string XI10resp)
        {         
            switch (dato)
            {
                case "10":
                    //Setta la bilancia corrente
                    if (string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(valore) && !string.IsNullOrEmpty(TransmissionManager.CurrentScale))
                        return ScaleCMD.getCurrentScale(XI10resp);
                    else if (string.IsNullOrEmpty(bilancia) && !string.IsNullOrEmpty(valore) && ScaleCMD.setCurrentScale(valore))
                        return "OK";
                    break;
                case "131":
                    //Legge e setta la soglia sul setpoint con OutputNumber 1
                    return setpointData(dato, bilancia, valore, 1);
                case "132":
                    //Legge e setta la soglia sul setpoint con OutputNumber 2
                    return setpointData(dato, bilancia, valore, 2);
            }

            return "??";
        }

        private static string setpointData(string dato, string bilancia, string valore, int setpointOutNumber)
        {
            // The scale field must be empty. Only the first setpoint with the requested
            // OutputNumber is used.
            if (string.IsNullOrEmpty(bilancia) && SetpointManager.Instance.Count >= 1)
            {
                //Ottengo il primo setpoint con l'OutputNumber richiesto
                var sp = SetpointManager.Instance.Rows.Select(q => new Setpoint(q)).FirstOrDefault(q => q.OutputNumber == setpointOutNumber);
                if (sp != null && !string.IsNullOrEmpty(sp.ScaleAlias))
                    //Verifico che la bilancia a cui fa riferimento il setpoint sia definita
                    if (ScaleDevice.ValidName(sp.ScaleAlias))
                    {
                        // The threshold is right-aligned to 9 characters and followed by the unit.
                        // For example, "12.5" becomes "     12.5 kg".
                        if (string.IsNullOrEmpty(valore))
                            //Se non devo settare il valore della soglia lo metto in risposta al comando
                            return String.Format("{0} {1}", sp.Threshold.PadLeft(9, ' '), ScaleDevice.GetMeasureUnit(sp.ScaleAlias));
                        else
                        {
                            //Setto il valore della soglia
                            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                                valore = valore.Replace(',', '.');
                            else
                                valore = valore.Replace('.', ',');
                            sp.Threshold = valore;
                            // The reply is "OK" only when the update succeeds. Otherwise it falls
                            // through to "??".
                            if (SetpointManager.Instance.Update(sp))
                                return "OK";
                        }
                    }
            }

            return "??";
        }


        #endregion
    }
}
