/*
 * Names the scale properties as a nested enumeration and turns each member into its fixed display
 * text with a static switch that keeps no state. ConvertEnum is the only method. It takes a
 * ScalesPropertiesType and returns the uppercase string for that member, or string.Empty for a
 * value that matches no member. Most strings are the member name with spaces in place of
 * underscores, but a number of them shorten, reword or add to it, so each text must be read from
 * the switch and not derived from the name.
 */
namespace CbScaleCommunication
{
    /// <summary>
    /// Like the function table, this class has no instance state; callers reach the enum and
    /// ConvertEnum through the type name.
    /// </summary>
    internal class ScaleProperties
    {
        /// <summary>
        /// No member is given an explicit number, so members take integer values from 0 in
        /// declaration order. Inserting or moving a member shifts the number of every member after
        /// it, which affects any code that stores or casts these values as integers. The text
        /// returned by ConvertEnum is unaffected by the order.
        /// </summary>
        public enum ScalesPropertiesType
        {
            /// <summary>
            /// ALL_IN_TARE is 0, so default(ScalesPropertiesType) and any field of this type that
            /// was never assigned convert to "ALL-IN TARE", not to string.Empty.
            /// </summary>
            ALL_IN_TARE,
            AVERAGE_NO,
            CALIBRATION_WEIGHT,
            CELL_STATUS,
            /// <summary>
            /// The diagnostics members are sorted as text: CELL1_DIAGNOSTICS is 4, CELL10 to CELL16
            /// are 5 to 11, and CELL2_DIAGNOSTICS is 12. Cell n therefore cannot be computed by
            /// adding an offset to CELL1_DIAGNOSTICS.
            /// </summary>
            CELL1_DIAGNOSTICS,
            CELL10_DIAGNOSTICS,
            CELL11_DIAGNOSTICS,
            CELL12_DIAGNOSTICS,
            CELL13_DIAGNOSTICS,
            CELL14_DIAGNOSTICS,
            CELL15_DIAGNOSTICS,
            CELL16_DIAGNOSTICS,
            /// <summary>
            /// CELL2 to CELL9 diagnostics hold 12 to 19, and CELLS_ABSOLUTE_WEIGHT follows at 20.
            /// </summary>
            CELL2_DIAGNOSTICS,
            CELL3_DIAGNOSTICS,
            CELL4_DIAGNOSTICS,
            CELL5_DIAGNOSTICS,
            CELL6_DIAGNOSTICS,
            CELL7_DIAGNOSTICS,
            CELL8_DIAGNOSTICS,
            CELL9_DIAGNOSTICS,
            CELLS_ABSOLUTE_WEIGHT,
            CELLS_DEADLOAD_INT_COUNT,
            CELLS_INTERNAL_COUNT,
            CELLS_NO,
            CELLS_WEIGHT,
            CMA_REPEATER_MODEL,
            CORRECTION_COEFFICENT,
            CURRENT_WR,
            DECIMAL_FIG_NO,
            FIRMWARE_RELEASE,
            FULLRES_GROSS,
            FULLRES_NET,
            FULLRES_TARE,
            GET_SAMPLING_STATUS,
            GROSS,
            HIRES_GROSS,
            HIRES_NET,
            HIRES_TARE,
            /// <summary>
            /// The two load members come before the two unload members, so
            /// INTERMEDIATE1_LOAD_WEIGHT is 38, INTERMEDIATE2_LOAD_WEIGHT 39,
            /// INTERMEDIATE1_UNLOAD_WEIGHT 40 and INTERMEDIATE2_UNLOAD_WEIGHT 41.
            /// </summary>
            INTERMEDIATE1_LOAD_WEIGHT,
            INTERMEDIATE2_LOAD_WEIGHT,
            INTERMEDIATE1_UNLOAD_WEIGHT,
            INTERMEDIATE2_UNLOAD_WEIGHT,
            INTERNAL_CONVERSION,
            INTERVAL,
            MAIN_INTERVAL,
            MAIN_MEASURE_UNIT,
            MAIN_WR1_INTERVAL,
            MAIN_WR2_INTERVAL,
            MAX_LOAD,
            MEASURE_UNIT,
            NET,
            NOT_ZEROED_GROSS,
            ROUND_VALUE,
            ROUND_VALUE_TO_MAIN_UNIT,
            ROUND_VALUE_TO_SEC_UNIT,
            ROUND_VALUE_TO_UNIT,
            SCALE_DIAGNOSTICS,
            SCALE_INPUT_CONFIGURATION,
            SCALE_STATUS,
            SCALE_TYPE,
            SEC_INTERVAL,
            SEC_MEASURE_UNIT,
            SEC_WR1_INTERVAL,
            SEC_WR2_INTERVAL,
            STATUS_WORD,
            SUM_SETTING,
            TARE,
            TARE_OPERATION,
            TARE_P1,
            TARE_P2,
            UNIT_SELECTION,
            WR1_DECIMAL_FIG_NO,
            WR1_INTERVAL,
            WR1_MAX_LOAD,
            WR2_DECIMAL_FIG_NO,
            WR2_INTERVAL,
            WR2_MAX_LOAD,
            /// <summary>
            /// The last five members come after WR2_MAX_LOAD (76), outside the alphabetical run,
            /// and hold 77 to 81. Adding new members at the end keeps every existing value.
            /// </summary>
            DISPLAY_DATA,
            SCALE_KIND,
            REPETER_KIND,
            LEGAL_INSTRUMENT,
            EXTRA_DATI
        }

        /// <summary>
        /// Returns the text for Value with a direct switch; every declared member has its own case,
        /// and nothing is kept between calls.
        /// </summary>
        public static string ConvertEnum(ScaleProperties.ScalesPropertiesType Value)
        {
            string entryWeight;
            // The cases do not follow the enum order. The cell diagnostics, for example, are
            // listed 1 to 16 here, but the order of case labels does not change which one matches.
            // A member added without a case falls to default and yields string.Empty with no
            // exception.
            switch (Value)
            {
                case ScaleProperties.ScalesPropertiesType.ALL_IN_TARE:
                    {
                        // The underscores in ALL_IN become a hyphen, not a space: the result is
                        // "ALL-IN TARE".
                        entryWeight = "ALL-IN TARE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.AVERAGE_NO:
                    {
                        entryWeight = "AVERAGE NO";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CALIBRATION_WEIGHT:
                    {
                        // The text adds SET in front of the member name: CALIBRATION_WEIGHT maps
                        // to "SET CALIBRATION WEIGHT".
                        entryWeight = "SET CALIBRATION WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL_STATUS:
                    {
                        entryWeight = "CELL STATUS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL1_DIAGNOSTICS:
                    {
                        // Each diagnostics member shortens DIAGNOSTICS to DIAG and puts a space
                        // before the cell number: CELL1_DIAGNOSTICS gives "CELL 1 DIAG".
                        entryWeight = "CELL 1 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL2_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 2 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL3_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 3 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL4_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 4 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL5_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 5 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL6_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 6 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL7_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 7 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL8_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 8 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL9_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 9 DIAG";
                        break;
                    }
                // The two-digit cells come after CELL9 here, while the enum places them before
                // CELL2. Both orders are valid because matching goes by value, not by position.
                case ScaleProperties.ScalesPropertiesType.CELL10_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 10 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL11_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 11 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL12_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 12 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL13_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 13 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL14_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 14 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL15_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 15 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELL16_DIAGNOSTICS:
                    {
                        entryWeight = "CELL 16 DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELLS_ABSOLUTE_WEIGHT:
                    {
                        entryWeight = "CELLS ABSOLUTE WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELLS_DEADLOAD_INT_COUNT:
                    {
                        // The text uses a dot inside INT.COUNT, not a space, so "CELLS DEADLOAD
                        // INT.COUNT" must be matched with the dot.
                        entryWeight = "CELLS DEADLOAD INT.COUNT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELLS_INTERNAL_COUNT:
                    {
                        entryWeight = "CELLS INTERNAL COUNT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELLS_NO:
                    {
                        entryWeight = "CELLS NO";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CELLS_WEIGHT:
                    {
                        // The text carries a trailing 2 that the member name lacks: CELLS_WEIGHT
                        // maps to "CELLS WEIGHT 2".
                        entryWeight = "CELLS WEIGHT 2";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CMA_REPEATER_MODEL:
                    {
                        entryWeight = "CMA REPEATER MODEL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CORRECTION_COEFFICENT:
                    {
                        // The text spells COEFFICENT exactly as the member name does, so an exact
                        // comparison with it must use the same letters.
                        entryWeight = "CORRECTION COEFFICENT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.CURRENT_WR:
                    {
                        // WR is kept as written, here and in the WR1 and WR2 members below.
                        entryWeight = "CURRENT WR";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.DECIMAL_FIG_NO:
                    {
                        entryWeight = "DECIMAL FIG NO";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE:
                    {
                        entryWeight = "FIRMWARE RELEASE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.FULLRES_GROSS:
                    {
                        // FULLRES, like HIRES below, stays one word in the text; only the
                        // underscore before GROSS, NET or TARE becomes a space.
                        entryWeight = "FULLRES GROSS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.FULLRES_NET:
                    {
                        entryWeight = "FULLRES NET";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.FULLRES_TARE:
                    {
                        entryWeight = "FULLRES TARE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.GET_SAMPLING_STATUS:
                    {
                        entryWeight = "GET SAMPLING STATUS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.GROSS:
                    {
                        entryWeight = "GROSS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.HIRES_GROSS:
                    {
                        entryWeight = "HIRES GROSS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.HIRES_NET:
                    {
                        entryWeight = "HIRES NET";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.HIRES_TARE:
                    {
                        entryWeight = "HIRES TARE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERMEDIATE1_LOAD_WEIGHT:
                    {
                        // The digit stays attached to INTERMEDIATE in all four of these texts, as
                        // in "INTERMEDIATE1 LOAD WEIGHT".
                        entryWeight = "INTERMEDIATE1 LOAD WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERMEDIATE2_LOAD_WEIGHT:
                    {
                        entryWeight = "INTERMEDIATE2 LOAD WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERMEDIATE1_UNLOAD_WEIGHT:
                    {
                        entryWeight = "INTERMEDIATE1 UNLOAD WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERMEDIATE2_UNLOAD_WEIGHT:
                    {
                        entryWeight = "INTERMEDIATE2 UNLOAD WEIGHT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERNAL_CONVERSION:
                    {
                        entryWeight = "INTERNAL CONVERSION";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.INTERVAL:
                    {
                        entryWeight = "INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MAIN_INTERVAL:
                    {
                        entryWeight = "MAIN INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MAIN_MEASURE_UNIT:
                    {
                        entryWeight = "MAIN MEASURE UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MAIN_WR1_INTERVAL:
                    {
                        entryWeight = "MAIN WR1 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MAIN_WR2_INTERVAL:
                    {
                        entryWeight = "MAIN WR2 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MAX_LOAD:
                    {
                        entryWeight = "MAX LOAD";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.MEASURE_UNIT:
                    {
                        entryWeight = "MEASURE UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.NET:
                    {
                        entryWeight = "NET";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.NOT_ZEROED_GROSS:
                    {
                        entryWeight = "NOT ZEROED GROSS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.ROUND_VALUE:
                    {
                        entryWeight = "ROUND VALUE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_MAIN_UNIT:
                    {
                        entryWeight = "ROUND VALUE TO MAIN UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_SEC_UNIT:
                    {
                        entryWeight = "ROUND VALUE TO SEC UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_UNIT:
                    {
                        entryWeight = "ROUND VALUE TO UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SCALE_DIAGNOSTICS:
                    {
                        // SCALE_DIAGNOSTICS is shortened to "SCALE DIAG", the same way the
                        // per-cell diagnostics are.
                        entryWeight = "SCALE DIAG";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SCALE_INPUT_CONFIGURATION:
                    {
                        entryWeight = "SCALE INPUT CONFIGURATION";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SCALE_STATUS:
                    {
                        entryWeight = "SCALE STATUS";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SCALE_TYPE:
                    {
                        entryWeight = "SCALE TYPE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SEC_INTERVAL:
                    {
                        entryWeight = "SEC INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SEC_MEASURE_UNIT:
                    {
                        entryWeight = "SEC MEASURE UNIT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SEC_WR1_INTERVAL:
                    {
                        entryWeight = "SEC WR1 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SEC_WR2_INTERVAL:
                    {
                        entryWeight = "SEC WR2 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.STATUS_WORD:
                    {
                        entryWeight = "STATUS WORD";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SUM_SETTING:
                    {
                        // The text differs completely from the member name: SUM_SETTING maps to
                        // "SUMMED SCALES", so neither one can be found by searching for the other.
                        entryWeight = "SUMMED SCALES";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.TARE:
                    {
                        entryWeight = "TARE";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.TARE_OPERATION:
                    {
                        entryWeight = "TARE OPERATION";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.TARE_P1:
                    {
                        entryWeight = "TARE P1";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.TARE_P2:
                    {
                        entryWeight = "TARE P2";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.UNIT_SELECTION:
                    {
                        entryWeight = "UNIT SELECTION";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR1_DECIMAL_FIG_NO:
                    {
                        entryWeight = "WR1 DECIMAL FIG NO";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR1_INTERVAL:
                    {
                        entryWeight = "WR1 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR1_MAX_LOAD:
                    {
                        entryWeight = "WR1 MAX LOAD";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR2_DECIMAL_FIG_NO:
                    {
                        entryWeight = "WR2 DECIMAL FIG NO";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR2_INTERVAL:
                    {
                        entryWeight = "WR2 INTERVAL";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.WR2_MAX_LOAD:
                    {
                        entryWeight = "WR2 MAX LOAD";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.DISPLAY_DATA:
                    {
                        // The five appended members follow the plain rule of replacing underscores
                        // with spaces.
                        entryWeight = "DISPLAY DATA";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.SCALE_KIND:
                    {
                        entryWeight = "SCALE KIND";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.REPETER_KIND:
                    {
                        // REPETER_KIND keeps its own spelling in the text, which differs from the
                        // REPEATER in "CMA REPEATER MODEL", so a text search for one spelling will
                        // not find both.
                        entryWeight = "REPETER KIND";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.LEGAL_INSTRUMENT:
                    {
                        entryWeight = "LEGAL INSTRUMENT";
                        break;
                    }
                case ScaleProperties.ScalesPropertiesType.EXTRA_DATI:
                    {
                        entryWeight = "EXTRA DATI";
                        break;
                    }

                // Reached only by a value that matches no declared member, for example
                // (ScalesPropertiesType)82, one past EXTRA_DATI at 81. It returns string.Empty
                // instead of throwing an exception.
                default:
                    {
                        entryWeight = string.Empty;
                        break;
                    }
            }
            // Each branch assigns a string literal, so every call for a given member returns the
            // same text.
            return entryWeight;
        }
    }
}
