/*
 * Panel that shows one module entry, with labels bound to Name, Version and VersionChecksum.
 */
using Renvaren.UIElements;

namespace CbWeightViewer.Graphic
{
    internal partial class MetroModuleTemplate : UIUserPanel
    {
        public MetroModuleTemplate()
        {
            InitializeComponent();
        }
    }
}
