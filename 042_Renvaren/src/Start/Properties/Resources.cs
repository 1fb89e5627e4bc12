namespace Start.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Images of the project resources (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Start.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Lock device button image.
        /// </summary>
        internal static Bitmap Lock
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock"); }
        }

        /// <summary>
        /// Unlock device button image.
        /// </summary>
        internal static Bitmap Unlock
        {
            get { return (Bitmap)ResourceManager.GetObject("Unlock"); }
        }
    }
}
