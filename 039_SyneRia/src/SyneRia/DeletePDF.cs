/*
 * Opens a new DeletePDFForm without waiting for it to close.
 */
namespace SyneRia
{
    public class DeletePDF
    {
        public static void Execute()
        {
            DeletePDFForm m_DeletePDFForm = new DeletePDFForm();
            m_DeletePDFForm.Show();
        }
    }

}
