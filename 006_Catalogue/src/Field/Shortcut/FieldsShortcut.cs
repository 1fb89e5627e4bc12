namespace Catalogue.Field.Shortcut
{
    using System;
    using Renvaren.UIElements;
    using Scale = ScaleDefinition;
    using Shortcuts;
    using AccessLvl;
    using Log;

    /// <summary>
    /// Home-screen shortcut opening the fields editor.
    /// </summary>
    public class FieldsShortcut : Shortcut
    {
        public FieldsShortcut(string name, bool designTime)  : base(name, designTime)
        {
            Name = name;
            SmartImage = Localization.Resource.Base;
            // Reads the manager at construction, so on desktop Windows this throws.
            Text = FieldDbManager.FieldDbMgr.TextHeader;
            Description = Localization.Resource.sc_Fields;

            // At design time Enabled is left unchanged. At run time a missing configuration
            // enables the shortcut.
            if (!designTime)
            {
                Configuration.FieldCfg fieldCfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
                if (fieldCfg != null)
                {
                    Enabled = DBLib.Utility.GetItemEnabled(fieldCfg.Enabled );
                }
                else
                {
                    Enabled = true;
                }
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                FieldsEditor fieldsEditor = new FieldsEditor();
                fieldsEditor.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Opens the editor only when Enabled is exactly true; a missing configuration or a null Enabled counts
        /// as disabled, as the editor's panel reads that configuration.
        /// </summary>
        public static void ShowFieldsForm()
        {
            Configuration.FieldCfg fieldCfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
            if (fieldCfg != null && fieldCfg.Enabled == true)
            {
                FieldsEditor fieldsEditor = new FieldsEditor();
                fieldsEditor.Show();
            }
        }
    }
}
