using System;
using System.Collections.Generic;

namespace ScaleDefinition
{
    public class WeightValue
    {
        public WeightValue(string value)
        {
            sValue = value;
        }

        public float fValue
        {
            get
            {
                if (sValue == null || string.IsNullOrEmpty(sValue.Trim()))
                    return 0;
                string tmp = sValue;
               
                var i=0;

                // Skips leading letters such as a "PT" prefix. Letters after the first non-letter
                // stay in place.
                for (; (i < sValue.Length) && (char.IsLetter(sValue[i])); i++)
                {
                }

                // rimmuovo gli caratteri iniziali (PT-PT2...)
                tmp = tmp.Remove(0, i).Trim();

                //  Unità di misura (prendo l'ultimo spazio e rimuovo fino a fine)
                int indx = tmp.LastIndexOf(' ');
                if (indx != -1)
                    tmp = tmp.Substring(0, indx);
                // The decimal separator is read as a dot or a comma whatever the machine's culture.
                // Text that is not numeric throws FormatException.
                return Convert.ToSingle(tmp.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Unità di misura del valore
        /// </summary>
        public string sUdM
        {
            get
            {
                if (String.IsNullOrEmpty(sValue) || sValue.Length < 3)
                    return string.Empty;
                // Assumes a two-character unit at the end. For "12.5 g", it returns "g" after
                // trimming the space.
                return sValue.Substring(sValue.Length - 2, 2).Trim();
            }

        }

        /// <summary>
        /// La solo parte numerica è priva di qualsiasi lettera salvo le volte che
        /// ho messaggi di errore ma non mi interessano.
        /// </summary>
        public string sNumericValue
        {
            get
            {
                if (String.IsNullOrEmpty(sValue) || sValue.Length<3) 
                    return string.Empty;
                // Drops the unit returned by sUdM and the space before it. Any prefix
                // letters are kept, unlike in fValue.
                return sValue.Substring(0, sValue.Length - sUdM.Length).Trim();
            }
        }



        /// <summary>
        /// A public field that is read on every access, so changing it changes all the derived
        /// properties.
        /// </summary>
        public string sValue;


        public static WeightValue FromString(string value)
        {
            return new WeightValue(value);
        }
    }
}
