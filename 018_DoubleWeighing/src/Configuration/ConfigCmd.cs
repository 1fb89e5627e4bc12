/*
 * Provides a one-row strip of five buttons that keeps one button highlighted and reports each
 * press to its owner through Clicked. Init must run before the strip is used. It builds a
 * ButtonListColor for every button, enables Input and Output only when the IO manager lists at
 * least one input or output, and highlights the data button. Each click handler resets the
 * previously highlighted button, highlights its own button and then raises Clicked with the
 * matching Buttons value.
 */
using ManagedFramework.Device.IO;
using System.Collections.Generic;

namespace DoubleWeighing.Configuration
{
    internal partial class ConfigCmd : Renvaren.UIElements.UIUserPanel
    {
        public enum Buttons
        {
            DATA, OTHER, INPUT, OUTPUT, BACK
        }

        public delegate void ClickDelegate(Buttons buttonClick);
        public event ClickDelegate Clicked;

        /// <summary>
        /// The button that is currently highlighted; it stays null until Init calls set.
        /// </summary>
        private AdvUIControls.AdvUIButton pCurrentButton;

        private AdvUIControls.ButtonListColor pDataColor;
        private AdvUIControls.ButtonListColor pOtherColor;
        private AdvUIControls.ButtonListColor pInputColor;
        private AdvUIControls.ButtonListColor pOutputColor;
        private AdvUIControls.ButtonListColor pBackColor;


        public ConfigCmd()
        {
            InitializeComponent();
            initResources();
        }
        /// <summary>
        /// Replaces the designer's texts with localized strings. It must run after
        /// InitializeComponent, which creates the buttons.
        /// </summary>
        private void initResources()
        {
            uiButtonBack.Text = Localization.Resource.uiButtonBack;
            uiButtonData.Text = Localization.Resource.uiButtonData;
            uiButtonInput.Text = Localization.Resource.uiButtonInput;
            uiButtonOther.Text = Localization.Resource.uiButtonOther;
            uiButtonOutput.Text = Localization.Resource.uiButtonOutput;
        }

        /// <summary>
        /// Raises Clicked only when there is a subscriber; with none, a press changes only the
        /// highlight.
        /// </summary>
        private void OnClick(Buttons button)
        {
            if (Clicked != null)
            {
                Clicked(button);
            }
        }


        public void Init()
        {
            pDataColor = new AdvUIControls.ButtonListColor(uiButtonData);
            pOtherColor = new AdvUIControls.ButtonListColor(uiButtonOther);
            pInputColor = new AdvUIControls.ButtonListColor(uiButtonInput);
            pOutputColor = new AdvUIControls.ButtonListColor(uiButtonOutput);
            pBackColor = new AdvUIControls.ButtonListColor(uiButtonBack);

            // A null or empty list disables the button, so its page cannot be opened from the
            // strip.
            List<string> inputList = IOManager.InputList();
            uiButtonInput.Enabled = inputList != null && inputList.Count > 0;

            List<string> outputList = IOManager.OutputList();
            uiButtonOutput.Enabled = outputList != null && outputList.Count > 0;

            set(uiButtonData);
        }

        /// <summary>
        /// Records the button as current, then brightens its present back color by a factor of
        /// 0.05. Because the factor applies to whatever color the button has now, the old button is
        /// reset before set is called again.
        /// </summary>
        private void set(AdvUIControls.AdvUIButton item)
        {
            pCurrentButton = item;

            item.BackColor = AdvUIControls.Utility.ChangeColorBrightness(item.BackColor, .05f);
            item.ForeColor = item.PressedText.ForeColor;
        }

        private void uiButtonData_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Reset receives the previously highlighted button, which is read before set replaces
            // pCurrentButton.
            pDataColor.Reset(pCurrentButton);
            set(uiButtonData);

            OnClick(Buttons.DATA);
        }

        private void uiButtonBack_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pBackColor.Reset(pCurrentButton);
            set(uiButtonBack);

            OnClick(Buttons.BACK);
        }

        private void uiButtonOther_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pOtherColor.Reset(pCurrentButton);
            set(uiButtonOther);

            OnClick(Buttons.OTHER);
        }

        private void uiButtonInput_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pInputColor.Reset(pCurrentButton);
            set(uiButtonInput);

            OnClick(Buttons.INPUT);
        }

        private void uiButtonOutput_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pOutputColor.Reset(pCurrentButton);
            set(uiButtonOutput);

            OnClick(Buttons.OUTPUT);
        }
    }
}
