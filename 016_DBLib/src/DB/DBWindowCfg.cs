namespace DBLib.DB
{
    /// <summary>
    /// Opens the database settings screen (DBCfgForm) on the stored DBCfg row.
    /// </summary>
    public static class DBWindowCfg
    {
        public static void Show()
        {
            using (DBCfgForm form = new DBCfgForm())
            {
                form.Init();
                form.ShowDialog();
            }
        }
    }
}
