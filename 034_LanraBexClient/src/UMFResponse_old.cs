/*
 * Turns ResultOperation replies into a scale weight, per-cell diagnostics, per-cell weights and a
 * scale-error flag. Each public reader first throws the reply's error details as an exception when
 * an error is present, then reads only those parts of ok that are non-null. Its catch blocks
 * rethrow, so every failure reaches the caller. Numeric text goes through private converters that
 * turn unparseable values into zero, and weights have "lb" stripped before conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.SQL;


namespace LanraBex.Client
{
    public static class UMFResponse_old
    {
        public static int ReadScaleWeight(ResultOperation r)
        {
            try
            {
                if (r.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                // item[0] is indexed only when item is non-null and non-empty, so such
                // a reply returns -1.
                if (r.ok != null && r.ok.read != null && r.ok.read.item != null && r.ok.read.item.Any() && r.ok.read.item[0] != null && r.ok.read.item[0].Value != null)
                    return convWeight(r.ok.read.item[0].Value);
            }
            catch (Exception e)
            {
                throw e;
            }
            return -1;
        }

        public static CellDiagnostic ReadCellDiag(ResultOperation r)
        {
            try
            {
                // Built before the error check, but it is only returned on the success path.
                var c = new CellDiagnostic();
                if (r.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                if (r.ok != null && r.ok.read != null && r.ok.read.item != null)
                {
                    foreach (var item in r.ok.read.item)
                    {
                        // Names not listed are ignored and leave that field at its default, and a
                        // repeated name overwrites the earlier value.
                        switch (item.Name)
                        {
                            case "firmware": c.Firmware = item.Value; break;
                            case "address no.": c.AddressNumber = convInt(item.Value); break;
                            case "serial no.": c.SerialNumber = item.Value; break;
                            case "corner adj.": c.CornerAdjustment = convFloat(item.Value); break;
                            case "power supply": c.PowerSupply = convDec(item.Value); break;
                            case "internal volt": c.InternalVoltage = convDec(item.Value); break;
                            case "cell temp.": c.CellTemperature = convDec(item.Value); break;
                        }
                    }
                }
                return c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static Dictionary<int, int> ReadCellsWeight(ResultOperation r)
        {
            try
            {
                var weight = new Dictionary<int, int>();
                if (r.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                if (r.ok != null && r.ok.read != null && r.ok.read.item != null)
                {
                    // Keys are 1-based positions in reply order, so three items give keys 1, 2 and
                    // 3. A value that fails to parse maps to 0 rather than being skipped.
                    int cnt = 0;
                    foreach (var item in r.ok.read.item)
                    {
                        cnt++;
                        weight.Add(cnt, convWeight(item.Value));
                    }
                }
                return weight;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static bool isScaleError(ResultOperation r)
        {
            try
            {
                if (r.error != null)
                {
                    throw new Exception(r.error.MsgDetails);
                }
                if (r.ok != null && r.ok.TEST != null && r.ok.TEST.Value != null)
                {
                    // Compared with ordinal string equality, so only the exact text "TRUE" counts;
                    // "true" or "True" fall through to false.
                    if (r.ok.TEST.Value == "TRUE") // Scale Error
                        return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return false;
        }

        private static float convFloat(string val)
        {
            try
            {
                // Parses with the current culture. Null, empty, badly formatted or out-of-range
                // text all give 0, so a failed parse and a real zero look the same.
                return float.Parse(val);
            }
            catch
            {
                return 0;
            }
        }
        private static int convInt(string val)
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
        private static Decimal convDec(string val)
        {
            try
            {
                // Same rule as convFloat: any parse failure yields zero.
                return Decimal.Parse(val);
            }
            catch
            {
                return new Decimal(0);
            }
        }
        private static int convWeight(string val) {
            // Every "lb" is removed and the rest must be a whole number. For example, "12lb"
            // becomes "12" and gives 12, while "12.5lb" becomes "12.5", fails int.Parse and gives
            // 0.
            string v = val.Replace("lb", "");
            return convInt(v);
        }
    }
}
