/*
 * A combo box whose drop-down shows a UIRoller instead of a list. Before each drop-down it sizes
 * the roller to at least the width its items need.
 */
namespace Renvaren.UIElements
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// ComboBox with roller-picker as drop down instead of list-box.
    /// </summary>
    public class UIRollerPicker : UIComboBox
    {
        #region Constructor / Destructor

        public UIRollerPicker()
            : base()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion  Constructor / Destructor

        #region Methods

        protected override UIControl CreateDropDownContent()
        {
            UIRoller roller = new UIRoller();
            // The roller reports selection changes and clicks back through the combo box's own
            // handlers.
            roller.SelectedIndexChanged += OnSelectedIndexChanged;
            roller.Click += OnDropDownClick;

            return roller;
        }

        protected override void OnDropDownClick(object sender, UIMouseEventArgs e)
        {
            base.OnDropDownClick(sender, e);
        }
        
        protected override void OnDroppingDown(CancelEventArgs args)
        {
            UIRoller roller = ListView as UIRoller;
            if (roller != null)
            {
                // Uses DropDownWidth when positive, otherwise the control width, then widens it to
                // the roller's optimal cell width. Pending layout is applied first so that width
                // is current. AutoSize is switched off so the set size is kept, and the roller is
                // focused only after the base class has dropped it down.
                int width = DropDownWidth > 0 ? DropDownWidth : Width;

                if (roller.HasFlags(ElementInternalFlags.LayoutUpdated))
                    roller.UpdateLayout();

                Size optimalSize = roller.GetOptimalCellSize();
                int optimalWidth = optimalSize.Width;
                if (width < optimalWidth)
                    width = optimalWidth;

                roller.AutoSize = false;
                roller.Size = new Size(width, roller.Height);               

                base.OnDroppingDown(args);

                roller.Focus();
            }
            else
                base.OnDroppingDown(args);
        }

        #endregion Methods
    }
}
