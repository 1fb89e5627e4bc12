/*
 * Shows a Copy form as a modal dialog, then disposes it once closed.
 */
namespace CSV
{
    public class ShowCopy
    {
        public void Execute()
        {
            Copy form = new Copy();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
