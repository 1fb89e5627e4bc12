/*
 * Shows the feature settings of one scale in a maximized, borderless form. The form hosts a
 * features panel, an on-screen keyboard and a close button. Init must follow construction: it
 * creates the keyboard, passes it to the panel, initialises the panel, binds it to the scale and
 * appends the scale's instance name to the panel title.
 */
using System.Windows.Forms;

using Renvaren.UIElements;

using CbScaleConfiguration.Resource;
using CbScaleCommunication;
using DorteTor.Path;
using DorteTor.AdvUIControls;
namespace CbScaleConfiguration.Form.Scale
{
    internal partial class FeaturesForm : System.Windows.Forms.Form
    {

        #region Private Methods

        #region Init UI

        #region Init keyboard

        /// <summary>
        /// Initialisation du clavier
        /// </summary>
        private void InitKeyboard()
        {
            // The designer declares this field but never creates it, so the keyboard exists only
            // after Init runs.
            pKey = new DorteTor.AdvUIControls.AdvKeyboard(this);
            featuresPanel1.InitKeyboard(pKey);
        }

        #endregion
        #endregion

        #endregion

        #region Public Methods

        #region Constructor

        internal FeaturesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialisation de la fenetre
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
        {
            InitKeyboard();
            featuresPanel1.Init();
            featuresPanel1.DataContext = scale;
            // The name is appended to the existing title text with +=, so calling Init twice
            // appends it twice.
            featuresPanel1.pLblTitle.Text += scale.InstanceName.ToString();

        }

        #endregion
        #endregion

        #region Events

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
