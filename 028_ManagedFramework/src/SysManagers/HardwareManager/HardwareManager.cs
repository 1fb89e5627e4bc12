namespace ManagedFramework.SysManagers.HardwareManager
{
    /// <summary>
    /// Opens the hardware (devices) configuration form, the one of the system menu's hardware button.
    /// </summary>
    public static class HardwareManager
    {
        public static void ShowHWForm()
        {
            ConfigurationSystem.ConfigurationManager.ShowNewForm();
        }
    }
}
