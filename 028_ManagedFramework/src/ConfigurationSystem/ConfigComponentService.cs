/*
 * A multi-instance component with no added behaviour. Its constructors pass straight through to
 * ConfigComponentMultiInstance, and ConfigComponentServiceNative builds on it.
 */
#region using

using AdvUIControls.Messagebox;
using ManagedFramework.Annotations;
using ManagedFramework.Localization;
using ManagedFramework.Plugin;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    public class ConfigComponentService : ConfigComponentMultiInstance
    {
        #region Constructors

        /// <summary>
        /// This constructor adds no columns. It exists for subclasses such as
        /// ConfigComponentServiceNative.
        /// </summary>
        protected ConfigComponentService()
        {
        }

        public ConfigComponentService(string subsystem, string name)
            : base(subsystem, name)
        {
        }

        #endregion
    }
}
