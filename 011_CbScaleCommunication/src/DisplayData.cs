using System.Collections.Generic;
using ScaleDefinition;

namespace CbScaleCommunication
{
    /// <summary>
    /// What the scale's display shows, as the scale sends it for DISPLAY DATA: one value per member,
    /// in the order of IDisplayData (value, unit, weight type, tare type, tare, tare PT1, tare PT2,
    /// centre zero, minimum weight, standstill, range, over range, under range). Flags are "TRUE"
    /// or "FALSE"; tare type and range are the names of TareTypeEnum and WRangeEnum. Also the
    /// record DBLib's dispatcher sends (one copy for both).
    /// </summary>
    public class DisplayData : IDisplayData
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public DisplayData()
        {
        }

        public DisplayData(List<string> values)
        {
            DisplayValue = values[0];
            DisplayUnit = values[1];
            WeightType = values[2];
            TareType = values[3] == "" ? TareTypeEnum.NONE : (TareTypeEnum)System.Enum.Parse(typeof(TareTypeEnum), values[3], true);
            Tare = values[4];
            TarePT1 = values[5];
            TarePT2 = values[6];
            CenterZero = values[7] == "TRUE";
            MinimunWeight = values[8] == "TRUE";
            Standstill = values[9] == "TRUE";
            WRange = values[10] == "" ? WRangeEnum.NONE : (WRangeEnum)System.Enum.Parse(typeof(WRangeEnum), values[10], true);
            OverRange = values[11] == "TRUE";
            UnderRange = values[12] == "TRUE";
        }

        public static DisplayData FromIDisplayData(IDisplayData displayData)
        {
            return new DisplayData
            {
                DisplayValue = displayData.DisplayValue,
                DisplayUnit = displayData.DisplayUnit,
                WeightType = displayData.WeightType,
                TareType = displayData.TareType,
                Tare = displayData.Tare,
                TarePT1 = displayData.TarePT1,
                TarePT2 = displayData.TarePT2,
                CenterZero = displayData.CenterZero,
                MinimunWeight = displayData.MinimunWeight,
                Standstill = displayData.Standstill,
                WRange = displayData.WRange,
                OverRange = displayData.OverRange,
                UnderRange = displayData.UnderRange
            };
        }

        public string DisplayValue { get; set; }
        public string DisplayUnit { get; set; }
        public string WeightType { get; set; }
        public TareTypeEnum TareType { get; set; }
        public string Tare { get; set; }
        public string TarePT1 { get; set; }
        public string TarePT2 { get; set; }
        public bool CenterZero { get; set; }
        public bool MinimunWeight { get; set; }
        public bool Standstill { get; set; }
        public WRangeEnum WRange { get; set; }
        public bool OverRange { get; set; }
        public bool UnderRange { get; set; }
    }
}
