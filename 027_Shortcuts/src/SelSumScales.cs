/*
 * A shortcut that shows and edits which scales A to D are summed into scale "S". At run time it
 * disables itself when "S" is not a valid name, fewer than four scales exist, or "S" is an IND431
 * in legal mode. Otherwise it shows the current sum setting and follows changes through the
 * SumSettingChanged event until disposed. A click opens a checkbox editor bound to a Scales
 * object, reopens it until at least one scale is chosen, then writes the result to the device.
 */
using System;

using Renvaren.UIElements;
using CbScale;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using DesignPatterns;
using Log;
using Shortcuts.Localization;
using Command = Shortcuts.Command;
using AdvUIControls.Messagebox;


namespace Shortcuts
{
    public class SelSumScales : Shortcut
    {
#region constructors
        public SelSumScales(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Scale;
            this.Text = Resource.txt_SumScales;

            // In design time the button keeps the resource caption and subscribes to nothing.
            if (designTime)
                return;

            if (!ScaleDevice.ValidName("S") || ScaleDevice.ScaleList().Length < 4)
            {
                this.Enabled = false;
                return;
            }

            if (ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.IND431 && Info.IsLegal)
            {
                this.Enabled = false;
                return;
            }

            this.Text = ScaleDevice.GetSumSetting("S");
            // Only the enabled run-time path subscribes; Dispose unsubscribes in every case.
            CbWeightViewer.Events.SumSettingChanged += this.Events_SumSettingChanged;
        }

         /// <summary>
         /// The event may be raised off the UI thread. The handler then re-invokes itself on the
         /// control's thread before reading the setting into Text.
         /// </summary>
         private void Events_SumSettingChanged(object sender, EventArgs args)
        {
            try
            {
                if(this.InvokeRequired)
                    this.Invoke(new EventHandler(Events_SumSettingChanged), new object[] { sender, args });
                else
                    Text = ScaleDevice.GetSumSetting("S");
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


#endregion constructors

#region methods


        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {

                EditorManager<Scales> manager = new EditorManager<Scales>();

                Scales scales = new Scales(ScaleDevice.GetSumSetting("S"));
                manager.DataSource = scales;

                manager.EditorCaption = Resource.txt_SumScales;

                // A checkbox is added only for each scale name the device reports as valid. Each
                // checkbox binds by property name to the matching Scales flag.
                if (ScaleDevice.ValidName("A"))
                {
                    CheckBoxItem itemA = new CheckBoxItem();
                    itemA.BindingDataMember = "ScaleA";
                    itemA.CustomHeaderText = "A";
                    manager.AddItem(itemA);
                }

                if (ScaleDevice.ValidName("B"))
                {
                    CheckBoxItem itemB = new CheckBoxItem();
                    itemB.BindingDataMember = "ScaleB";
                    itemB.CustomHeaderText = "B";
                    manager.AddItem(itemB);
                }

                if (ScaleDevice.ValidName("C"))
                {
                    CheckBoxItem itemC = new CheckBoxItem();
                    itemC.BindingDataMember = "ScaleC";
                    itemC.CustomHeaderText = "C";
                    manager.AddItem(itemC);
                }

                if (ScaleDevice.ValidName("D"))
                {
                    CheckBoxItem itemD = new CheckBoxItem();
                    itemD.BindingDataMember = "ScaleD";
                    itemD.CustomHeaderText = "D";
                    manager.AddItem(itemD);
                }

                // The dialog's result is not checked. Whenever SumSetting comes back empty, the
                // error message is shown and the dialog opens again.
                while (true)
                {
                    manager.ShowDialogWindow();
                    if (!String.IsNullOrEmpty(scales.SumSetting))
                        break;
                    OkMessage.ShowDialog(Resource.txt_SumScaleCfgError);
                }

                // Text is read back from the device rather than copied from scales.SumSetting, so
                // it shows what the device holds.
                ScaleDevice.SetSumSetting("S", scales.SumSetting);
                Text = ScaleDevice.GetSumSetting("S");
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Detaching the handler stops the event source from calling this button after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
   	        base.Dispose(disposing);
            CbWeightViewer.Events.SumSettingChanged -= this.Events_SumSettingChanged;
        }
#endregion methods


    }
}
