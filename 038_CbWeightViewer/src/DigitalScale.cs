/*
 * Gives access by name to one scale's per-cell data. Each method first checks the name with
 * Scale.IsValidName, throwing InvalidNameException if the check fails, then reads a property of
 * the entry found in ScaleManager.Instance.ScaleListByName. Nothing is stored here, so every call
 * reads the shared manager again and reflects whatever that entry holds at that moment.
 */
using System.Collections.Generic;

namespace CbWeightViewer
{
    public static class DigitalScale
    {
        /// <summary>
        /// Returns the scale's configured cell count, which GetCellDiagnostic also uses as the
        /// upper bound for cellNo.
        /// </summary>
        public static int GetCellNo(string ScaleName)
        {
            if (Scale.IsValidName(ScaleName) == false)
                throw (new InvalidNameException());
            return (ScaleManager.Instance.ScaleListByName[ScaleName].CellsNo);
        }

        /// <summary>
        /// Diagnostics of selected cell
        /// </summary>
        public static ScaleDefinition.IDCellStatus GetCellDiagnostic(string ScaleName, int cellNo)
        {
            if (Scale.IsValidName(ScaleName) == false)
                throw (new InvalidNameException());

            // Cell numbers start at 1: with CellsNo of 4, cellNo 4 passes and cellNo 5 returns
            // null here. Zero and negative values are not rejected by this check; they fall
            // through the switch to the null at the end.
            if (cellNo > ScaleManager.Instance.ScaleListByName[ScaleName].CellsNo)
                return null;

            // Only cells 1 to 16 have a diagnostics property, so a scale that declares more than
            // 16 cells still gets null for cell 17 and above.
            switch (cellNo)
            {
                case 1:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell1Diagnostics;
                case 2:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell2Diagnostics;
                case 3:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell3Diagnostics;
                case 4:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell4Diagnostics;
                case 5:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell5Diagnostics;
                case 6:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell6Diagnostics;
                case 7:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell7Diagnostics;
                case 8:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell8Diagnostics;
                case 9:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell9Diagnostics;
                case 10:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell10Diagnostics;
                case 11:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell11Diagnostics;
                case 12:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell12Diagnostics;
                case 13:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell13Diagnostics;
                case 14:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell14Diagnostics;
                case 15:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell15Diagnostics;
                case 16:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].Cell16Diagnostics;
                default:
                    break;
            }
            return null;
        }

        internal static List<string> GetCellsWeight(string ScaleName)
        {
            if (Scale.IsValidName(ScaleName) == false)
                throw (new InvalidNameException());

            return ScaleManager.Instance.ScaleListByName[ScaleName].CellsWeight;

        }
        /// <summary>
        /// Follows the same pattern as GetCellsWeight: it validates the name and then returns the
        /// scale's list. This method is public, while GetCellsWeight is internal.
        /// </summary>
        public static List<string> GetCellsInternalCount(string ScaleName)
        {
            if (Scale.IsValidName(ScaleName) == false)
                throw (new InvalidNameException());

            return ScaleManager.Instance.ScaleListByName[ScaleName].CellsInternalCount;
        }

        public static List<ScaleDefinition.CellStatusWord8> GetCellStatus(string ScaleName)
        {
            if (Scale.IsValidName(ScaleName) == false)
                throw (new InvalidNameException());
            return ScaleManager.Instance.ScaleListByName[ScaleName].CellStatus;
        }

    }
}
