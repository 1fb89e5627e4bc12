/*
 * Builds the highlighted card showing a bound port and string name; outside design mode it applies
 * the selected-card background and the primary colour to both labels.
 */
using AdvUIControls.Drawing;
using Renvaren.UIElements;

namespace TransmissionManager.Configuration
{
    public partial class SerialSelectedTemplate : UIUserPanel
    {
        public SerialSelectedTemplate()
        {
            InitializeComponent();
            if( ( Site == null ) || 
                ( Site != null && !Site.DesignMode ) )
            {
                BackColor       = ColorSet.ThemeCardSelectedColor;
                BorderColor     = ColorSet.ThemeBorderColor;
                lblPort.ForeColor       = lblStringName.ForeColor =  ColorSet.ThemePrimaryColor;
            }
        }
    }
}
