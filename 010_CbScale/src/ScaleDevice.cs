using System;
using System.Collections.Generic;
using CbWeightViewer;
using ScaleDefinition;

namespace CbScale
{
    /// <summary>
    /// Questa classe permette l'accesso ai metodi e funzionalità riguardanti la gestione delle bilance installate sull'applicazione.
    /// </summary>
    public static class ScaleDevice
    {
        #region generici

        /// <summary>
        /// Metodo statico che ritorna la lista delle bilance installate nell'applicazione.
        /// </summary>
        /// <returns>La lista delle bilance installate.</returns>
        public static string[] ScaleList()
        {
            // Returns a new array each time, so changing it does not affect the installed scale
            // list.
            return Scale.GetScaleList().ToArray();
        }

        /// <summary>
        /// Metodo statico che permette la verifica del nome della bilancia passata come parametro con la lista delle bilance installate.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia da verificare con quelle installate.</param>
        /// <returns>True se è presente una bilancia installata che ha l'istesso nome di quella passata come argomento.</returns>
        public static bool ValidName(string ScaleName)
        {
            // The same check Print.GetWeightData runs before capturing.
            return Scale.IsValidName(ScaleName);
        }

        /// <summary>
        /// Metodo statico che restituisce il tipo specifico della bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Il tipo della bilancia.</returns>
        public static ScaleType GetScaleType(string ScaleName)
        {
            // Like most members below, this is a direct pass-through. An invalid name is handled
            // by Scale, not here.
            return Scale.GetScaleType(ScaleName);
        }

        /// <summary>
        /// Metodo statico che restituisce l'indice del tipo ripetitore.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'indice del ripetitore.</returns>
        public static string GetRepeaterType(string ScaleName)
        {
            // Returned as a string index, not as an enum.
            return Scale.GetRepeaterType(ScaleName);
        }

        /// <summary>
        /// Metodo statico che restituisce l'indice dell' SpecificType.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'indice dell' SpecificType.</returns>
        public static string GetScaleFieldType(string ScaleName)
        {
            // Returns the SpecificType index as a string.
            return Scale.GetScaleFieldType(ScaleName);
        }

        /// <summary>
        /// Metodo statico che ritorna il Net misurato dalla bilancia interrogata.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Il peso netto.</returns>
        public static WeightValue GetNet(string ScaleName)
        {
            // Net weight as a WeightValue. Use GetHighResNet for internal resolution.
            return Scale.GetNet(ScaleName);
        }

        /// <summary>
        /// Metodo statico che ritorna il Gross misurato dalla bilancia interrogata.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Il peso lordo</returns>
        public static WeightValue GetGross(string ScaleName)
        {
            return Scale.GetGross(ScaleName);
        }


        /// <summary>
        /// Metodo statico che permette la gestione della tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Il peso della tara memorizzata.</returns>
        public static WeightValue GetTare(string ScaleName)
        {
            // This overload uses Scale's default tare type.
            return Scale.GetTare(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette la gestione della tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <param name="Type">TareType richiesto.</param>
        /// <returns>Il peso della tara memorizzata.</returns>
        public static WeightValue GetTare(string ScaleName, TareType Type)
        {
            // Reads the tare stored for the given TareType only.
            return Scale.GetTare(ScaleName, Type);
        }

        /// <summary>
        /// Metodo statico che restituisce lo stato della tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Lo stato della tara.</returns>
        public static TareStatusWord8 GetTareStatus(string ScaleName)
        {
            // Returns the tare status as a status word.
            return Scale.GetTareStatus(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette la gestione della tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <param name="Value">Il valore da utilizzare come tara.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool SetTare(string ScaleName, string Value)
        {
            // The tare is passed as text. Parsing and range checks are done by Scale, and a false
            // return means the tare was not applied.
            return Scale.SetTare(ScaleName, Value);
        }

        /// <summary>
        /// Metodo statico che permette l'impostazione della tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <param name="Type">TareType richiesto.</param>
        /// <param name="Value">Il valore da utilizzare come tara.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool SetTare(string ScaleName, TareType Type, string Value)
        {
            // Like SetTare(string, string), but targets a specific TareType.
            return Scale.SetTare(ScaleName, Type, Value);
        }

        /// <summary>
        /// Metodo statico che permette di azzerare la bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool Zero(string ScaleName)
        {
            // Returns false when the scale refuses to zero.
            return Scale.Zero(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette di eseguire l'autotara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool Autotare(string ScaleName)
        {
            // Takes the current load as the tare.
            return Scale.Autotare(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette di annullare la tara della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool ClearTare(string ScaleName)
        {
            // Returns false when the tare could not be cleared.
            return Scale.ClearTare(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette di verificare la presenza della tara predeterminata e andare ad applicarla.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool CheckPresetTare(string ScaleName)
        {
            // Applies a preset tare only if one exists. The bool reports the outcome.
            return Scale.CheckPresetTare(ScaleName);
        }

        /// <summary>
        ///  Metodo statico che ritorna il risultato arrotondato secondo le specifiche di portate ed intervalli della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <param name="Value">Il valore da arrotondare.</param>
        /// <returns>Un risultato arrotondato.</returns>
        public static string GetRoundedValue(string ScaleName, string Value)
        {
            // Rounds the value according to the scale's capacity ranges and intervals. Input and
            // output are strings.
            return Scale.GetRoundedValue(ScaleName, Value);
        }

        /// <summary>
        ///  Metodo statico che ritorna il risultato arrotondato secondo le specifiche di portate ed intervalli della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <param name="Value">Il valore da arrotondare.</param>
        /// <param name="Unit">La unità di misura ScaleUnit richiesta.</param>
        /// <returns>Un risultato arrotondato.</returns>
        public static string GetRoundedValue(string ScaleName, string Value, ScaleUnit Unit)
        {
            // Same rounding, expressed in the given unit.
            return Scale.GetRoundedValue(ScaleName, Value, Unit);
        }

        /// <summary>
        ///  Metodo statico che indica se il peso della bilancia selezionata è bloccato.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>True se il peso è bloccato, false altrimenti.</returns>
        public static bool IsLockedWeight(string ScaleName)
        {
            // The public name differs from the Scale member it calls (LockedWeight).
            return Scale.LockedWeight(ScaleName);
        }

        /// <summary>
        /// Metodo che attiva la lettura debole del peso sulla bilancia selezionata.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>Restituisce true se la procedura è stata eseguita, false altrimenti.</returns>
        public static bool Lock(string ScaleName)
        {
            // Pair every successful Lock with Unlock.
            return Scale.Lock(ScaleName);
        }

        /// <summary>
        /// Metodo che attiva la lettura debole del peso sulla bilancia selezionata e verifica la stabilità dello stesso.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>Restituisce true se la procedura è stata eseguita, false altrimenti.</returns>
        public static bool LockValid(string ScaleName)
        {
            // Unlike Lock, this also checks that the weight is stable.
            return Scale.LockValid(ScaleName);
        }

        /// <summary>
        /// Metodo che attiva la lettura debole del peso sulla bilancia selezionata e verifica la stabilità dello stesso.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <param name="WaitToValid">Numero di secondi da attendere per validare la misura.</param>
        /// <returns>Restituisce true se la procedura è stata eseguita, false altrimenti.</returns>
        public static bool LockValid(string ScaleName, int WaitToValid)
        {
            // WaitToValid is the number of seconds to wait for a valid reading.
            return Scale.LockValid(ScaleName, WaitToValid);
        }

        /// <summary>
        /// Metodo che disattiva la lettura debole del peso sulla bilancia selezionata.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>Restituisce true se la procedura è stata eseguita, false altrimenti.</returns>
        public static bool Unlock(string ScaleName)
        {
            // Releases a lock set by Lock or LockValid.
            return Scale.Unlock(ScaleName);
        }

        /// <summary>
        /// Metodo che cambia l'unità di misura di una bilancia selezionata.
        /// </summary>
        /// <param name="ScaleName">Nome della bilancia da selezionare, se non viene specificata si intende 'Tutte'.</param>
        /// <returns>Restituisce true se la procedura è stata eseguita, false altrimenti.</returns>
        public static bool ChangeUnit(string ScaleName)
        {
            // Each call toggles the unit. The result depends on how Scale treats an empty name.
            return Scale.ChangeUnit(ScaleName);
        }

        /// <summary>
        /// Metodo che imposta la norma di calcolo dell'indicazione totale delle bilance.
        /// </summary>
        /// <param name="ScaleName">Nome della bilancia da selezionare.</param>
        /// <param name="Value">Norma di calcolo della totalizzazione ammesse: 0 = Semplice, 1 = Magnetica.</param>
        /// <returns>Il valore del parametro di totalizzazione impostato.</returns>
        public static string SetSumSetting(string ScaleName, string Value)
        {
            // Allowed values are "0" (simple) and "1" (magnetic). The value actually applied is
            // returned as a string.
            return Scale.SetSumSetting(ScaleName, Value);
        }

        /// <summary>
        /// Metodo che restituisce la norma di calcolo dell'indicazione totale delle bilance.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>La modalità di norma utilizzata per la totalizzazione, 0 = Semplice, 1 = Magnetica.</returns>
        public static string GetSumSetting(string ScaleName)
        {
            // Returns "0" or "1", as in SetSumSetting.
            return Scale.GetSumSetting(ScaleName);
        }

        /// <summary>
        /// Metodo che verifica se una bilancia si trova in stato di errore.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da interrogare.</param>
        /// <returns>Indica lo stato diagnostico della bilancia, true se Errore, False se OK.</returns>
        public static bool IsInError(string ScaleName)
        {
            // true means the scale is in error.
            return Scale.IsInError(ScaleName);
        }

        /// <summary>
        /// Restituisce l'oggetto dei dati della bilancia richiesta.
        /// Da utilizzarsi in secondo livello con i relativi metodi GetStatus e GetDisplayData.
        /// </summary>
        /// <param name="ScaleName">Nome della bilancia come configurato nel setup.</param>
        /// <returns>Oggetto per accedere ai dati relativi alla bilancia.</returns>
        public static IScaleData GetScaleData(string ScaleName)
        {
            // Returns an object for further access to the scale's data.
            return Scale.GetScaleData(ScaleName);
        }

        /// <summary>
        /// Restituisce l'oggetto con tutti i dati relativi alla bilancia richiesta.
        /// </summary>
        /// <param name="ScaleName">Nome della bilancia come configurato nel setup.</param>
        /// <returns>Oggetto con i dati relativi alla bilancia.</returns>
        public static IDisplayData GetDisplayData(string ScaleName)
        {
            // Returns all the display data of the scale in a single object.
            return Scale.GetDisplayData(ScaleName);
        }

        /// <summary>
        /// Metodo che restituisce nome lista del parametro richiesto per la scala, se il risultato è una lista multipla.
        /// </summary>
        /// <param name="ScaleName">Riferimento della scala richiesta.</param>
        /// <param name="parameName">Riferimento del parametro richiesto da analizzare.</param>
        /// <returns>Restituisce il nome lista nel caso il parametro richiesto sia una lista, altrimenti stringa vuota.</returns>
        public static List<string> GetParameter(string ScaleName, string parameName)
        {
            // Returns a list; see GetSingleParameter for the single-value form.
            return Scale.GetParameter(ScaleName, parameName);
        }

        /// <summary>
        /// Metodo che restituisce nome lista del parametro richiesto per la scala, se il risultato è una lista multipla.
        /// </summary>
        /// <param name="ScaleName">Riferimento della scala richiesta.</param>
        /// <param name="parameName">Riferimento del parametro richiesto da analizzare.</param>
        /// <returns>Restituisce il nome lista nel caso il parametro richiesto sia una lista, altrimenti stringa vuota.</returns>
        public static string GetSingleParameter(string ScaleName, string parameName)
        {
            // Returns the parameter as a single string.
            return Scale.GetSingleParameter(ScaleName, parameName);
        }

        /// <summary>
        /// Restituisce l'oggetto con tutti gli status della bilancia richiesta.
        /// </summary>
        /// <param name="ScaleName">Nome della bilancia come configurato nel setup.</param>
        /// <returns>Oggetto con i dati relativi alla bilancia.</returns>
        public static IScaleStatus GetStatus(string ScaleName)
        {
            // Returns all status flags in one object.
            return Scale.GetStatus(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il valore della massima portata della bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>La massima portata della bilancia.</returns>
        public static string GetMaxLoad(string ScaleName)
        {
            // Maximum capacity and interval come back as text in the scale's formatting.
            return Scale.GetMaxLoad(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il valore dell'intervallo interno della bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'intervallo della bilancia.</returns>
        public static string GetInterval(string ScaleName)
        {
            return Scale.GetInterval(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il valore dell'unità di misura impostata per la bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'unità di misura principale.</returns>
        public static string GetMainMeasureUnit(string ScaleName)
        {
            // GetMainMeasureUnit and GetSecondaryMeasureUnit read configured units; GetMeasureUnit
            // reads the one in use now, which ChangeUnit can switch.
            return Scale.GetMainMeasureUnit(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il valore dell'unità di misura secondaria impostata per la bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'unità di misura secondaria.</returns>
        public static string GetSecondaryMeasureUnit(string ScaleName)
        {
            return Scale.GetSecondaryMeasureUnit(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il valore della unità di misura corrente impostata per la bilancia.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>L'unità di misura corrente.</returns>
        public static string GetMeasureUnit(string ScaleName)
        {
            return Scale.GetMeasureUnit(ScaleName);
        }

        /// <summary>
        /// Metodo per stabilire se la bilancia è di tipo Digitale.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Se la bilancia selezionata è di tipo digitale.</returns>
        public static bool IsDigital(string ScaleName)
        {
            // Only digital scales are meant for the cell methods in DigitalScaleDevice.
            return Scale.IsDigital(ScaleName);
        }

        /// <summary>
        /// Metodo per stabilire se la bilancia ha le celle.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia.</param>
        /// <returns>Se la bilancia selezionata ha le celle.</returns>
        public static bool HasCells(string ScaleName)
        {
            // Check this before reading per-cell data.
            return Scale.HasCells(ScaleName);
        }

        #region ... Metodi per la gestione del net ad alta risoluzione ...

        /// <summary>
        /// Metodo per ottenere il peso netto della bilancia.
        /// NB: se il dispositivo è privo di risoluzione interna, il risultato è il valore ritornato dal metodo GetNet.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare.</param>
        /// <returns>Il peso netto della bilancia in alta risoluzione interna.</returns>
        public static string GetHighResNet(string ScaleName)
        {
            // Falls back to the GetNet value when the device has no internal resolution.
            return Scale.GetHighResNet(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il peso lordo della bilancia.
        /// NB: se il dispositivo è privo di risoluzione interna, il risultato è il valore ritornato dal metodo GetGross.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare.</param>
        /// <returns>Il peso lordo della bilancia in alta risoluzione interna.</returns>
        public static string GetHighResGross(string ScaleName)
        {
            // Falls back to the GetGross value when the device has no internal resolution.
            return Scale.GetHighResGross(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il peso della tara in memoria della bilancia.
        /// NB: se il dispositivo è privo di risoluzione interna, il risultato è il valore ritornato dal metodo GetTare.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare.</param>
        /// <returns>Il peso della tara in memoria della bilancia in alta risoluzione interna.</returns>
        public static string GetHighResTare(string ScaleName)
        {
            // Falls back to the GetTare value when the device has no internal resolution.
            return Scale.GetHighResTare(ScaleName);
        }

        /// <summary>
        /// Metodo per ottenere il nome delle bilance sommabili.
        /// </summary>
        /// <returns>I nomi delle bilance sommabili.</returns>
        public static List<string> GetSummableScale()
        {
            // Returns only the scales that take part in totalisation.
            return Scale.GetSummableScale();
        }

        /// <summary>
        /// Metodo che restituisce il parametro Wr corrente della bilancia selezionata.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare. Se non specificato viene eseguito dalla lista.</param>
        /// <returns>Il parametro Wr corrente della bilancia richiesta o stringa vuota.</returns>
        public static string GetCurrentWr(string ScaleName)
        {
            // An empty string means no Wr parameter is available.
            return Scale.GetCurrentWr(ScaleName);
        }


        /// <summary>
        /// Metodo per impostare il parametro Wr corrente della bilancia selezionata.
        /// NB: questo metodo è unicamente valido per i dispositivi dotati di firmware NPM.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare. Se non specificato viene eseguito dalla lista.</param>
        /// <param name="Value">Il valore da assegnare.</param>
        /// <returns>Vero se l'operazione ha avuto esito positivo.</returns>
        public static bool SetCurrentWr(string ScaleName, string Value)
        {
            // Valid only for devices with NPM firmware. Returns false otherwise or on failure.
            return Scale.SetCurrentWr(ScaleName, Value);
        }

        /// <summary>
        /// Metodo statico che ritorna il se il display della bilancia è con 0 al centro o meno.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare.</param>
        /// <returns>Se il display della bilancia è con 0 al centro o meno.</returns>
        public static bool GetCenterZero(string ScaleName)
        {
            // true when the display centres on zero.
            return Scale.GetCenterZero(ScaleName);
        }

        /// <summary>
        /// Metodo statico che permette di inviare l'acknowledge della bilancia passata come parametro.
        /// </summary>
        /// <param name="ScaleName">Nome della scala da utilizzare.</param>
        /// <returns>True/False if command is good/not good.</returns>
        public static bool RepeaterAcknowledge(string ScaleName)
        {
            // true when the acknowledge command was accepted.
            return Scale.RepeaterAcknowledge(ScaleName);
        }

        /// <summary>
        /// Restituisce il contenuto del campo ExtraDati per la bilancia richiesta.
        /// </summary>
        /// <param name="ScaleName">Riferimento alla bilancia richiesta.</param>
        /// <returns>Il contenuto del campo ExtraDati in stringa formattata.</returns>
        public static string GetExtraDati(string ScaleName)
        {
            // Returns the ExtraDati field as a formatted string.
            return Scale.GetExtraDati(ScaleName);
        }

        #endregion
        #endregion
    }
}
