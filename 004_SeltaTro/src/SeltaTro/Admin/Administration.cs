using SeltaTro.Forms;

namespace SeltaTro.Admin
{
    /// <summary>Opens the admin dialog with the pages of one user level.</summary>
    public static class Administration
    {
        public static void ShowAdmin(AdminGroup Mode)
        {
            using (AdminDialog dialog = new AdminDialog())
                dialog.ShowSettings(Mode);
        }
    }
}
