/*
 * Answers the EVDELIX remote commands MP and MC, and builds the weighing reply that MP returns.
 * ExecuteCommand checks the configuration and then does one of three things: it refuses with "??",
 * it returns the reply stored in TransmissionManager.StringaEvdelix with a checksum appended, or
 * it starts a weighing through pesataEvdelix. A weighing can also be started from a key through
 * pesataEvdelixDaTasto. Both entry points store the scale name and origin in static fields and
 * then start a worker thread. The worker (classic or 2015 format) reads the scale, writes the
 * finished reply into StringaEvdelix and raises the TransmissionManager in-progress, new-weighing
 * and end events around it. pPesataInCorso is shared between workers and ExecuteCommand to refuse
 * overlapping requests.
 */
using Log;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CbScale;
using IO_Manager.Input.WeighingEnabled;

namespace TransmissionManager.Commands
{
    /// <summary>
    /// All state is static, so a single weighing context exists per process, and each worker thread
    /// reads the fields set just before it starts.
    /// </summary>
    internal static class EvdelixCMD
    {
        /// <summary>
        /// Command names accepted by ValidCommand, filled once by the static constructor.
        /// </summary>
        private static readonly List<string> pCommands = new List<string>();

        /// <summary>
        /// Native checksum routine used only by getStringCRC16: it receives a start value, the text
        /// marshalled as ANSI, and the number of characters to process.
        /// </summary>
        [DllImport("NativeCore.dll", EntryPoint = "crc16", CharSet = CharSet.Ansi)]
        private static extern UInt16 crc16(UInt16 sum, StringBuilder str, UInt32 len);

        /// <summary>
        /// Scale name handed from the request methods to the worker thread. The worker may clear it
        /// or replace it, and its final value is the name printed after "$MP" in the reply.
        /// </summary>
        private static string pBilancia = string.Empty;
        /// <summary>
        /// True when the weighing was started from a key. The worker then uses pBilancia directly
        /// instead of resolving it through RemoteCommands.GetScaleEvdelix.
        /// </summary>
        private static bool pDaTasto = false;
        /// <summary>
        /// Set by the worker threads for the duration of a weighing and read by ExecuteCommand and
        /// EvdelixWeighingInProgress.
        /// </summary>
        private static bool pPesataInCorso = false;

        /// <summary>
        /// Registers the only two command names this class handles.
        /// </summary>
        static EvdelixCMD()
        {
            pCommands.Add("MP");
            pCommands.Add("MC");
        }

        #region ---------- Props ----------

        /// <summary>
        /// Exact lookup in the list with default string equality, so "MP" is accepted but "mp" is
        /// not.
        /// </summary>
        public static bool ValidCommand(string name)
        {
            return pCommands.Contains(name);
        }

        #endregion

        /// <summary>
        /// Returns the reply text for one command. "??" is the generic refusal, "OK" acknowledges a
        /// started weighing or a cancellation, and "NP" means no weighing is available. Argument
        /// combinations that match no configured branch fall through to "??".
        /// </summary>
        public static string ExecuteCommand(string name, string dato, string bilancia, string valore, global::TransmissionManager.Transmissions.ITransmission transmission)
        {
            // With EVDELIX off, every command gets the generic "??" answer, which is the same reply
            // used for malformed requests.
            if (!ManagedFramework.EnvironmentInfo.MPPisActive)
            {
                // stringa non corretta
                return "??";
            }

            // Selecting the current scale by name is only honoured when AbilitaSelBil is enabled.
            // It happens before the command is dispatched, so it takes effect even when the
            // command itself is later refused.
            if (!string.IsNullOrEmpty(bilancia) && ConfigFunctions.Instance.AbilitaSelBil)
            {
                TransmissionManager.CurrentScale = bilancia;
            }

            string st;

            switch (name)
            {
                // MP is only served with empty valore and dato. Each if below matches one pairing
                // of RichiestaPesatura and TrasmissioneDati, and a pairing that matches none falls
                // through to "??".
                case "MP":
                    if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(dato))
                    {
                        // Request-driven weighing with transmission at end of operation: each MP
                        // starts a fresh weighing, and a second MP is refused while one is still
                        // running.
                        if (ConfigFunctions.Instance.RichiestaPesatura == ConfigFunctions.RichiestaPesaturaType.val_SinglePlatform && ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_EndOperation)
                        {
                            // richiedo la pesata
                            if (!pPesataInCorso)
                            {
                                // inizio nuova pesata
                                return pesataEvdelix(bilancia);
                            }
                            else
                            {
                                // pesata in corso
                                return "??";
                            }
                        }

                        if (ConfigFunctions.Instance.RichiestaPesatura == ConfigFunctions.RichiestaPesaturaType.val_Key && ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_EndOperation)
                        {
                            // pesata da tasto: ritorno "??" per informare l'EVDELIX di non chiederla
                            return "??";
                        }

                        // Key-driven weighing with single-platform transmission: MP only reads
                        // back the last stored result, and only when no scale name is given.
                        if (ConfigFunctions.Instance.RichiestaPesatura == ConfigFunctions.RichiestaPesaturaType.val_Key && ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_SinglePlatform && string.IsNullOrEmpty(bilancia))
                        {
                            // mando l'ultima stringa pesata
                            if (string.IsNullOrEmpty(TransmissionManager.StringaEvdelix))
                            {
                                // nessuna pesata in memoria
                                return "NP";
                            }
                            else
                            {
                                // restituisco l'ultima pesata
                                st = TransmissionManager.StringaEvdelix;
                                // The stored reply is left unchanged and the checksum is appended
                                // only to the text sent, so the same reply can be served again.
                                return st + RemoteCommands.Instance.CalculateChecksum(st);
                            }
                        }

                        // Request-driven weighing with single-platform transmission. The first MP
                        // starts a weighing, MP answers "NP" while it runs, and later MP commands
                        // without a scale name repeat the stored reply until MC clears it.
                        if (ConfigFunctions.Instance.RichiestaPesatura == ConfigFunctions.RichiestaPesaturaType.val_SinglePlatform && ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_SinglePlatform)
                        {
                            // mando l'ultima stringa pesata
                            if (string.IsNullOrEmpty(TransmissionManager.StringaEvdelix))
                            {
                                // While the worker is still running, StringaEvdelix is either
                                // empty or holds the previous reply, so "NP" here tells the caller
                                // that no result is ready yet.
                                if (!pPesataInCorso)
                                {
                                    // nessuna pesata completata in memoria: richiedo una pesata
                                    return pesataEvdelix(bilancia);
                                }
                                else
                                {
                                    // c'è già una pesata in corso
                                    return "NP";
                                }
                            }
                            else
                            {
                                // ripeto l'ultima pesata
                                if (string.IsNullOrEmpty(bilancia))
                                {
                                    // A repeat is only served without a scale name; with a scale
                                    // name this branch ends in the "??" below.
                                    st = TransmissionManager.StringaEvdelix;
                                    return st + RemoteCommands.Instance.CalculateChecksum(st);
                                }
                            }
                        }
                    }
                    // Shared refusal for every MP case that did not return above.
                    return "??";
                // MC clears the stored reply, and is only accepted with no arguments and
                // single-platform transmission.
                case "MC":
                    if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(dato) && ConfigFunctions.Instance.TrasmissioneDati == ConfigFunctions.TrasmissioneDatiType.val_SinglePlatform)
                    {
                        // cancello l'ultima pesata
                        return cancellaUltimaPesata();
                    }
                    else
                    {
                        return "??";
                    }
                default:
                    return "??";
            }
        }

        /// <summary>
        /// Raises OnMCFinish while StringaEvdelix still holds the reply being cancelled, then
        /// empties it, so the next MP in single-platform mode starts a new weighing. Returns "??"
        /// when nothing is stored.
        /// </summary>
        private static string cancellaUltimaPesata()
        {
            if (!string.IsNullOrEmpty(TransmissionManager.StringaEvdelix))
            {
                TransmissionManager.Instance.OnMCFinish(null, EventArgs.Empty);
                TransmissionManager.StringaEvdelix = string.Empty;
                return "OK";
            }
            else
            {
                return "??";
            }
        }

        /// <summary>
        /// The scale name is resolved only to validate the request; the worker resolves pBilancia
        /// again because pDaTasto is false.
        /// </summary>
        internal static string pesataEvdelix(string bilancia)
        {
            // The command is accepted only when the name resolves to a known EVDELIX scale. The
            // weighing then runs on its own thread and "OK" only acknowledges the request; the
            // result is delivered later through StringaEvdelix.
            string bil = RemoteCommands.Instance.GetScaleEvdelix(bilancia);
            if (!string.IsNullOrEmpty(bil))
            {
                // Both fields are written before the thread starts, so the worker sees this
                // request's scale and origin.
                pDaTasto = false;
                pBilancia = bilancia;
                // The 2015 response type uses the fixed-width format with CRC16, and every other
                // TipoRisposta uses the classic format.
                if (ConfigFunctions.Instance.TipoRisposta == ConfigFunctions.TipoRispostaType.val_Standard_2015)
                    new Thread(new ThreadStart(stringaEvdelix2015)) {Name = "EVDELIX 2015"}.Start();
                else
                    new Thread(new ThreadStart(stringaEvdelix)){ Name = "EVDELIX"}.Start();
                // Returned as soon as the thread starts.
                return "OK";
            }
            else
            {
                return "??"; // bilancia non valida
            }
        }

        /// <summary>
        /// Key-driven start of a weighing with no reply. A null, empty or unknown scale name leaves
        /// the state untouched and starts no thread.
        /// </summary>
        internal static void pesataEvdelixDaTasto(string scale)
        {
            if (!string.IsNullOrEmpty(scale) && ScaleDevice.ValidName(scale))
            {
                pDaTasto = true;
                pBilancia = scale;
                if (ConfigFunctions.Instance.TipoRisposta == ConfigFunctions.TipoRispostaType.val_Standard_2015)
                    new Thread(new ThreadStart(stringaEvdelix2015)) { Name = "EVDELIX 2015 da tasto" }.Start();
                else
                    new Thread(new ThreadStart(stringaEvdelix)) { Name = "EVDELIX da tasto" }.Start();
            }
        }

        /// <summary>
        /// Lets other components check whether a worker thread is currently weighing.
        /// </summary>
        public static bool EvdelixWeighingInProgress()
        {
            return pPesataInCorso;
        }

        /// <summary>
        /// Classic-format worker. The reply is "$MP" followed by scale name, separator, terminal
        /// number and a body. The body is either the seven-digit ID plus the weights, or a status
        /// word plus placeholder weights. For example, scale "1", no separator, number "00001234"
        /// and a NO STAB result give "$MP100001234NO STAB" followed by the placeholders.
        /// </summary>
        private static void stringaEvdelix()
        {
            try
            {
                // Raised before the in-progress event is sent and cleared again in the finally
                // block, so it covers the whole run on every exit path.
                pPesataInCorso = true;
                TransmissionManager.Instance.OnEVDELIXWeighingInProgress();
                ScaleDefinition.IMPPWeight data = null;

                // Only the Spec response type carries a separator: twenty dashes by default,
                // replaced by the weighing timestamp when the result is OK.
                string sep = ConfigFunctions.Instance.TipoRisposta == ConfigFunctions.TipoRispostaType.val_Spec ? "--------------------" : string.Empty;
                string number = getNumber();

                string scale;

                if (pDaTasto)
                {
                    scale = pBilancia;

                    // For key weighings on a Sum scale, or when only one scale exists, the scale
                    // name is dropped from the reply while the weighing still uses it.
                    if (ScaleDevice.GetScaleType(scale) == ScaleDefinition.ScaleType.Sum || ScaleDevice.ScaleList().Length == 1)
                        pBilancia = string.Empty;
                }
                else
                    scale = RemoteCommands.Instance.GetScaleEvdelix(pBilancia);


                // When no scale resolves, StringaEvdelix keeps its previous content and only the
                // final notification with null data is raised.
                if (!string.IsNullOrEmpty(scale))
                {
                    // controllo che la bilancia non sia sotto o sovrapeso
                    ScaleDefinition.IScaleStatus status = ScaleDevice.GetStatus(scale);

                    if (!status.ValidValue)
                    {
                        // Every early exit sets the reply and raises OnNewEVDELIXWeighing itself,
                        // because the return skips the shared notification at the end; the finally
                        // block still runs.
                        TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO VAL {3}", pBilancia, sep, number, voidWeights(scale));
                        TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                        return;
                    }
                    else
                    {
                        // On a Summing scale, the name printed in the reply becomes the sum
                        // setting string of that scale.
                        if (ScaleDevice.GetScaleType(scale) == ScaleDefinition.ScaleType.Summing)
                            pBilancia = ScaleDevice.GetSumSetting(scale);
                        // controllo che non sia in sovra o sotto peso
                        if (status.OverWeight || status.InvalidWeight || status.ConverterFailure || (ScaleDevice.GetNet(scale).fValue < 0f))
                        {
                            TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO VAL {3}", pBilancia, sep, number, voidWeights(scale));
                            TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                            return;
                        }

                        // When the weighing enable input refuses this scale, the reply reports NO
                        // FOTO and no weight data is read.
                        if (!InputWeighingEnableManager.WeighingEnabled(scale))
                        {
                            // pesata vietata
                            TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO FOTO{3}", pBilancia, sep, number, voidWeights(scale));
                            TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                            return;
                        }

                        try
                        {
                            // Exceptions and a null result both produce ERRMEM; in the catch, data
                            // is still null.
                            data = global::CbScale.Printing.Print.GetWeightData(scale);
                        }
                        catch
                        {
                            TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}ERRMEM {3}", pBilancia, sep, number, voidWeights(scale));
                            TransmissionManager.Instance.OnNewEVDELIXWeighing(data);
                            return;
                        }

                        if (data == null)
                        {
                            TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}ERRMEM {3}", pBilancia, sep, number, voidWeights(scale));
                            TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                            return;
                        }


                        // Only OK produces real weights. Every other status uses the placeholders
                        // from voidWeights, so the reply keeps a constant shape per configuration.
                        switch (data.Status)
                        {
                            case ScaleDefinition.EVDELIXWeightStatus.OK:
                                // The weighing ID is zero-padded to seven characters, for example
                                // 42 becomes "0000042".
                                string id = data.ID.ToString().PadLeft(7, '0');

                                if (ConfigFunctions.Instance.TipoRisposta == ConfigFunctions.TipoRispostaType.val_Spec)
                                    sep = data.TimeString.Replace("/", "-") + "Z";

                                TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}{3}{4}", pBilancia, sep, number, id, getWeights(data));
                                // The traffic light bit of the scale is set to "1" only for a
                                // successful weighing.
                                TransmissionManager.Instance.OnChangeTrafficLightBit(scale, "1");
                                break;
                            // For an unstable weight, the live scale data is checked again:
                            // overload or a negative net becomes NO VAL, otherwise the reply is NO
                            // STAB.
                            case ScaleDefinition.EVDELIXWeightStatus.ValueChanging:
                                var sd = ScaleDevice.GetScaleData(scale);
                                if (sd == null)
                                {
                                    TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO VAL {3}", pBilancia, sep, number, voidWeights(scale));
                                    break;
                                }
                                string netv = string.Empty, netum = string.Empty;
                                // Splits the net text into its number and its unit. The number is
                                // then parsed with Convert.ToDecimal under the current culture.
                                global::TransmissionManager.ExtensionPoint.AStringBuilder.SplitUM(sd.Net, ref netv, ref netum);
                                if (sd.OverWeight || Convert.ToDecimal(netv) < 0)
                                {
                                    TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO VAL {3}", pBilancia, sep, number, voidWeights(scale));
                                    break;
                                }
                                TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO STAB{3}", pBilancia, sep, number, voidWeights(scale));
                                break;
                            case ScaleDefinition.EVDELIXWeightStatus.NoStableWeight:
                                TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}NO STAB{3}", pBilancia, sep, number, voidWeights(scale));
                                break;
                            default:
                                int status1 = (int)data.Status;
                                // Unlisted statuses are reported by their numeric value as two
                                // digits, for example status 7 gives "ERR(07)".
                                TransmissionManager.StringaEvdelix = string.Format("$MP{0}{1}{2}ERR({3,2:D2}){4}", pBilancia, sep, number, status1, voidWeights(scale));
                                break;
                        }
                    }
                }
                // Subscribers are notified only after StringaEvdelix is final, so they always read the
                // complete reply.
                TransmissionManager.Instance.OnNewEVDELIXWeighing(data);
            }
            catch (System.Exception ex)
            {
                // Failures are only logged; the caller has already received "OK" and cannot learn
                // of them.
                LogFile.ReportError(ex);
            }
            finally
            {
                // Runs on every exit, so the next request is accepted and listeners always receive
                // the end event.
                pPesataInCorso = false;
                TransmissionManager.Instance.OnEVDELIXWeighingEnd();
            }
        }

        /// <summary>
        /// 2015-format worker. The reply is "$MP", then a 19-character timestamp, a 15-character
        /// device field and a 7-character ID or error field, then the weights, then "|" and four
        /// hex digits of CRC16. Error replies put "ERROR:" in the device field and the code
        /// left-aligned in the ID field.
        /// </summary>
        private static void stringaEvdelix2015()
        {
            try
            {
                TransmissionManager.Instance.OnEVDELIXWeighingInProgress();

                // This flag is raised only after the in-progress event, while stringaEvdelix raises it
                // first. ExecuteCommand reads the flag to refuse overlapping requests, so a
                // request that arrives between the event and the flag still starts a second
                // thread.
                pPesataInCorso = true;
                string scale;

                // Same scale resolution as the classic worker, including dropping the name for Sum
                // scales or a single scale. The name is not printed in this format.
                if (pDaTasto)
                {
                    scale = pBilancia;

                    if (ScaleDevice.GetScaleType(scale) == ScaleDefinition.ScaleType.Sum || ScaleDevice.ScaleList().Length == 1)
                        pBilancia = string.Empty;
                }
                else
                    scale = RemoteCommands.Instance.GetScaleEvdelix(pBilancia);

                // Unlike the classic worker, the enable input is checked before any status check
                // and there is no empty-scale guard.
                if (!InputWeighingEnableManager.WeighingEnabled(scale))
                {
                    // pesata vietata
                    TransmissionManager.StringaEvdelix = string.Format("$MP{0,19}{1,15}{2,-7}{3}|",
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss").Substring(0, 19),
                        "ERROR:",
                        "NO FOTO",
                        ""
                        );

                    // aggiungo il CRC16
                    TransmissionManager.StringaEvdelix += getStringCRC16(TransmissionManager.StringaEvdelix);
                    TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                    // fine pesata
                    return;
                }

                ScaleDefinition.IMPPWeight data;

                try
                {
                    // An exception is handled exactly like a null result and yields the "NULL"
                    // error reply.
                    data = CbScale.Printing.Print.GetWeightData(scale);
                }
                catch
                {
                    data = null;
                }

                // Only an OK status gets the device and ID fields. Other statuses still include
                // the weights read.
                if (data != null && data.Status == ScaleDefinition.EVDELIXWeightStatus.OK)
                {
                    TransmissionManager.StringaEvdelix = string.Format("$MP{0,19}{1,15}{2,7}{3}|",
                        data.TimeString.Substring(0, 19),
                        data.Device,
                        data.ID,
                        getWeights2015(data)
                        );

                    // aggiungo il CRC16
                    TransmissionManager.StringaEvdelix += getStringCRC16(TransmissionManager.StringaEvdelix);
                    // The traffic light bit is set only for an OK weighing, as in the classic
                    // worker.
                    TransmissionManager.Instance.OnChangeTrafficLightBit(scale, "1");
                    TransmissionManager.Instance.OnNewEVDELIXWeighing(data);
                    // fine pesata
                }
                else if (data == null)
                {
                    // With no data there is no timestamp, so the 19-character field is all spaces.
                    TransmissionManager.StringaEvdelix = string.Format("$MP{0,19}{1,15}{2,-7}{3}|",
                        "",
                        "ERROR:",
                        "NULL",
                        ""
                        );
                    // aggiungo il CRC16
                    TransmissionManager.StringaEvdelix += getStringCRC16(TransmissionManager.StringaEvdelix);
                    TransmissionManager.Instance.OnNewEVDELIXWeighing(null);
                    // fine pesata
                }
                else
                {
                    // The status is printed negated and left-aligned in seven columns, for example
                    // status 3 becomes "-3" followed by five spaces.
                    TransmissionManager.StringaEvdelix = string.Format("$MP{0,19}{1,15}{2,-7}{3}|",
                        data.TimeString.Substring(0, 19),
                        "ERROR:",
                        -((int)data.Status),
                        getWeights2015(data)
                        );


                    // aggiungo il CRC16
                    TransmissionManager.StringaEvdelix += getStringCRC16(TransmissionManager.StringaEvdelix);
                    TransmissionManager.Instance.OnNewEVDELIXWeighing(data);
                    // fine pesata
                }
            }
            catch (System.Exception ex)
            {
                LogFile.ReportError(ex);
            }
            finally
            {
                pPesataInCorso = false;
                TransmissionManager.Instance.OnEVDELIXWeighingEnd();
            }
        }

        /// <summary>
        /// Copies the text into a StringBuilder for the native call, starts from 0 and passes the
        /// full length. The result is four uppercase hex digits, for example 0x0A1F becomes "0A1F".
        /// </summary>
        private static string getStringCRC16(string valueIn)
        {

            StringBuilder inputString = new StringBuilder(valueIn);
            UInt16 crc;

            crc = crc16(0, inputString, (uint)inputString.Length);

            return crc.ToString("X4");
        }

        /// <summary>
        /// Appends one "|"-prefixed block for each of up to four weights, according to Counter. A
        /// Counter of 0 gives an empty string, and values above 4 still give four blocks.
        /// </summary>
        private static string getWeights2015(ScaleDefinition.IMPPWeight pesata)
        {
            string weights = string.Empty;

            // Each block holds the scale, the gross weight, the net weight only when at least one
            // tare text is present, and then the three tares; empty tares add nothing.
            if (pesata.Counter >= 1)
            {
                weights += string.Format("|{0,1}{1}",
                                                        pesata.Weight1.Scale,
                                                        formatPeso2015(pesata.Weight1.Brute)
                                                        );
                if (pesata.Weight1.Tare.Length > 0 || pesata.Weight1.Tare1.Length > 0 || pesata.Weight1.Tare2.Length > 0)
                    weights += string.Format("{0}",
                                             formatPeso2015(pesata.Weight1.Net)
                                            );

                weights += string.Format("{0}{1}{2}",
                                                        formatPeso2015(pesata.Weight1.Tare),
                                                        formatPeso2015(pesata.Weight1.Tare1),
                                                        formatPeso2015(pesata.Weight1.Tare2)
                                                        );
            }
            if (pesata.Counter >= 2)
            {
                weights += string.Format("|{0,1}{1}",
                                                        pesata.Weight2.Scale,
                                                        formatPeso2015(pesata.Weight2.Brute)
                                                        );
                if (pesata.Weight2.Tare.Length > 0 || pesata.Weight2.Tare1.Length > 0 || pesata.Weight2.Tare2.Length > 0)
                    weights += string.Format("{0}",
                                             formatPeso2015(pesata.Weight2.Net)
                                            );

                weights += string.Format("{0}{1}{2}",
                                                        formatPeso2015(pesata.Weight2.Tare),
                                                        formatPeso2015(pesata.Weight2.Tare1),
                                                        formatPeso2015(pesata.Weight2.Tare2)
                                                        );
            }
            if (pesata.Counter >= 3)
            {
                weights += string.Format("|{0,1}{1}",
                                                        pesata.Weight3.Scale,
                                                        formatPeso2015(pesata.Weight3.Brute)
                                                        );
                if (pesata.Weight3.Tare.Length > 0 || pesata.Weight3.Tare1.Length > 0 || pesata.Weight3.Tare2.Length > 0)
                    weights += string.Format("{0}",
                                             formatPeso2015(pesata.Weight3.Net)
                                            );

                weights += string.Format("{0}{1}{2}",
                                                        formatPeso2015(pesata.Weight3.Tare),
                                                        formatPeso2015(pesata.Weight3.Tare1),
                                                        formatPeso2015(pesata.Weight3.Tare2)
                                                        );
            }
            if (pesata.Counter >= 4)
            {
                weights += string.Format("|{0,1}{1}",
                                                        pesata.Weight4.Scale,
                                                        formatPeso2015(pesata.Weight4.Brute)
                                                        );
                if (pesata.Weight4.Tare.Length > 0 || pesata.Weight4.Tare1.Length > 0 || pesata.Weight4.Tare2.Length > 0)
                    weights += string.Format("{0}",
                                             formatPeso2015(pesata.Weight4.Net)
                                            );

                weights += string.Format("{0}{1}{2}",
                                                        formatPeso2015(pesata.Weight4.Tare),
                                                        formatPeso2015(pesata.Weight4.Tare1),
                                                        formatPeso2015(pesata.Weight4.Tare2)
                                                        );
            }

            return weights;
        }
        /// <summary>
        /// Expects text made of a type, a value and a unit, separated by spaces or NUL. For
        /// example, "N 12.50 kg" gives tipo "N", valore "12.50" and um "kg", formatted as "  N
        /// 12.50kg". Empty input gives an empty field.
        /// </summary>
        private static string formatPeso2015(string valueIn)
        {
            if (valueIn == string.Empty) return "";
            // The type is the text before the first separator; what follows is trimmed and split
            // again into value and unit.
            string tipo = valueIn.Substring(0, valueIn.IndexOfAny(new char[] { ' ', '\0' })).Trim();
            valueIn = valueIn.Substring(valueIn.IndexOfAny(new char[] { ' ', '\0' })).Trim();
            string um = valueIn.Substring(valueIn.IndexOfAny(new char[] { ' ', '\0' })).Trim();
            string valore = valueIn.Substring(0, valueIn.IndexOfAny(new char[] { ' ', '\0' })).Trim();

            // Gross type letters "B" and "G", in either case, are replaced by the gross symbol
            // configured in CbScale.
            if (tipo.ToUpper() == "B" || tipo.ToUpper() == "G") tipo = CbScale.Info.GetGrossSymbol;

            return string.Format("{0,3}{1,9}{2,2}", tipo, valore, um);
        }

        /// <summary>
        /// Removes the last space, which joins the value to its unit, then keeps everything from
        /// the first space or NUL onward. For example, "N    12.50 kg" becomes "    12.50kg".
        /// Callers then drop that first character.
        /// </summary>
        private static string clearValue(string valueIn)
        {
            string result = valueIn.Remove(valueIn.LastIndexOf(' '), 1);
            int temp = result.IndexOfAny(new char[] { ' ', '\0' });
            result = result.Substring(temp);

            return result;
        }
        /// <summary>
        /// Classic-format weights: the net of each weight, followed by its tare or a placeholder
        /// when MemorizzaTara is on. The first weight is always written, and further ones are added
        /// while Counter exceeds 1, 2 and 3.
        /// </summary>
        private static string getWeights(ScaleDefinition.IMPPWeight pesata)
        {
            string weights = string.Empty;
            string temp;

            var nets = clearValue(pesata.Weight1.Net);
            // Removes the single leading separator that clearValue keeps, so the padded value and
            // unit remain, for example "   12.50kg".
            nets = nets.Substring(1);
            weights += nets;
            if (ConfigFunctions.Instance.MemorizzaTara)
            {
                if (!string.IsNullOrEmpty(pesata.Weight1.Tare))
                {
                    temp = clearValue(pesata.Weight1.Tare);
                    temp = temp.Substring(1);
                    weights += temp;
                }
                else
                {
                    // A missing tare is filled with the same ten-character placeholder used by
                    // voidWeights, which keeps the fields aligned.
                    weights += "--------  ";
                }
            }

            if (pesata.Counter > 1)
            {
                nets = clearValue(pesata.Weight2.Net);
                nets = nets.Substring(1);
                weights += nets;
                if (ConfigFunctions.Instance.MemorizzaTara)
                {
                    if (!string.IsNullOrEmpty(pesata.Weight2.Tare))
                    {
                        temp = clearValue(pesata.Weight2.Tare);
                        temp = temp.Substring(1);
                        weights += temp;
                    }
                    else
                    {
                        weights += "--------  ";
                    }
                }
            }
            if (pesata.Counter > 2)
            {
                nets = clearValue(pesata.Weight3.Net);
                nets = nets.Substring(1);
                weights += nets;
                if (ConfigFunctions.Instance.MemorizzaTara)
                {
                    if (!string.IsNullOrEmpty(pesata.Weight3.Tare))
                    {
                        temp = clearValue(pesata.Weight3.Tare);
                        temp = temp.Substring(1);
                        weights += temp;
                    }
                    else
                    {
                        weights += "--------  ";
                    }
                }
            }
            if (pesata.Counter > 3)
            {
                nets = clearValue(pesata.Weight4.Net);
                nets = nets.Substring(1);
                weights += nets;
                if (ConfigFunctions.Instance.MemorizzaTara)
                {
                    if (!string.IsNullOrEmpty(pesata.Weight4.Tare))
                    {
                        temp = clearValue(pesata.Weight4.Tare);
                        temp = temp.Substring(1);
                        weights += temp;
                    }
                    else
                    {
                        weights += "--------  ";
                    }
                }
            }
            return weights;
        }


        /// <summary>
        /// Placeholder weights for replies without valid data: one slot per scale, and two slots
        /// per scale when tare is stored. This mirrors the shape of getWeights.
        /// </summary>
        private static string voidWeights(string scale)
        {
            string ws = string.Empty;
            if (ScaleDevice.GetScaleType(scale) == ScaleDefinition.ScaleType.Sum)
            {
                string settingStr = ScaleDevice.GetSumSetting(scale);
                // A sum setting of length 3 has even indices 0 and 2, giving two slots, or four
                // with MemorizzaTara.
                for (int x = 0; x < settingStr.Length; x++)
                {
                    if (x % 2 == 0) // considero solo gli indici pari (le bilance)
                    {
                        ws += "--------  ";
                        if (ConfigFunctions.Instance.MemorizzaTara)
                        {
                            ws += "--------  ";
                        }
                    }
                }
            }
            else
            {
                ws = "--------  ";
                if (ConfigFunctions.Instance.MemorizzaTara)
                {
                    ws += "--------  ";
                }
            }
            return ws;
        }

        /// <summary>
        /// Identifier written after the separator in classic replies; it depends on TipoRisposta,
        /// and other types get an empty string.
        /// </summary>
        private static string getNumber()
        {
            switch (ConfigFunctions.Instance.TipoRisposta)
            {
                case ConfigFunctions.TipoRispostaType.val_Spec:
                case ConfigFunctions.TipoRispostaType.val_NumeroTerminale:
                    return ConfigFunctions.Instance.NumeroTerminaleEvdelix;
                case ConfigFunctions.TipoRispostaType.val_NumeroMatricola:
                    // The serial number is forced to eight characters: shorter values are
                    // left-padded with zeros, for example "1234" becomes "00001234", and longer
                    // ones are replaced by eight dashes.
                    string serial = Info.SerialNumber;
                    if (serial.Length > 8)
                    {
                        serial = "--------";
                    }
                    else if (serial.Length < 8)
                    {
                        serial = serial.PadLeft(8, '0');
                    }
                    return serial;
                default:
                    return string.Empty;
            }
        }
    }
}
