/*
 * Translates a scale flag enum value into the space-separated uppercase text used for that flag;
 * for example, TARE_P1_ENABLED becomes "TARE P1 ENABLED".
 */
namespace CbScaleCommunication
{
    internal static class ScalesFlag
    {
        public static string ConvertEnum(ScalesFlagType Value)
        {
            // The switch matches by member name, not by numeric value, so reordering the enum does
            // not change the text. A value outside the enum, such as one cast from an integer,
            // falls to the default and yields an empty string.
            switch (Value)
            {
                case ScalesFlagType.CENTER_ZERO: return "CENTER ZERO";
                case ScalesFlagType.CONFIG_ERROR: return "CONFIG ERROR";
                case ScalesFlagType.HIGH_RES_ENABLED: return "HIGH RES ENABLED";
                case ScalesFlagType.LEGAL_USAGE: return "LEGAL USAGE";
                case ScalesFlagType.MAIN_TARE_PRESET: return "MAIN TARE PRESET";
                case ScalesFlagType.MINIMUM_WEIGHT: return "MINIMUM WEIGHT";
                case ScalesFlagType.OVERLOAD: return "OVERLOAD";
                case ScalesFlagType.PRESET_TARE_ENABLED: return "PRESET TARE ENABLED";
                case ScalesFlagType.SCALE_ERROR: return "SCALE ERROR";
                case ScalesFlagType.STAND_STILL: return "STAND STILL";
                case ScalesFlagType.STARTUP: return "STARTUP";
                case ScalesFlagType.TARE_LOCKED: return "TARE LOCKED";
                case ScalesFlagType.TARE_MEMO: return "TARE MEMO";
                case ScalesFlagType.TARE_P1_ENABLED: return "TARE P1 ENABLED";
                case ScalesFlagType.TARE_P2_ENABLED: return "TARE P2 ENABLED";
                case ScalesFlagType.TARE_PRESET: return "TARE PRESET";
                case ScalesFlagType.WEIGHT_LOCKED: return "WEIGHT LOCKED";
                case ScalesFlagType.WEIGHT_VALID: return "WEIGHT VALID";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Nested in the static class, so code outside refers to it as ScalesFlag.ScalesFlagType.
        /// Members take the values 0 to 17 in declaration order, starting with CENTER_ZERO at 0.
        /// </summary>
        public enum ScalesFlagType
        {
            CENTER_ZERO,
            STAND_STILL,
            MINIMUM_WEIGHT,
            OVERLOAD,
            TARE_PRESET,
            TARE_LOCKED,
            MAIN_TARE_PRESET,
            TARE_MEMO,
            PRESET_TARE_ENABLED,
            TARE_P1_ENABLED,
            TARE_P2_ENABLED,
            WEIGHT_VALID,
            STARTUP,
            LEGAL_USAGE,
            HIGH_RES_ENABLED,
            SCALE_ERROR,
            CONFIG_ERROR,
            WEIGHT_LOCKED,
        }
    }
}
