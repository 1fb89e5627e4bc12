/*
 * Splits a reply list into a status keyword (the first item) and its trailing values; for example,
 * ["COEFF OK", "1.2", "3.4"] gives COEFF_OK with Value ["1.2", "3.4"].
 */
using System.Collections.Generic;

namespace CbScaleCommunication
{
    /// <summary>
    /// A default-constructed instance skips the constructor, so its Value is null and its Status is
    /// END_PROCESS, the enum's zero value.
    /// </summary>
    internal struct SamplingStatusDCStruct
    {
        public SamplingStatus Status { get { return pStatus; } }
        private SamplingStatus pStatus;

        public List<string> Value { get { return pValue; } }
        private List<string> pValue;

        public SamplingStatusDCStruct(List<string> ValueList)
        {
            pValue = new List<string>();
            // An empty list maps to ERROR, as does any unrecognised first item through the default
            // case. After this constructor, Value is an empty list rather than null.
            if (ValueList.Count == 0)
            {
                pStatus = SamplingStatus.ERROR;
            }
            else
            {
                switch (ValueList[0])
                {
                    case "END_PROCESS": pStatus = SamplingStatus.END_PROCESS; break;
                    case "PROCESSING": pStatus = SamplingStatus.PROCESSING; break;
                    case "ERROR": pStatus = SamplingStatus.ERROR; break;
                    case "NOACTIVE": pStatus = SamplingStatus.NOACTIVE; break;
                    case "COEFF OK": pStatus = SamplingStatus.COEFF_OK; break;
                    case "COEFF ERR": pStatus = SamplingStatus.COEFF_ERR; break;
                    default: pStatus = SamplingStatus.ERROR; break;
                }

                for (int i = 1; i < ValueList.Count; i++)
                {
                    pValue.Add(ValueList[i]);
                }
            }            
        }
    }
}
