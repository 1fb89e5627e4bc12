/*
 * Opens a new CopyPDFForm, without waiting for it to close.
 */
using ManagedFramework;
using MemoryDevices;
using Renvaren.UIElements;

namespace SyneRia
{
    public class CopyPDF
    {
        public static void Execute()
        {
            CopyPDFForm m_CopyPDFPanel = new CopyPDFForm();
            m_CopyPDFPanel.Show();
        }
    }
}
