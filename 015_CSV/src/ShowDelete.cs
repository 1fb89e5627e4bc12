/*
 * Shows a Delete form as a modal dialog, then disposes it after closing.
 */
namespace CSV
{
    public class ShowDelete
    {
        public void Execute()
        {
            Delete form = new Delete();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
