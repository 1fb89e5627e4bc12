/*
 * Shows four configuration pages in a page panel and switches between them from a strip of command
 * buttons. After construction, Init must be called: it prepares the other-settings page,
 * subscribes to the strip's Clicked event and then initialises the strip. Each strip button
 * selects one page by index, and Back closes the form.
 */
using System.Windows.Forms;

namespace DoubleWeighing.Configuration
{
    internal partial class AppConfigForm : AdvUIControls.AdvUIForm
    {
        public AppConfigForm()
        {
            InitializeComponent();
        }

        public void Init()
        {
            cfgOtherPanel1.Init();

            configCmd.Clicked += configCmd_Clicked;

            configCmd.Init();
        }

        private void configCmd_Clicked(ConfigCmd.Buttons buttonClicked)
        {
            // The indexes follow the order in which the designer adds the pages to uiPagePanel:
            // data 0, other 1, input 2, output 3. If either order changes, the other must change
            // with it.
            switch (buttonClicked)
            {
                case ConfigCmd.Buttons.DATA:
                    uiPagePanel.SelectedPageIndex = 0;
                    break;
                case ConfigCmd.Buttons.OTHER:
                    uiPagePanel.SelectedPageIndex = 1;
                    break;
                case ConfigCmd.Buttons.INPUT:
                    uiPagePanel.SelectedPageIndex = 2;
                    break;
                case ConfigCmd.Buttons.OUTPUT:
                    uiPagePanel.SelectedPageIndex = 3;
                    break;
                case ConfigCmd.Buttons.BACK:
                    Close();
                    break;
            }
        }
    }
}
