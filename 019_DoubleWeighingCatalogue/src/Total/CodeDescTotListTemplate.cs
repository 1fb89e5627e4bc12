/*
 * Summary card for one ItemTotal, with labels bound in the designer to Code, Net and
 * WeighingNumber. Pressing it plays a beep before normal mouse handling.
 */
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total
{
    internal partial class CodeDescTotListTemplate
        : UIUserPanel
    {
        public CodeDescTotListTemplate()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
    }
}
