namespace CbHardwareConfiguration.Properties
{
    internal partial class Resources
    {
        /// <summary>
        ///   Looks up a localized string similar to -hide.
        /// </summary>
        internal static string CMD_ARG_HIDE
        {
            get { return ResourceManager.GetString("CMD_ARG_HIDE", resourceCulture); }
        }
    }
}
