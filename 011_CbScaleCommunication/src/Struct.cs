/*
 * Declares the input configuration and sampling status enums shared across this namespace.
 */
namespace CbScaleCommunication
{
    internal enum InputConfig
    {
        NOT_VALID,
        ANALOGUE_SINGLE,
        ANALOGUE_MULTI,
        DIGITAL_SINGLE,
        DIGITAL_MULTI,
        SUM_CONFIG,
        SUM_STANDARD,
    }

    /// <summary>
    /// The last names are aliases with the same numeric values, so STAT_DONE, OK and END_PROCESS
    /// compare equal.
    /// </summary>
    internal enum SamplingStatus
    {
        END_PROCESS,
        PROCESSING,
        ERROR,
        NOACTIVE,
        COEFF_OK,
        COEFF_ERR,
        // Names used by other parts (025)
        MEASURING = PROCESSING, OK = END_PROCESS, STAT_RUNNING = PROCESSING, STAT_DONE = END_PROCESS, STAT_ERROR = ERROR, STAT_NOT_RUNNING = NOACTIVE,
    }
}
