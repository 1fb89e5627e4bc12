using CbScale;
using ManagedFramework.Utility;
using ManagedFramework;
using ManagedFramework.KeyManager;

namespace TransmissionManager.Commands
{
    /// <summary>
    /// Sends each command code to the first handler class that claims it, so the order of the
    /// checks decides ownership.
    /// </summary>
    class InternalCmdManager
    {
        /// <summary>
        /// Indica se i comandi inviati alla bilancia sono tra quelli etichettati come INTERNAL e sono quindi gestibili da qui
        /// </summary>
        /// <param name="name">Nome del comando</param>
        /// <returns>Si/No</returns>
        public static bool ValidCommand(string name)
        {
            //Classe che gestisce i comandi sulle bilance digitali
            if (DigitalCellsCMD.ValidCommand(name))
                if (EnvironmentInfo.GetPersonalizationType() == EnvironmentInfo.PersonalizationType.IndicatorWithDigitalCells && KeyManager.CheckStoredKey(32))
                    return true;
                else
                    return false;
            //Classe che gestisce i comandi sui PIO
            if (IOCMD.ValidCommand(name))
                return true;
            //Classe che gestisce i comandi sulla bilancia
            if (ScaleCMD.ValidCommand(name))
                return true;
            //Classe che gestisce i comandi sul peso di riferimento
            if (EvdelixCMD.ValidCommand(name))
                return true;
            //Classe che gestisce i comandi generici
            if (GeneralDataCMD.ValidCommand(name))
                return true;

            return false;
        }

        /// <summary>
        /// Si occupa di eseguire i comandi solo se questi non sono in conflitto con quello corrente
        /// </summary>
        /// <param name="name">Comando</param>
        /// <param name="data">Parametro principale del comando</param>
        /// <param name="scale">Bilancia riferita al comando</param>
        /// <param name="value">Valore da settare (se operazione di WRITE)</param>
        /// <param name="XI10resp">Comando da passare solo se necessario</param>
        /// <returns>Val ore corrente o comunicazione dell'esito</returns>
        public static string ExecuteCommand(string name, string data, string scale, string value, Transmissions.ITransmission transmission, 
                                            string XI10resp, string processName)
        {
            // Any exception becomes "??", so the link always gets a reply.
            try
            {
                // While reference-weight weighing runs and this process is the configured
                // transmission, only the Evdelix commands are answered.
                if (EvdelixCMD.EvdelixWeighingInProgress() && !string.IsNullOrEmpty(processName) && ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission == processName)
                {
                    //Se è in corso la calibrazione con pesi di riferimento delego ai comandi dedicati in tutti i casi
                    if (EvdelixCMD.ValidCommand(name))
                        return EvdelixCMD.ExecuteCommand(name, data, scale, value, transmission);
                    else
                        return "??";
                }
                else
                {
                    //Classe che gestisce i comandi sulle bilance digitali
                    if (DigitalCellsCMD.ValidCommand(name))
                        if (EnvironmentInfo.GetPersonalizationType() == EnvironmentInfo.PersonalizationType.IndicatorWithDigitalCells && KeyManager.CheckStoredKey(32))
                            return DigitalCellsCMD.ExecuteCommand(name, data, scale, value);
                        else
                            return "??";
                    //Classe che gestisce i comandi sui PIO
                    if (IOCMD.ValidCommand(name))
                        return IOCMD.ExecuteCommand(name, data, scale, value);
                    //Classe che gestisce i comandi sulla bilancia
                    if (ScaleCMD.ValidCommand(name))
                        //Se è in corso la calibrazione con pesi di riferimento non posso eseguire comandi che alterano il valore in peso
                        if (EvdelixCMD.EvdelixWeighingInProgress() && ScaleCMD.ValidWeightModificationCommand(name))
                            return "??";
                        else
                            return ScaleCMD.ExecuteCommand(name, data, scale, value);

                    //Classe che gestisce i comandi sul peso di riferimento
                    if (EvdelixCMD.ValidCommand(name))
                        //Se non ho una bilancia con peso di riferimento associato esco
                        if (string.IsNullOrEmpty(ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission) ||
                            ConfigFunctions.Instance.ConfigConfigEvdelix.Transmission != processName)
                            return "??";
                        else
                            return EvdelixCMD.ExecuteCommand(name, data, scale, value, transmission);

                    //Classe che gestisce i comandi generici
                    if (GeneralDataCMD.ValidCommand(name))
                        return GeneralDataCMD.ExecuteCommand(name, data, scale, value, XI10resp);
                }
                return "??";
            }
            catch
            {
                return "??";
            }
        }
    }
}
