/*
 * Holds the selected digital scale, with helpers that test a cell number against it and return
 * fixed sample pairs.
 */
using System;
using System.Collections.Generic;

namespace ManagedFramework.Device.Printer
{
    /// <summary>
    /// Static functions used in printer dialog
    /// </summary>
    static class StaticFunctions
    {
        public static String SelectedDigitalScale { get; set; }

        public static Boolean IsDigitalCellEnabled(String cellNumber)
        {
            // Convert.ToInt32 turns null into 0 and throws on non-numeric text; for example, if
            // GetCellNo returns 4, "3" gives true and "5" gives false.
            return CbWeightViewer.DigitalScale.GetCellNo(SelectedDigitalScale) >= Convert.ToInt32(cellNumber);
        }

        public static Dictionary<String, String> TestDictionary()
        {
            Dictionary<String, String> items = new Dictionary<String, String>();
            items.Add("KEY1", "VALUE1");
            items.Add("KEY2", "VALUE2");
            items.Add("KEY3", "VALUE3");
            return items;
        }
    }
}
