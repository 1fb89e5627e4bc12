namespace Start
{
    /// <summary>
    /// Software code (Name) and version of an update archive, from the PlatformVersion element of
    /// its Public\build.xml; both stay null when the archive holds none.
    /// </summary>
    public class UpdateInformation
    {
        public string Name;
        public string Version;
    }
}
