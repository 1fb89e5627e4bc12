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
        CELL_ID_ERROR
    };
}
