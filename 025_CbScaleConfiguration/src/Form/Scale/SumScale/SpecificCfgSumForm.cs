using CbScaleCommunication;
using System.Windows.Forms;
using CbScaleConfiguration.Panel.SumScale;
using DorteTor.AdvUIControls;

namespace CbScaleConfiguration.Form.Scale.SumScale
{
    internal partial class SpecificCfgSumForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null until Init runs, so the keyboard exists only once a scale has been given.
        /// </summary>
        AdvKeyboard pKey = null;

        #region InitKeyboard
        /// <summary>
        /// initilise le clavier pour la saisie
        /// </summary>
        private void InitKeyboard()
        {
            // The keyboard is bound to this form and then handed to the panel for its data entry.
            this.pKey = new AdvKeyboard(this);            
            this.specificPanel1.InitKeyboard(this.pKey);
        }
        #endregion //initKeyboard
        #region Constructors
        /// <summary>
        /// Initialise les composants
        /// </summary>
        internal SpecificCfgSumForm()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Methods
        #region Init
        /// <summary>
        /// Méthode appelée lors de la création du formulaire
        /// </summary>
        /// <param name="scale">La balance à configurer</param>
        public void Init(CbScaleCommunication.Scale scale)
        {
            this.specificPanel1.DataContext = scale;            
            this.InitKeyboard();
            // "+=" appends to the title text set by the designer, so calling Init a second time
            // repeats the instance name.
            this.specificPanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }
        #endregion Init
        #region pBtnClose_Click
        /// <summary>
        /// Ferme la fenêtre
        /// </summary>
        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }
        #endregion pBtnClose_Click
        #region Dispose
        /// <summary>
        /// Detruit la fenêtre
        /// </summary>
        /// <param name="disposing">True si les ressources doivent être nettoyées et supprimées, false si il ne doive y avoir qu'un nettoyage</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check keeps Dispose from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion Methods
    }
}
