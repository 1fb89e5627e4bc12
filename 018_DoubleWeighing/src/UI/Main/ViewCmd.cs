/*
 * Shows a one-row bar of menu buttons and turns each press into a Buttons value raised through the
 * Click event. The constructor builds the controls, swaps in localized captions, then wraps each
 * button in a ButtonListColor and marks Home as current. A press on Home, Data view, Shortcut or
 * Alibi memory calls Reset on a ButtonListColor with the previously current button, marks the
 * pressed button through set, then notifies subscribers. Tools folder only notifies.
 * pCurrentButton carries state from one press to the next.
 */
using System.Drawing;
using Renvaren.UIElements;
using AdvUIControls;

namespace DoubleWeighing.UI.Main
{
    public partial class ViewCmd : UIUserPanel
    {
        #region Button Color
        /// <summary>
        /// Button last marked by set; each later press hands it to a ButtonListColor's Reset.
        /// </summary>
        private AdvUIButton pCurrentButton;
        #endregion

        /// <summary>
        /// Values sent to subscribers: Home sends WEIGHT and Alibi memory sends EVDELIX.
        /// </summary>
        public enum Buttons
        {
            WEIGHT,
            DATA_VIEW,
            SHORTCUT,
            EVDELIX,
            TOOLS_FOLDER
        }

        public delegate void ClickDelegate(Buttons buttonClick);
        private ClickDelegate OnSelectMenu;

        #region Components

        private ButtonListColor pHomeColor;
        private ButtonListColor pDataViewColor;
        private ButtonListColor pShortcutColor;
        private ButtonListColor pAlibiMemoryColor;
        private ButtonListColor pToolsFolderColor;

        #endregion

        public ViewCmd()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the buttons; these captions replace
            // the designer texts.
            initResource();
            Init();
        }

        private void initResource()
        {
            uiButtonDataView.Text = Localization.Resource.txt_DataView;
            uiButtonHome.Text = Localization.Resource.txt_ScaleCmd;
            uiButtonShortcut.Text = Localization.Resource.txt_Shortcut;
            uiButtonAlibiMemory.Text = Localization.Resource.txt_AlibyMemory;
            uiButtonToolsFolder.Text = Localization.Resource.txt_Menu;
        }

        /// <summary>
        /// Write-only; false disables the Data view button.
        /// </summary>
        public bool DataView
        {
            set { this.uiButtonDataView.Enabled = value; }
        }

        public bool ShortcutView
        {
            set { this.uiButtonShortcut.Enabled = value; }
        }

        public bool AlibiMemoryView
        {
            set { this.uiButtonAlibiMemory.Enabled = value; }
        }

        /// <summary>
        /// Subscribers are kept in OnSelectMenu, which OnClick invokes directly.
        /// </summary>
        public event ClickDelegate Click
        {
            add
            {
                OnSelectMenu += value;
            }
            remove
            {
                OnSelectMenu -= value;
            }
        }

        private void OnClick(Buttons button)
        {
            // With no subscribers a press only changes how the buttons look.
            if (OnSelectMenu != null)
            {
                OnSelectMenu(button);
            }
        }

        public void Init()
        {
            pHomeColor = new ButtonListColor(uiButtonHome);
            pDataViewColor = new ButtonListColor(uiButtonDataView);
            pShortcutColor = new ButtonListColor(uiButtonShortcut);
            pAlibiMemoryColor = new ButtonListColor(uiButtonAlibiMemory);
            pToolsFolderColor = new ButtonListColor(uiButtonToolsFolder);

            // pCurrentButton is null until this call sets it to Home, so the first Reset after a
            // press receives a button.
            this.set(this.uiButtonHome);
        }

        public void ReturnToHome()
        {
            // The handler reads neither argument, so passing nulls acts like a press on Home and
            // raises WEIGHT.
            uiButtonHome_Click(null, null);
        }

        private void uiButtonHome_Click(object sender, UIMouseEventArgs e)
        {
            pHomeColor.Reset(pCurrentButton);

            this.set(this.uiButtonHome);

            OnClick(Buttons.WEIGHT);
        }

        private void uiButtonDataView_Click(object sender, UIMouseEventArgs e)
        {
            pDataViewColor.Reset(pCurrentButton);

            this.set(this.uiButtonDataView);

            OnClick(Buttons.DATA_VIEW);
        }

        private void uiButtonShortcut_Click(object sender, UIMouseEventArgs e)
        {
            pShortcutColor.Reset(pCurrentButton);

            this.set(this.uiButtonShortcut);

            OnClick(Buttons.SHORTCUT);
        }

        private void uiButtonToolsFolder_Click(object sender, UIMouseEventArgs e)
        {
            // No Reset or set here, so the marked button stays the same.
            OnClick(Buttons.TOOLS_FOLDER);
        }

        private void set(AdvUIButton item)
        {
            this.pCurrentButton = item;
            // Feeds the button's present back color and 0.05 to ChangeColorBrightness and stores
            // the result, so the step builds on whatever color the button has now.
            item.BackColor = AdvUIControls.Utility.ChangeColorBrightness(item.BackColor, 0.05f);
            item.ForeColor = item.PressedText.ForeColor;
        }

        private void uiButtonAlibiMemory_Click(object sender, UIMouseEventArgs e)
        {
            pShortcutColor.Reset(pCurrentButton);

            this.set(this.uiButtonAlibiMemory);

            OnClick(Buttons.EVDELIX);
        }
    }
}
