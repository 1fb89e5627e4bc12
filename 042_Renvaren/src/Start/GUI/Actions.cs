namespace Start.GUI
{
    /// <summary>
    /// Menu actions that MainForm and MainFormLight run through interruptStart (and that GhostForm
    /// takes to tell image, log and EVDELIX export apart).
    /// </summary>
    public enum Actions
    {
        CALIBRATION,
        CALIBRATION_CAPACITIVE,
        LANGUAGES,
        NETWORK,
        EXP_LOG,
        EXP_EVDELIX,
        START_UPD,
        SW_UPD,
        UPLOAD_LOGO,
        BKP,
        RESTORE,
        GHOST_BKP,
        GHOST_RST,
        FACTORY,
        OPT_CARDS,
        BSP_PATCH,
        SEAL,
        DISPLAY_ROTATION,
        DATETIME,
        FOLDERS
    }
}
