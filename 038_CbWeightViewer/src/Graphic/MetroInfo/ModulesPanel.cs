/*
 * Panel listing the metrological modules; Init binds its list view to the shared module
 * collection, whose entries are drawn by the module template.
 */
using System;
using Log;

namespace CbWeightViewer.Graphic.MetroInfo
{
    internal partial class ModulesPanel
    {
        public ModulesPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after construction, because the constructor builds only the controls; a failure is
        /// logged and the list stays unbound.
        /// </summary>
        public void Init()
        {
            try
            {
                pListModuleVersion.DataSource = MetroVersionManager.Instance.MetrologicalModules;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
