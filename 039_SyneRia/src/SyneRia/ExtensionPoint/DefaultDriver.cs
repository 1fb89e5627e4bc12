namespace SyneRia.ExtensionPoint
{
    using PrintCENET;

    /// <summary>
    /// Defines basic (default) print driver.
    /// </summary>
    internal class DefaultDriver : IPrint
    {
        #region Public methods

        /// <summary>
        /// Does nothing. It is a placeholder driver that leaves the device unchanged.
        /// </summary>
        public void Execute(PrintCE device)
        {
        }

        #endregion
    }
}
