/*
 * Maps each scale function, declared as a nested enumeration, to the fixed uppercase text that
 * names it, through one static switch that keeps no state. A caller picks a ScalesFunctionType
 * member and passes it to ConvertEnum, which returns the matching string. Nothing in the class
 * holds data, and no calls need to be made in a set order. Most strings are the member name with
 * spaces in place of underscores, but several entries reword or extend it, so the switch, not the
 * member name, decides each string. A value that matches no declared member comes back as
 * string.Empty.
 */
namespace CbScaleCommunication
{
    /// <summary>
    /// The class has only a nested enum and a static method and no instance members, so callers use
    /// it through the type name alone.
    /// </summary>
    internal class ScaleFunctions
    {

        /// <summary>
        /// No member is given an explicit number, so members take integer values from 0 in
        /// declaration order. Inserting, removing or moving a member shifts the value of every
        /// member after it, which matters to any code that stores or casts these values as numbers.
        /// The strings returned by ConvertEnum do not depend on this order.
        /// </summary>
        public enum ScalesFunctionType
        {
            /// <summary>
            /// AUTOTARE_SET is first, so its underlying value is 0 and default(ScalesFunctionType)
            /// equals it. A field of this type that was never assigned therefore converts to
            /// "AUTOTARE SET", not to string.Empty.
            /// </summary>
            AUTOTARE_SET,
            CHANGE_UNIT,
            DISABLE_CORRECTION,
            ENABLE_CORRECTION,
            FINISH_CALIBRATION,
            FINISH_CELL_SUBSTITUTION,
            FINISH_CELLS_CALIBRATION,
            GET_PARAM_FROM_CELLS,
            GET_PARAM_FROM_REMOTE_DEVICE,
            /// <summary>
            /// The cell members are sorted as text, not by cell number. RECORD_CELL_1_LOAD is 9,
            /// RECORD_CELL_10_LOAD to RECORD_CELL_16_LOAD are 10 to 16, and RECORD_CELL_2_LOAD is
            /// 17, so cell n cannot be reached by adding an offset to the value of cell 1.
            /// </summary>
            RECORD_CELL_1_LOAD,
            RECORD_CELL_10_LOAD,
            RECORD_CELL_11_LOAD,
            RECORD_CELL_12_LOAD,
            RECORD_CELL_13_LOAD,
            RECORD_CELL_14_LOAD,
            RECORD_CELL_15_LOAD,
            RECORD_CELL_16_LOAD,
            /// <summary>
            /// RECORD_CELL_2_LOAD through RECORD_CELL_9_LOAD take values 17 to 24, after the
            /// two-digit cells, and RECORD_DEAD_LOAD follows at 25.
            /// </summary>
            RECORD_CELL_2_LOAD,
            RECORD_CELL_3_LOAD,
            RECORD_CELL_4_LOAD,
            RECORD_CELL_5_LOAD,
            RECORD_CELL_6_LOAD,
            RECORD_CELL_7_LOAD,
            RECORD_CELL_8_LOAD,
            RECORD_CELL_9_LOAD,
            RECORD_DEAD_LOAD,
            RECORD_FINALWEIGHT_CAL,
            RECORD_FULLSCALE_CAL,
            RECORD_INITIALWEIGHT_CAL,
            RECORD_INTERMEDIATE1_CAL,
            RECORD_INTERMEDIATE2_CAL,
            RECORD_UNLOADINT1_CAL,
            RECORD_UNLOADINT2_CAL,
            RECORD_ZERO_CAL,
            SET_PARAM_TO_CELLS,
            SET_PARAM_TO_REMOTE_DEVICE,
            START_CELL_SAMPLING,
            START_CONVERSION_SAMPLING,
            STORE_CELLS_PARAM,
            STORE_INTERNAL_PARAM,
            STORE_REMOTE_PARAM,
            TARE_CLEAR,
            VALID_WEIGHT_LOCK,
            WEIGHT_LOCK,
            WEIGHT_UNLOCK,
            ZERO_SET,
            /// <summary>
            /// These last five members break the alphabetical run above and come after ZERO_SET
            /// (45), so they hold 46 to 50. Adding a new member at the end keeps every existing
            /// value, while sorting it into the list above would shift the members after it.
            /// </summary>
            ENTER_PARAM_MODE,
            EXIT_PARAM_MODE,
            RESTORE_PARAMETERS,
            UPDATE_SERIAL,
            RIP_COMMAND_REPLY
        }

        /// <summary>
        /// Returns the text for Value with a direct switch; every declared member has its own case.
        /// The method keeps nothing between calls, and Value here is only the parameter name, not a
        /// property of any object.
        /// </summary>
        public static string ConvertEnum(ScaleFunctions.ScalesFunctionType Value)
        {
            // Assigned in every branch, including default, so the single return after the switch
            // always has a value.
            string entryWeight;
            // The case order has no effect on which label matches. A member added to the enum
            // without its own case falls through to default and silently yields string.Empty
            // rather than throwing an exception.
            switch (Value)
            {
                case ScaleFunctions.ScalesFunctionType.AUTOTARE_SET:
                    {
                        entryWeight = "AUTOTARE SET";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.CHANGE_UNIT:
                    {
                        entryWeight = "CHANGE UNIT";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.DISABLE_CORRECTION:
                    {
                        entryWeight = "DISABLE CORRECTION";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.ENABLE_CORRECTION:
                    {
                        entryWeight = "ENABLE CORRECTION";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.FINISH_CALIBRATION:
                    {
                        // The text adds WEIGHT, which the member name lacks: FINISH_CALIBRATION
                        // maps to "FINISH WEIGHT CALIBRATION". Renaming the member leaves the
                        // string unchanged, and the string cannot be rebuilt from the name.
                        entryWeight = "FINISH WEIGHT CALIBRATION";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.FINISH_CELL_SUBSTITUTION:
                    {
                        entryWeight = "FINISH CELL SUBSTITUTION";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.FINISH_CELLS_CALIBRATION:
                    {
                        entryWeight = "FINISH CELLS CALIBRATION";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.GET_PARAM_FROM_CELLS:
                    {
                        entryWeight = "GET PARAM FROM CELLS";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.GET_PARAM_FROM_REMOTE_DEVICE:
                    {
                        entryWeight = "GET PARAM FROM REMOTE DEVICE";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_1_LOAD:
                    {
                        entryWeight = "RECORD CELL 1 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_10_LOAD:
                    {
                        entryWeight = "RECORD CELL 10 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_11_LOAD:
                    {
                        entryWeight = "RECORD CELL 11 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_12_LOAD:
                    {
                        entryWeight = "RECORD CELL 12 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_13_LOAD:
                    {
                        entryWeight = "RECORD CELL 13 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_14_LOAD:
                    {
                        entryWeight = "RECORD CELL 14 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_15_LOAD:
                    {
                        entryWeight = "RECORD CELL 15 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_16_LOAD:
                    {
                        entryWeight = "RECORD CELL 16 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_2_LOAD:
                    {
                        entryWeight = "RECORD CELL 2 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_3_LOAD:
                    {
                        entryWeight = "RECORD CELL 3 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_4_LOAD:
                    {
                        entryWeight = "RECORD CELL 4 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_5_LOAD:
                    {
                        entryWeight = "RECORD CELL 5 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_6_LOAD:
                    {
                        entryWeight = "RECORD CELL 6 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_7_LOAD:
                    {
                        entryWeight = "RECORD CELL 7 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_8_LOAD:
                    {
                        entryWeight = "RECORD CELL 8 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_CELL_9_LOAD:
                    {
                        entryWeight = "RECORD CELL 9 LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_DEAD_LOAD:
                    {
                        entryWeight = "RECORD DEAD LOAD";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_FINALWEIGHT_CAL:
                    {
                        // Words joined in the member name are split in the text:
                        // RECORD_FINALWEIGHT_CAL gives "RECORD FINAL WEIGHT CAL". The same happens
                        // for FULLSCALE, INITIALWEIGHT and UNLOADINT1/UNLOADINT2 below, while
                        // INTERMEDIATE1 and INTERMEDIATE2 keep their digit attached to the word.
                        entryWeight = "RECORD FINAL WEIGHT CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_FULLSCALE_CAL:
                    {
                        entryWeight = "RECORD FULL SCALE CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_INITIALWEIGHT_CAL:
                    {
                        entryWeight = "RECORD INITIAL WEIGHT CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_INTERMEDIATE1_CAL:
                    {
                        entryWeight = "RECORD INTERMEDIATE1 CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_INTERMEDIATE2_CAL:
                    {
                        entryWeight = "RECORD INTERMEDIATE2 CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_UNLOADINT1_CAL:
                    {
                        entryWeight = "RECORD UNLOAD INT1 CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_UNLOADINT2_CAL:
                    {
                        entryWeight = "RECORD UNLOAD INT2 CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RECORD_ZERO_CAL:
                    {
                        entryWeight = "RECORD ZERO CAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.SET_PARAM_TO_CELLS:
                    {
                        entryWeight = "SET PARAM TO CELLS";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.SET_PARAM_TO_REMOTE_DEVICE:
                    {
                        entryWeight = "SET PARAM TO REMOTE DEVICE";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.START_CELL_SAMPLING:
                    {
                        entryWeight = "START CELL SAMPLING";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.START_CONVERSION_SAMPLING:
                    {
                        entryWeight = "START CONVERSION SAMPLING";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.STORE_CELLS_PARAM:
                    {
                        entryWeight = "STORE CELLS PARAM";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.STORE_INTERNAL_PARAM:
                    {
                        entryWeight = "STORE INTERNAL PARAM";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.STORE_REMOTE_PARAM:
                    {
                        entryWeight = "STORE REMOTE PARAM";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.TARE_CLEAR:
                    {
                        entryWeight = "TARE CLEAR";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.VALID_WEIGHT_LOCK:
                    {
                        entryWeight = "VALID WEIGHT LOCK";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.WEIGHT_LOCK:
                    {
                        entryWeight = "WEIGHT LOCK";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.WEIGHT_UNLOCK:
                    {
                        entryWeight = "WEIGHT UNLOCK";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.ZERO_SET:
                    {
                        entryWeight = "ZERO SET";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.ENTER_PARAM_MODE:
                    {
                        // ENTER_PARAM_MODE and EXIT_PARAM_MODE map to "START PARAMETER MODE" and
                        // "FINISH PARAMETER MODE", with PARAM written out in full. A lookup by
                        // text must therefore use these strings and not the member names.
                        entryWeight = "START PARAMETER MODE";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.EXIT_PARAM_MODE:
                    {
                        entryWeight = "FINISH PARAMETER MODE";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RESTORE_PARAMETERS:
                    {
                        entryWeight = "RESTORE PARAMETERS";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.UPDATE_SERIAL:
                    {
                        entryWeight = "UPDATE SERIAL";
                        break;
                    }
                case ScaleFunctions.ScalesFunctionType.RIP_COMMAND_REPLY:
                    {
                        entryWeight = "RIP COMMAND REPLY";
                        break;
                    }
                // Reached only by a value that matches no declared member, such as an integer cast
                // to the enum, for example (ScalesFunctionType)51, one past RIP_COMMAND_REPLY at
                // 50. Such input gives string.Empty instead of an exception, so callers cannot
                // tell it apart from a failed lookup except by checking for the empty string.
                default:
                    {
                        entryWeight = string.Empty;
                        break;
                    }
            }
            // The same string instance comes back for a given member on every call, because each
            // branch assigns a string literal.
            return entryWeight;
        }
    }
}
