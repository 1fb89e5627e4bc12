using System;
using System.Collections.Generic;
using System.Threading;
using CbScale;
using ScaleDefinition;
using TransmissionManager.ExtensionPoint;

#region Commands Interface
/*
XB
- Qn1 + CRLN

XS - restituisce null se è in errore
- b12b11b10b9b8b7b6b5b4b3b2b1bO.S. + b1bO.W. + b1bC.Z + b1bC.T. + b1bT.Set + CRLF

XZ
- StatusWord + CRLF

XN
-Net + StatusWord + CRLF

LC
___________________________________________Modbus___________________________________________

--Weight Data--
Gross Weight
XB

Net Weight
XN

Tare Weight
XT


--Status Change Information--
Status Word 1 (stato della bilancia, peso libero, peso instabile, bilancia a zero, tara attiva)
XZ   

____________________________________________IF2_______________________________________________

--- Send Gross, Net, Tare, Smp, Status (EV 2050 protocol)--
Si, oltre ai comandi ereditati dall'EV 2001, supportiamo i comandi che permettono di inviare diverse combinazioni di informazioni dalla bilancia.
 Lo stato di bilancia è un elemento basilare, e non è quindi modificabile. 
 La tara può essere quella della bilancia oppure quella temporanea del sistema di trasmissione (con opportuna configurazione 
 della licenza)
 
--False-Load Management--
AZ                                                                     ?           SI 
Zero setting

AT + SEP + number                             ?          SI
Preset tare entry

AT + CR + LF                                         ?          SI
Auto tare entry

CT                                                             ?          SI
Tare clear

ERRORI
-?? = Illegal command
-?? = Overrange

--- Send Gross, Net, Tare, Smp, Status (EV 2050 protocol)--
Xn + CRLF

--- Select Scale (EV2050 protocol)--
SB + CRLF


+ ------ Gestione del nome per scales speciali (somme)
Prima carattere della ListaBilance = NAME_SEP;
Seguenti modificano la somma


 semaforo verde acceso
TG + 2B + 1P + CRLF
 
 semaforo verde spento
TG + 2B + 0P + CRLF
 
 semaforo rosso acceso
TG + 3B + 1P + CRLF
 
 semaforo rosso spento
TG + 3B + 0P + CRLF
*/
namespace TransmissionManager.Commands
{
    /// <summary>
    /// Parses and answers the text commands of the scale protocols, routing each two-letter code in
    /// pCommands to a handler that returns the reply text or "??" on error.
    /// </summary>
    class ScaleCMD
    {
        #region Comandi Bilance
        private static List<String> pCommands = new List<String>(new String[] {
            //EV, EV2001
            "XB","XN","XT","XZ","XS", 
            //Weight Modifications
            "AZ", "AT","CT",
            //EV2050
            "Xn", "YS", "YT", "Xe","YN", "XM",
            //EV2090
            "YP", 
            //Select scale 
            "SB",
            //Pilotaggio Relè
            "TG", "TR"
        });

        /// <summary>
        /// This is a subset of pCommands, covering the commands that change the scale state rather
        /// than just read it.
        /// </summary>
        private static List<String> pWeightModificationCommands = new List<String>(new String[] {
            //Weight Modifications
            "AZ", "AT","CT"
        });
        #endregion

        #region Interface methods
        public static bool ValidWeightModificationCommand(string name)
        {
            return pWeightModificationCommands.Contains(name);
        }

        public static bool ValidCommand(string name)
        {
            return pCommands.Contains(name);
        }

        public static string ExecuteCommand(String name, string data, string scale, string value)
        {
            switch (name)
            {
                //XB
                // Comando base che risponde con sN1 seguito da CRLF 
                // sN1: Peso lordo. Può essere identico a quello del comando '-' se non ci 
                // sono dati in sN1.
                case "XB": return gross(data, scale, value);

                //XN
                // Comando base : Richiesta peso netto trasmesso. 
                // Formato della risposta sN2 +'SNP' + CRLF. 
                // 'SNP' è la stringa di stato a 4 cifre del peso netto trasmesso. 
                // Il significato delle cifre SNP è spiegato in figura 29. ulteriori bit per tipi di indicatori specifici possono estendere lo stato a 8 cifre.
                // sN2: Peso netto trasmesso
                // snP: SNP Stato peso netto
                // 0- Stabile, 0>=b>=Cap, Net
                // 1- Instabile, 0>=b>=Cap, Net
                // 2- Stabile, b<(min*-1), Net
                // 3- Instabile, b<(min*-1), Net
                // 4- Stabile, b>=Cap, Net
                // 5- Instabile, b>=Cap, Net
                // 6- Stabile, Gross
                // 7- Instabile, Gross
                // 8- Stabile, Tare                                    
                // 9- Instabile, Tare
                case "XN": return net(data, scale, value);

                //XT
                //Comando base : Richiesta peso di tara trasmesso. 
                //Formato della risposta sNt + ' ST' + CRLF. ' ST' è la stringa di stato della tara trasmessa. 
                //Il significato dei due caratteri di stato della tara è spiegata in figura 30.
                //snt: Peso di tara trasmesso
                //'ST' stato peso di tara
                //AT - tara trasmessa
                //TE - tara trasmessa
                //TR - tara del trasmettitore
                case "XT": return tare(data, scale, value);

                //XZ
                //Comando base : Richiesta stato bilinca. 
                //Formato della risposta ' SN3'+CRLF. ' SN3' è lo stato a 4 cifre della bilancia. 
                //Il significato delle cifre SN3 viene mostrarto in figura 31.
                //SN3: Stato Bilancia
                //0- Peso Stabile, 0>=b>=Cap
                //1- Peso instabile, 0>=b>=Cap
                //2- Stabile, b<(min*-1)
                //3- Instabile, b<(min*-1)
                //4- Stabile, b>=Cap 
                //5- Instabile, b>=Cap 
                // NB il bit Cap è in realtà OL o UL
                // 6- Valore al centro dello zero
                // 7- Peso al centro dello zero
                // 8- Usato in alcuni tipi di pesa per trasmettere lo stato di
                // sovraccarico (overload) -
                // 9- Tara attiva
                case "XZ": return status(data, scale, value);

                //XS
                //EV2001
                //Richiesta Stato della bilancia come prevedeva il protocollo EV 2001. 
                //La risposta sarà '*'+SN4+'+CRLF. In SN4 è mostrato lo stato di 2 caratteri trasmesso alla bilancia, 
                //il cui significato è spiegato in figura 32.
                //SN4: Stato della bilancia
                //Bit0 - Sovraccarico
                //Bit1 - Stabile
                //Bit2 - Peso al centro dello zero
                //Bit3 - Tara attiva
                case "XS": return statusEV2001(data, scale, value);

                //Azzera il peso: Accetta un comando di azzeramento e 
                //lo trasferisce agli indicatori dei pesi che interpretano questo 
                //comando come una richiesta di spostare lo zero nel punto dove 
                //si trova il l'indicatore. 
                //Azzeramento del peso lordo.
                //Dopo aver inviato il comando 'AZ'+ CR LF la trasmissione seriale è inattiva 
                //per 50 millisecondi. Durante la pausa, l'indicatore risponde 
                //ignorando il comando azerra il peso. Poiché l'indicatore manda una risposta, 
                //il trasmettitore che trasmette il comando AZ deve attendere per 50 millisecondi per assicurarsi che 
                //l'indicatore abbia ricevuto e processato il comando. Se l'indicatore agisce sul comando, la risposta è 'OK'. 
                //Se l'indicatore non riconosce il comando, oppure il comando 
                //è rifiutato a causa di peso instabile, o di sovraccarico, la risposta del display è '?? '
                case "AZ": return zeroSet(data, scale, value);

                //Imposta tara:Accetta un comando di imposta tara
                //Impostazione tara standard è usata per impostare una tara preselezionata (preset tare).
                //Invia il comando AT seguito da un valore una spaziatura ed il numero di tara 
                //Impostazione tara automatica.
                //Usata per catturare il peso lordo come tara.
                //Viene inviato il comando AT
                case "AT": return setTare(data, scale, value);

                //Azzera la tara generica:Accetta un comando di azzeramento della tara.
                //This command allows the tare memory to be cleared. The display interprets this command 
                //as a Cancel Tare command. The command sent by the secondary device must be "CT<CR><LF>"
                //Viene inviato il comando CT
                case "CT": return clearTare(data, scale, value);

                //Stato del peso netto:Accetta un comando di richiesta di stato peso
                //I display che ricevono questo comando rispondono inviando il peso netto con stato(formato SNS).
                //. Su alcuni tipi di indicatori, per motivi di
                //compatibilità, questo comando potrebbe non inviare
                //3 dei segni della tara come mostrati sulla figura 29.
                //The Xn command sent to the external device will return 7 or 11 bytes in the following format: n
                //snnnnnn;CRLF or
                //snnnnnn GRLF.
                //snnnnnn - Net Weight decimal point included
                //s - Net Weight sign or a space if the Net Weight is 0
                //n - Number in the range 0 - 9
                //n6 -Scale units. Valid ‘n' values:
                //0 = g
                //1 = kg
                //2 = t
                //3 = lb
                //4 = oz
                //5 = N
                //6 = kN
                //7 = None
                //8 = SHORT TON (2000lb)
                //9 = CWT
                case "Xn": return netStatus(data, scale, value);

                //Codice a 6 cifre dello stato netto:Accetta un comando di richiesta di stato a 6 cifre del netto. 
                case "YS": return netStatus6(data, scale, value);

                //Codice a 6 cifre dello stato di tara:Accetta un comando di richiesta di stato a 6 cifre del netto.
                //Richiesta stato di tara. - Comando esteso- oppure può essere usato al posto del comando XT.
                //This command requests the display to transmit the status of the tare weight.The display will send back:
                //snnnnnnxxxxxxnnnnnnxS <CR><LF>(15 characters).
                //Where snnnnnnxxxxxx is the transmitted status of the net weight, nnnnnn is the
                //transmitted tare weight and the final character (Status Indicator) has the significance
                //listed in Figures 33.
                //s - Net Weight sign or a space if the Net Weight is 0
                //n - Number in the range 0 - 9
                //x - Space or a character of the net or tare weight
                //Status Indicator (first 6 bits only used)
                //0 - Stable, PT
                //1 - Unstable, PT
                //2 - Stable, NT(2)
                //3 - Unstable, NT(2)
                //4 - Stable, T
                //5 - Unstable, T
                //6 - Stable, 0
                //7 - Unstable, 0
                //8 - Stable, Neg.
                //9 - Unstable, Neg.
                case "YT" : return netTareStatus6(data, scale, value);

                //Intervallo: [Xe]; Imposta l'intervallo della bilancia; restituisce il valore di intervallo;
                //Il comando consente di ottenere l'intervallo utilizzato dal display per il valore del peso.
                //Risposta e = xxxnDD + CRLF. N è l'unità dei pesi erogati. 
                //L'unità di peso dei pesi erogati è codificata come per il campo N2 del comando Xn.
                case "Xe": return interval(data, scale, value);

                //Net Weight of Standard High-Resolution:Richiesta High-Resolution del peso netto.
                //This command will instruct the display to transmit the high resolution Net Weight.
                //The display will respond with e = xxx nnnnnnnnnX CRLF. The command will transmit the low resolution Net Weight
                //and the high resolution Net Weight e=xxx
                //xxx - Interval (this is a 3-digit number in the range 001 - 999)
                //n - Valid ‘n' values are 0 - 9
                //X - Alphabetic character in the range A - Z. This character indicates the de
                //Grad of high resolution. The range is A=x10 to Z=x333 in steps of power 10.
                //The high resolution weight equals the gross weight x e. Or net weight x e.]
                case "YN" : return hiResNet(data, scale, value);

                //Richiesta capacità ( full capacity request)
                //This command will instruct the display to transmit the full capacity value of the weighing machine.
                //The display will respond with Max = nnnnnnn   (CRLF)
                //n - Valid ‘n' values are 0 - 9
                case "XM": return maxLoad(data, scale, value);

                //Ritorna il peso netto sul lato blu della bilancia
                case "YP": return netLight(data, scale, value);

                //Comando di selezione della bilancia corrente
                //No response is generated by the display at the end of the reception.
                //The input is ignored if the ‘n' value is not valid.
                case "SB": return currentScale(data, scale, value);

                //Comando di attivazione del semaforo verde sulla bilancia corrente
                case "TG":
                    // The traffic light commands ignore any scale named in the request and always
                    // act on the current scale selected with SB.
                    scale = TransmissionManager.CurrentScale;
                    return setGreenLight(scale, value);

                //Comando di attivazione del semaforo rosso sulla bilancia corrente
                case "TR":
                    scale = TransmissionManager.CurrentScale;
                    return setRedLight(scale, value);

                // Unknown commands share the protocol's generic error reply "??".
                default: return "??";
            }
        }
        #endregion

        #region Metodi per interpretare il comando distinto con codici start

        #region standard
        /// <summary>
        /// Every read handler follows the same rule. The scale is looked up only when both dato and
        /// valore are empty, so extra arguments leave pScale null and the reply is "??". A scale
        /// that is in error also gives "??".
        /// </summary>
        private static string gross(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                // The gross value is right-aligned in 12 characters and followed by " B". For
                // example, "  1234.5 kg" becomes "  1234.5 kg B" after padding.
                return String.Format("{0,12} {1}", ScaleDevice.GetGross(pScale).sValue, "B");
            }
            return "??";
        }

        private static string net(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                return String.Format("{0,12} {1}", ScaleDevice.GetNet(pScale).sValue, "NT");
            }
            return "??";
        }

        private static string tare(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }
                        
            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                String UM = "";
                String valueout = string.Empty;
                IScaleData sd = ScaleDevice.GetScaleData(pScale);
                // When the scale's tare is disabled, the tare is not read and both fields stay
                // empty. The reply is then blank padding followed by the TR suffix.
                if (!ScaleDevice.GetTareStatus(pScale).TareOFF)//SE LA BILANCIA HA LA TARA DISATTIVATA, LA TARA NON VIENE LETTA
                {
                    AStringBuilder.SplitUM(sd.Tare, ref UM, ref valueout);
                }
                // "TE" marks an auto or preset tare on the scale, and "TR" marks any other tare
                // type.
                if (sd.TareSet == TareTypeEnum.AutoTare || sd.TareSet == TareTypeEnum.PresetTare)
                    return String.Format("{0,9} {1,2} {2}", UM.PadLeft(9), valueout,"TE");
                else
                    return String.Format("{0,9} {1,2} {2}", UM.PadLeft(9), valueout, "TR");
            }
            return "??";
        }

        private static string status(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                return String.Format("{0,4}", ScaleDevice.GetStatus(pScale).StatusWord);
            }
            return "??";
        }

        private static string statusEV2001(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                return String.Format("{0,2}", statusWord2(ScaleDevice.GetStatus(pScale)));
            }
            return "??";
        }

        /// <summary>
        /// Builds the two-hex-digit EV2001 status. The first digit adds 1 when within range, 2 when
        /// stable, 4 at centre zero and 8 when tare is set, so a stable in-range scale with a tare
        /// gives 0xB and the reply "B0". The second digit is always 0.
        /// </summary>
        private static string statusWord2(IScaleStatus StatusWord)
        {
            Int32 intStatusWord = 0;
            Int32 intStatusWord2 = 0;

            //bit 1      b1   Display/Transmittere Weighing Machine Status, Gross Weight
            if (!StatusWord.OverWeight && !StatusWord.UnderWeight)
                intStatusWord += 0x1;
            //bit 2      b2   Transmittere dynamic status, Stable Weight
            if (StatusWord.StableWeight) intStatusWord += 0x2;
            //bit 3      b3   Display/Transmittere Weighing Machine Status, Center Zero,
            if (StatusWord.CenterZero) intStatusWord += 0x4;
            //bit 4      b4   Display Tare mode status, Tare Set 
            if (StatusWord.TareSet) intStatusWord += 0x8;

            // "X" gives one hex digit because the sum never exceeds 0xF, so the result is always
            // exactly two characters.
            return intStatusWord.ToString("X") + intStatusWord2.ToString("X");
        }

        private static string zeroSet(string dato, string bilancia, string valore)
        {
            Boolean risp = false;
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                risp = ScaleDevice.Zero(pScale);
            }

            if (!risp) return "??";
            else       return "OK";
        }

        private static string setTare(string dato, string bilancia, string valore)
        {
            Boolean risp = false;
            string pScale = null;
            // Unlike the other handlers, setTare reads the scale even when valore is filled,
            // because valore carries the preset tare. An empty valore asks for an auto tare; a
            // non-empty one asks for a preset tare. A non-empty dato always gives "??".
            if (String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale) && !ScaleDevice.GetTareStatus(pScale).TareOFF)
            {
                if (String.IsNullOrEmpty(valore))
                {
                    if (ScaleDevice.GetTareStatus(pScale).AutoTare)
                    {
                        ScaleDevice.Autotare(pScale);
                        // The 50 ms pause gives the indicator time to act before TareSet is read
                        // back. Without it, the read below could still see the old state and
                        // answer "??" for a tare that is then applied.
                        Thread.Sleep(50);
                    }
                }
                else
                {
                    if (ScaleDevice.GetTareStatus(pScale).PresetTare)
                    {
                        // The preset value is rounded to the scale's resolution before it is sent.
                        // Any exception from SetTare is turned into "??" instead of reaching the
                        // caller.
                        valore = ScaleDevice.GetRoundedValue(pScale, valore);
                        try
                        { 
                            ScaleDevice.SetTare(pScale, valore);
                            Thread.Sleep(50);
                        }
                        catch { return "??"; }
                    }
                }
                // The reply reflects the scale's real tare state, not whether a request was sent.
                // If auto or preset tare is disabled for this scale, nothing is sent and the reply
                // is "OK" only when a tare was already set.
                risp = ScaleDevice.GetStatus(pScale).TareSet;
            }

            if (!risp) return "??";
            else return "OK";
        }

        private static string clearTare(string dato, string bilancia, string valore)
        {
            Boolean risp = false;
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            // A scale with its tare disabled (TareOFF) refuses both setting and clearing the tare.
            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale) && !ScaleDevice.GetTareStatus(pScale).TareOFF)
            {
                ScaleDevice.ClearTare(pScale);
                // Same 50 ms settle as in setTare. The answer is "OK" only once the scale no
                // longer reports TareSet.
                Thread.Sleep(50);
                risp = !ScaleDevice.GetStatus(pScale).TareSet;
            }

            if (!risp) return "??";
            else return "OK";
        }

        private static string netStatus(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                IScaleData sd = ScaleDevice.GetScaleData(pScale);
                return String.Format("{0,12} {1,4}", sd.Net, sd.StatusWord);
            }
            return "??";
        }

        private static string netStatus6(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                IScaleData sd = ScaleDevice.GetScaleData(pScale);
                // The status word is padded on the right with '0' up to six characters, so "0100"
                // is sent as "010000".
                return String.Format("{0,12} {1,6}", sd.Net, sd.StatusWord.PadRight(6, '0'));
            }
            return "??";
        }

        private static string netTareStatus6(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                String valueout = "0";
                String UM = string.Empty;
                IScaleData sd = ScaleDevice.GetScaleData(pScale);
                // With a NetSet tare, the tare field keeps its starting value "0" instead of being
                // read from the scale.
                if(sd.TareSet!=TareTypeEnum.NetSet)
                    AStringBuilder.SplitUM(sd.Tare, ref valueout, ref UM);

                String valuenet = string.Empty;
                // The unit sent is taken from the net value, because this call overwrites UM after
                // the tare split.
                AStringBuilder.SplitUM(sd.Net, ref valuenet, ref UM);
                return String.Format("{0,9} {1,9} {2,2} {3,6}", valuenet,valueout.PadLeft(9), UM, sd.StatusWord.PadRight(6,'0'));
            }
            return "??";
        }

        private static string interval(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                return String.Format("{0} {1,12}", "e=", ScaleDevice.GetInterval(pScale));
            }
            return "??";
        }

        private static string hiResNet(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                String valuenet = ScaleDevice.GetNet(pScale).sNumericValue;
                return String.Format("{0,9} {1,13} {2,4}", valuenet, ScaleDevice.GetHighResNet(pScale), ScaleDevice.GetStatus(pScale).StatusWord);
            }
            return "??";
        }

        private static string maxLoad(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale))
            {
                return String.Format("{0}{1,12}", "Max=", ScaleDevice.GetMaxLoad(pScale));
            }
            return "??";
        }

        private static string netLight(string dato, string bilancia, string valore)
        {
            string pScale = null;
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
            {
                pScale = RemoteCommands.Instance.GetScale(bilancia);
            }

            // Besides the usual checks, this requires dato to be empty; that condition is already
            // implied by the lookup above.
            if (!String.IsNullOrEmpty(pScale) && !ScaleDevice.IsInError(pScale)&& String.IsNullOrEmpty(dato))
            {
                String UM = string.Empty;
                String valueout = string.Empty;
                WeightValue wv = ScaleDevice.GetNet(pScale);
                AStringBuilder.SplitUM(wv.sValue, ref UM, ref valueout);
                return String.Format("{0}", UM);
            }
            return "??";
        }
        #endregion

        #region change current scale
        /// <summary>
        /// SB with a scale argument changes the selection and answers "OK". With no argument it
        /// reports the current selection, or "??" if none is set. Any dato or valore makes the
        /// whole command invalid.
        /// </summary>
        private static string currentScale(string dato, string bilancia, string valore)
        {
            if (String.IsNullOrEmpty(dato) && String.IsNullOrEmpty(valore))
            {
                if (!String.IsNullOrEmpty(bilancia))
                {
                    if (setCurrentScale(bilancia))
                    {
                        return "OK";
                    }
                }
                else if (!String.IsNullOrEmpty(TransmissionManager.CurrentScale))
                {
                    return getCurrentScale();
                }
            }
            return "??";
        }

        /// <summary>
        /// For a remote scale, the marker "val_XI10_Components" asks for the sum composition
        /// instead of the scale name. A sum scale always returns its composition, and any other
        /// type returns its name.
        /// </summary>
        internal static String getCurrentScale(String XI10resp)
        {
            ScaleType tipo = ScaleDevice.GetScaleType(TransmissionManager.CurrentScale);
            switch (tipo)
            {
                case ScaleType.Sum:
                    return ScaleDevice.GetSumSetting(TransmissionManager.CurrentScale);
                case ScaleType.Remote:
                    if (XI10resp == "val_XI10_Components")
                    {
                        return ScaleDevice.GetSumSetting(TransmissionManager.CurrentScale);
                    }
                    else
                    {
                        return TransmissionManager.CurrentScale;
                    }
                default:
                    return TransmissionManager.CurrentScale;
            }
        }

        /// <summary>
        /// Used by SB with no argument: a sum scale answers with its composition, such as "A+B",
        /// and any other scale answers with its own name.
        /// </summary>
        internal static String getCurrentScale()
        {
            if (ScaleDevice.GetScaleType(TransmissionManager.CurrentScale) == ScaleType.Sum)
            {
                return ScaleDevice.GetSumSetting(TransmissionManager.CurrentScale);
            }
            else
            {
                return TransmissionManager.CurrentScale;
            }
        }

        internal static Boolean setCurrentScale(String selbil)
        {
            // A selection is single names joined by '+', so its length is always odd: "A" is 1,
            // "A+B" is 3, "A+B+C" is 5. An even length can never be well formed and is rejected
            // before any name is checked.
            if ((selbil.Length % 2) == 0)
                return false;
            // Every odd position must hold '+', so each name is exactly one character. "A+B"
            // passes; "AB+C" fails at index 1. This rule is what lets isValidScale split on '+'
            // and check each piece as a one-letter name.
            for (int i = 0; i < selbil.Length; i++)
                if ((i % 2) != 0 && selbil[i] != '+')
                    return false;

            if (isValidScale(selbil))
            {
                // A single valid name becomes the current scale directly. Anything longer, such as
                // "A+B", is loaded as the composition of the sum scale "S", which then becomes
                // current; this branch runs only when "S" exists as a valid name.
                if(selbil.Length==1 && ScaleDevice.ValidName(selbil))
                {
                    TransmissionManager.CurrentScale = selbil;
                    return true;
                }
                else if (ScaleDevice.ValidName("S"))//Somma
                {
                    // If the sum setting is refused, CurrentScale is left unchanged, so a failed
                    // SB never leaves "S" selected with a stale or partial composition.
                    try
                    {
                        ScaleDevice.SetSumSetting("S", selbil);
                    }
                    catch 
                    {
                        return false;
                    }
                    TransmissionManager.CurrentScale = "S";
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true only when every '+'-separated piece is a valid scale name. An empty piece,
        /// as in a trailing '+', fails only if ValidName rejects the empty string.
        /// </summary>
        private static bool isValidScale(String selbil)
        {
            foreach (String scale in selbil.Split(new char[]{'+'}))
            {
                if (!ScaleDevice.ValidName(scale))
                    return false;
            }
            return true;
        }
        #endregion

        #region comandi relè semaforo
        private static string setGreenLight(string bilancia, string valore)
        {
            // Bit "1" selects the green light, as "2" selects the red one below; the value "0"
            // switches the light off, bit "0". The reply "Ok" differs in case from the "OK"
            // returned by other commands, and is sent without checking the light's state.
            TransmissionManager.Instance.OnChangeTrafficLightBit(bilancia, valore == "0" ? "0" : "1");
            return "Ok";
        }

        private static string setRedLight(string bilancia, string valore)
        {
            TransmissionManager.Instance.OnChangeTrafficLightBit(bilancia, valore == "0" ? "0" : "2");
            return "Ok";
        }
        #endregion

        #endregion

    }
}
#endregion
