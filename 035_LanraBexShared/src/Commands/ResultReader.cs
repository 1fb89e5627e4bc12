/*
 * Turns parsed device replies (ResultOperation) into values: a weight, a cell diagnostic record,
 * per-cell weights, a comma-separated reading and a test flag. Each reader first throws an
 * Exception carrying error.MsgDetails when the reply holds an error, then reads ok.read.item or
 * ok.TEST. Numeric text goes through private converters that return zero on any parse failure.
 * Weight text goes through convWeight, which returns -1.0 for a missing value.
 */
namespace LanraBex.Shared.Commands
{
    using LanraBex.Shared.Data.Device;
    using LanraBex.Shared.Data.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class ResultReader
    {

        /// <summary>
        /// Uses only the first read item. A reply with no items passes null to convWeight, so -1.0
        /// means no value was read.
        /// </summary>
        public static double ReadScaleWeight(ResultOperation r)
        {
            try
            {
                if (r?.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                
                return convWeight(r?.ok?.read?.item?.FirstOrDefault()?.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills fields by exact, case-sensitive item name. Unknown names are skipped, missing ones
        /// keep the CellDiagnostic defaults, and a repeated name keeps its last value.
        /// </summary>
        public static CellDiagnostic ReadCellDiag(ResultOperation r)
        {
            try
            {
                CellDiagnostic dat = new CellDiagnostic();

                if (r.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }

                if (r.ok != null)
                {
                    if (r.ok.read != null)
                    {
                        if (r.ok.read.item != null)
                        {
                            foreach (ReadItems item in r.ok.read.item)
                            {
                                switch (item.Name)
                                {
                                    case "firmware":
                                        dat.Firmware = item.Value;
                                        break;
                                    case "address no.":
                                        dat.AddressNumber = convInt(item.Value);
                                        break;
                                    case "serial no.":
                                        dat.SerialNumber = item.Value;
                                        break;
                                    case "corner adj.":
                                        dat.CornerAdjustment = convFloat(item.Value);
                                        break;
                                    case "power supply":
                                        dat.PowerSupply = convDec(item.Value);
                                        break;
                                    case "internal volt":
                                        dat.InternalVoltage = convDec(item.Value);
                                        break;
                                    case "cell temp.":
                                        dat.CellTemperature = convDec(item.Value);
                                        break;
                                    case "cell status":
                                        dat.CellStatus = item.Value;
                                        break;
                                }
                            }


                        }
                    }
                }

                return dat;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Keys are 1-based positions in reply order, stored as doubles: items "10" and "-2.5" give
        /// {1: 10, 2: -2.5}. A reply with no items gives an empty dictionary.
        /// </summary>
        public static Dictionary<double, double> ReadCellsWeight(ResultOperation r)
        {
            try
            {
                Dictionary<double, double> dat = new Dictionary<double, double>();
                if (r?.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                if (r?.ok?.read?.item != null)
                {
                    int intCount = 0;
                    foreach (ReadItems item in r.ok.read.item)
                    {
                        intCount++;
                        dat.Add((double)intCount, convWeight(item.Value));
                    }
                }

                return dat;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Joins each cell weight with commas and appends their sum: "10" and "5.5" give
        /// "10,5.5,15.5". An empty item list returns "0", and a missing list returns an empty
        /// string. Numbers are formatted with the current culture.
        /// </summary>
        public static string GetCellReading(ResultOperation r)
        {
            string result = string.Empty;
            try
            {
                if (r?.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                if (r?.ok?.read?.item != null)
                {
                    int intCount = 0;
                    double totalreading = 0.0;
                    foreach (ReadItems item in r.ok.read.item)
                    {
                        intCount++;
                        double val = convWeight(item.Value);
                        totalreading = totalreading + val;

                        result = result + val.ToString() + ",";
                    }

                    result = result + totalreading.ToString();

                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True only when ok.TEST.Value is exactly "TRUE", case-sensitive. A null reply, a missing
        /// value or any other text gives false.
        /// </summary>
        public static bool GetTestResult(ResultOperation r)
        {
            try
            {
                if (r?.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }

                if (r != null)
                {
                    if (r.ok?.TEST?.Value != null)
                    {
                        if (r?.ok?.TEST?.Value == "TRUE")
                        {
                            return true;
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;



        }


        /// <summary>
        /// These converters parse with the current culture and turn any exception, including one
        /// from null input, into zero.
        /// </summary>
        static float convFloat(string val)
        {
            try
            {
                return float.Parse(val);
            }
            catch
            {
                return 0;
            }
        }

        static int convInt(string val)
        {
            try
            {
                return int.Parse(val);
            }
            catch
            {
                return 0;
            }
        }

        static decimal convDec(string val)
        {
            try
            {
                return decimal.Parse(val);
            }
            catch
            {
                return decimal.Zero;
            }
        }

        static double convDouble(string val)
        {
            try
            {
                return double.Parse(val);
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Keeps only digits and dots, then adds a leading minus if the text had a '-' anywhere:
        /// "-12.5 kg" gives -12.5. Text with several dots, such as "1.2.3", fails to parse and
        /// gives 0.0, as does text with no digits at all.
        /// </summary>
        static double convWeight(string val)
        {
            if (val == null)
            {
                return -1.0;
            }
            bool isMinus = false;
            if (val.Contains("-"))
            {
                isMinus = true;
            }
            string onlyNumbers = Regex.Replace(val, "[^0-9.]", "");
            if (isMinus)
            {
                onlyNumbers = "-" + onlyNumbers;
            }
            return convDouble(onlyNumbers);
        }

    }
}
