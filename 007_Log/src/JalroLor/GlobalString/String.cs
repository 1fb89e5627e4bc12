using DesignPatterns;
using Log;
using System;
using System.Linq;

namespace JalroLor.GlobalString
{
    /// <summary>
    /// Funzioni di gestione stringhe personalizzate/globali
    /// </summary>
    public class String
    {
        /// <summary>
        /// Torna la sotto stringa in base ai parametri da cui deve partire e fino a dove dpoe tagliare partendo del prefisso 
        /// </summary>
        /// <param name="initialValue"></param>
        /// <param name="prefix">Prefisso della stringa</param>
        /// <param name="len">Lunghezza massima  del valore da ritornare</param>
        /// <param name="from">Carattere da cui inizia il valore da ritornare</param>
        /// <param name="stringCustom">valore di ritorno</param>
        /// <returns></returns>
        public static bool SubstringCustom(string initialValue, string prefix, int? len, int? from, out string stringCustom) {
            // The out value starts as the input, so a false return still hands back the unchanged
            // string.
            stringCustom = initialValue;
            /* se la lunghezza del valore è più.. lo stesso per il 
             *  punto di partenza la lettura è sbagliata.
             *  Ritorna False
             */
            if (!initialValue.StartsWith(prefix) || initialValue.Length < from || (from == 0 && len == 0)) return false;

            // The length is capped at what remains after from, e.g. length 10, from 4, len 20
            // takes 6 characters.
            int lenght = Math.Min(initialValue.Length - (from ?? 0), len ?? int.MaxValue);

            stringCustom = initialValue.Substring(from ?? 0, lenght);
            return true;
        }

        /*metodo di parsing - ibrido - di badge e carte */
        public static bool SubstringCardValue(string card, string prefix, int? len, int? from, string cardType, Boolean? interval, bool manualInserted, out string stringCustom) {

            /* tessere crcd - rcd -- non hanno da rispettare le regole cb 
             * numerazione sbagliata */
            if (card.ToLower().StartsWith("crcd") || card.ToLower().StartsWith("rcd")) {
                stringCustom = card;
                return true;
            }

            stringCustom = card;

            /* card reader dell azienda */
            if (cardType == CardType.CbCard.ToString()) {
                if (manualInserted) {

                    // A hand-typed code has at most 5 characters and loses its leading zeros, e.g.
                    // "00123" becomes "123".
                    if (stringCustom.Length > 5) return false;

                    stringCustom = stringCustom.TrimStart(new char[] { '0' });
                    return true;
                }

                if (!stringCustom.StartsWith(prefix)) return false;
                // A reader value is exactly 13 characters, and characters 0-5 repeat as 6-11.
                if (stringCustom.Length != 13) return false;
                /* regola: le prime 6 cifre devono essere uguali alle 6 successive */
                if (stringCustom.Substring(0, 6) != stringCustom.Substring(6, 6)) return false;

                // The code is characters 1-5 with leading zeros removed, e.g. "0001230000123"
                // gives "123".
                stringCustom = stringCustom.Substring(1, 5).TrimStart(new char[] { '0' });

                return true;
            }
            /* card TApromiscue 
             * ne carte ne tessere di cb */
            else if (cardType == CardType.Neutral.ToString()) {
                // Only when interval is true is a substring taken; otherwise the card passes as
                // read.
                if (interval == true)
                    if (!SubstringCustom(stringCustom, prefix, len, from, out stringCustom)) return false;

                return true;
            }
            /* carta codificata */
            else if (cardType == CardType.CFCodificato.ToString()) {

                /* formato da leggere
                 * <Carriage Return>M;152855275855625289380842
                 * (keyboard enter);2 prefisso+ codice univoco
                 */

                if (!stringCustom.Contains(";") || stringCustom.Length < 32 || stringCustom.Substring(stringCustom.IndexOf(';') + 1).Length < 32) return false;

                string stringaDaProcessare = stringCustom.Substring(stringCustom.IndexOf(';') + 1, 32);

                string message = "";

                for (int i = 0; i < 32; i += 2) {
                    // Each pair of digits plus 48 gives a character code; above '9' (57) it moves
                    // up 7, so 10 becomes 'A' (65). A non-digit pair makes Convert throw.
                    int lValore = Convert.ToInt32(stringaDaProcessare.Substring(i, 2)) + 48;
                    message += Convert.ToChar((lValore > 57) ? lValore + 7 : lValore);
                }

                stringCustom = message;

                return true;
            }
            /* carta in chiaro */
            else if (cardType == CardType.CFChiaro.ToString()) {
                // At least 16 characters must remain from from (0 when null); the first 16 are
                // kept.
                if (stringCustom.Length < from || stringCustom.Length < 16 || stringCustom.Substring(from ?? 0).Length < 16) return false;
                /* estrae il codce della carta */
                stringCustom = stringCustom.Substring(from ?? 0, 16);
                return true;
            }
            // An unknown card type passes with the card unchanged.
            return true;
        }

        public String() { }

        public enum CardType {
            Neutral,
            CbCard,
            CFCodificato,
            CFChiaro
        }

    }
}
