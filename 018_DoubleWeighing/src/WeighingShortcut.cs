/*
 * Provides a shortcut, showing a truck image and the weighing-operation text, whose click asks the
 * logic manager's shared instance to run a weighing.
 */
namespace DoubleWeighing
{
    using DoubleWeighing.Localization;
    using DoubleWeighing.Logic;
    using Renvaren.UIElements;
    using Shortcuts;
    using System;

    internal class WeighingShortcut : Shortcut
    {
        public WeighingShortcut(string name, bool designTime) : base(name, designTime)
        {
            this.SmartImage = Resource.Truck;
            this.Text = Resource.txt_WeighingOperation;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                Logic.Manager.Instance.ExecuteWeighing(true, 10);
            }
            catch (Exception exception)
            {
                Log.LogFile.ShowError(exception);
            }
        }
    }
}
