/*
 * Opens the setpoint list form without blocking the caller.
 */
namespace ManagedFramework.Device.Setpoint
{
    public static class SetpointList
    {
        public static void Show()
        {
            SetpointListForm form = new SetpointListForm();
            form.Show();
        }
    }
}
