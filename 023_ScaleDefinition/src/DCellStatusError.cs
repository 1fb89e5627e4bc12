namespace ScaleDefinition
{
    /// <summary>
    /// Errori di tipo bit field sullo status delle celle
    /// </summary>
    public enum DCellStatusError
    {
        CELL_NOT_LINKED,
        CELL_RESET,
        CELL_NOT_CONFIGURED,
        CELL_NOT_LINKED_OCCASIONALLY,
        CELL_TEMPERATURE_ERROR,
        CELL_VOLTAGE_ERROR,
        CELL_ID_ERROR,
        VER,
        OR_PLS,
        NR_PLS,
        EE_ERR,
        // Names used by other parts
        TEMP = CELL_TEMPERATURE_ERROR, VOLT = CELL_VOLTAGE_ERROR, ID_ERR = CELL_ID_ERROR, eError = EE_ERR
    };
}
