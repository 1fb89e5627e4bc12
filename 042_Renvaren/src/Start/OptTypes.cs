namespace Start
{
    /// <summary>
    /// Kind of optional card in an expansion slot, from its bus signature (OptManager.GetExpType)
    /// or from the "Prefix" of its registry slot (OptManager.GetRegType).
    /// </summary>
    public enum OptType
    {
        ESPANSIONE_12OUTPUT_8INPUT_405861,
        ESPANSIONE_12OUTPUT_8INPUT_406191,
        ESPANSIONE_12OUTPUT_8INPUT_406192,
        ESPANSIONE_6OUTPUT_4INPUT_406231,
        ESPANSIONE_6OUTPUT_4INPUT_406232,
        ESPANSIONE_AUDIO,
        ESPANSIONE_DAC_ADC_IMPCOUNT,
        /// <summary>No card, or a card (prefix) not recognised.</summary>
        INVALID_EXP,
        /// <summary>The registry slot holds a prefix in the wrong key.</summary>
        WRONG_REGISTRY
    }

    /// <summary>
    /// What OptManager.UpdateRegistry does with a slot: keep it (OK), write the detected card
    /// (INSTALL, REFRESH) or wipe it (REMOVE, UNKNOWN).
    /// </summary>
    public enum SlotStatus
    {
        OK,
        INSTALL,
        REFRESH,
        REMOVE,
        UNKNOWN
    }
}
