/*
 * Builds the plain card showing a bound port and string name; outside design mode it uses the
 * ordinary card colour and the theme's text colour for both labels.
 */
using AdvUIControls.Drawing;
using Renvaren.UIElements;

namespace TransmissionManager.Configuration
{
    public partial class SerialDataTemplate : UIUserPanel
    {
        public SerialDataTemplate()
        {
            InitializeComponent();
            if( ( Site == null ) || 
                ( Site != null && !Site.DesignMode ) )
            {
                BackColor = ColorSet.ThemeCardColor;
                BorderColor     = ColorSet.ThemeBorderColor;
                lblPort.ForeColor       = lblStringName.ForeColor =  ColorSet.ThemeTextColor;
            }
        }
    }
}
