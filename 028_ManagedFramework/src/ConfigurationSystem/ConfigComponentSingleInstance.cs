/*
 * A component with a single row named "SingleInstance". Its "Instance" column defaults to that
 * name and instance editing is off. Configure adds the row only when it is not found, so calling
 * it again does not add a second row.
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
	internal class ConfigComponentSingleInstance : ConfigComponent
    {
        #region Constructors

		[UsedImplicitly]
		protected ConfigComponentSingleInstance()
        {
        }

        public ConfigComponentSingleInstance(string subsystem, string name)
            : base(subsystem,  name, false)
        {
            AddUserType("Instance", "SingleInstance", new StringType(255), AccessLevelEnum.ADVANCED, DisplayLevelEnum.SETUP);
        }

        #endregion

        #region Public Methods

        public void Configure()
        {
            var row = Rows.Find("SingleInstance");

            if (row == null)
            {
                AddInstance("SingleInstance");
            }
        }
        #endregion
    }
}
