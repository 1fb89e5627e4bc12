/*
 * Builds a read-only snapshot of one digital cell from a dictionary of text fields keyed by labels
 * such as "serial no." or "cell temp.". The constructor copies each key that is present into a
 * private field. It converts numbers with Convert.ToInt32 or CB_Convert.ToDecimalNumber and turns
 * the "cell status" text into a list of error flags. All parsing runs inside one try block whose
 * catch is empty, so any failure stops parsing at that point and leaves the remaining fields at
 * their defaults. The properties only expose these fields, and IsIdError checks the parsed flag
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScaleDefinition;

namespace CbScaleCommunication
{
    internal class DCellStatus : IDCellStatus
    {
        public string Firmware { get { return pFirmware; } }
        private string pFirmware;

        public int Address { get { return pAddress; } }
        private int pAddress;

        public string Serial { get { return pSerial; } }
        private string pSerial;

        public string SerialOnCard { get { return pSerialOnCard; } }
        private string pSerialOnCard;

        public List<DCellStatusError> Status { get { return pStatus; } }
        /// <summary>
        /// Created at declaration so Status is never null, even when Info is empty or parsing stops
        /// early.
        /// </summary>
        private List<DCellStatusError> pStatus = new List<DCellStatusError>();

        public decimal CornerAdjustment { get { return pCornerAdj; } }
        private decimal pCornerAdj;

        public decimal CornerAdjOnCard { get { return pCornerAdjOnCard; } }
        private decimal pCornerAdjOnCard;

        public decimal PowerSupply { get { return pPowerSupply; } }
        private decimal pPowerSupply;

        public decimal InternalVoltage { get { return pInternalVoltage; } }
        private decimal pInternalVoltage;

        public decimal Temperature { get { return pTemperature; } }
        private decimal pTemperature;

        public DCellStatus(Dictionary<string, string> Info)
        {
            try
            {
                // An empty dictionary skips everything, leaving strings null, numbers zero and
                // Status empty. A null Info throws on Count, and the catch absorbs it with the
                // same result.
                if (Info.Count > 0)
                {
                    if (Info.ContainsKey("firmware"))
                    {
                        pFirmware = Info["firmware"];
                    }

                    if (Info.ContainsKey("address no."))
                    {
                        pAddress = Convert.ToInt32(Info["address no."]);
                    }

                    if (Info.ContainsKey("serial no."))
                    {
                        pSerial = Info["serial no."];
                    }

                    // Must run after the "serial no." step: when no on-card value is sent, the
                    // cell's own serial is copied, and that is still null if "serial no." was also
                    // missing.
                    if (Info.ContainsKey("rec.serial no."))
                    {
                        pSerialOnCard = Info["rec.serial no."];
                    }
                    else
                    {
                        pSerialOnCard = pSerial;
                    }

                    if (Info.ContainsKey("corner adj."))
                    {
                        pCornerAdj = CB_Convert.ToDecimalNumber(Info["corner adj."]);
                    }

                    // Same fallback as the serial: without a separate on-card value,
                    // CornerAdjOnCard equals CornerAdjustment, which is zero if neither key
                    // exists.
                    if (Info.ContainsKey("rec.corner adj."))
                    {
                        pCornerAdjOnCard = CB_Convert.ToDecimalNumber(Info["rec.corner adj."]);
                    }
                    else
                    {
                        pCornerAdjOnCard = pCornerAdj;
                    }

                    if (Info.ContainsKey("power supply"))
                    {
                        pPowerSupply = CB_Convert.ToDecimalNumber(Info["power supply"]);
                    }

                    if (Info.ContainsKey("internal volt"))
                    {
                        pInternalVoltage = CB_Convert.ToDecimalNumber(Info["internal volt"]);
                    }

                    if (Info.ContainsKey("cell temp."))
                    {
                        pTemperature = CB_Convert.ToDecimalNumber(Info["cell temp."]);
                    }

                    if (Info.ContainsKey("cell status"))
                    {
                        // Each character is one flag. Unknown characters are skipped and repeats
                        // are added again, so "Rtx" yields [OR_PLS, TEMP].
                        foreach (char item in Info["cell status"])
                        {
                            switch (item)
                            {
                                case '*': pStatus.Add(DCellStatusError.VER); break;
                                case 'R': pStatus.Add(DCellStatusError.OR_PLS); break;
                                case 'n': pStatus.Add(DCellStatusError.NR_PLS); break;
                                case '!': pStatus.Add(DCellStatusError.EE_ERR); break;
                                case 't': pStatus.Add(DCellStatusError.TEMP); break;
                                case 'v': pStatus.Add(DCellStatusError.VOLT); break;
                                case 's': pStatus.Add(DCellStatusError.ID_ERR); break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only when the status text held an 's' character.
        /// </summary>
        public bool IsIdError
        {
            get
            {
                return Status.Contains(DCellStatusError.ID_ERR);
            }
        }
    }
}
