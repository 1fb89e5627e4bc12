/*
 * Builds the highlighted card that shows a bound port and string name, themed only at run time.
 */
using AdvUIControls.Drawing;
using Renvaren.UIElements;

namespace TransmissionManager.Configuration
{
    public partial class NetworkSelectedTemplate : UIUserPanel
    {
        public NetworkSelectedTemplate()
        {
            InitializeComponent();

            // A panel built in code has no Site and gets themed; only a panel hosted in design
            // mode keeps the designer's colours.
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
