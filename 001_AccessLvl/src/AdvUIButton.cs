using System.Windows.Forms;

using AdvUIControls.Messagebox;
using AccessLvl.Localization;

namespace AccessLvl
{
    /// <summary>
    /// AdvUIButton added access level checks
    /// </summary>
    public class AdvUIButton : AdvUIControls.AdvUIButton
    {
        /// <summary>
        /// Control's access level
        /// </summary>
        public AccessLevelEnum AccessLevel
        {
            get { return pAccessLevel; }
            set { pAccessLevel = value; }
        }

        /// <summary>
        /// Overriding the OnClick method, which checks the access level
        /// </summary>
        protected override void OnClick(Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same rule as ACommand.Check, but per button: the click handlers run only when this
            // button's level does not exceed the current level.
            if ((int)pAccessLevel <= Manager.Instance.CurrentLevel)
            {
                base.OnClick(e);
            }
            else
            {
                // A refused click shows a dialog instead of logging, and base.OnClick is skipped
                // so no Click handlers fire.
                OkMessage.ShowDialog(Resource.OperationNotPossible);
            }
        }

        /// <summary>
        /// Each button defaults to BASE, so buttons without an explicit level stay usable at the
        /// lowest level.
        /// </summary>
        private AccessLevelEnum pAccessLevel = AccessLevelEnum.BASE;
    }
}
