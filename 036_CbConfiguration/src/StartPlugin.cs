/*
 * Implements a plugin whose only active hook is Start, which opens the configuration tools window
 * if the configuration option appears among the process arguments. The window runs on its own
 * thread so that Start returns at once, and the other lifecycle hooks do nothing.
 */
namespace CbConfiguration
{
	using System;

	using ManagedFramework.Plugin;

	using System.Windows.Forms;

	using ManagedFramework;

	class StartPlugin : ManagedFramework.Plugin.IPluginProcessor
	{

		public	StartPlugin()
		{
		}

		#region IPluginProcessor Members

		void ManagedFramework.Plugin.IPluginProcessor.Restart()
		{
		}

		void ManagedFramework.Plugin.IPluginProcessor.SetUp()
		{
		}

		void ManagedFramework.Plugin.IPluginProcessor.Start()
		{
			bool	start = false;

			foreach	(string	_String in ManagedFramework.EnvironmentInfo.Args)
			{
				// Only the argument is lowercased, and it is then compared exactly with
				// OPTION_CONFIG.
				if	(	_String.ToLower() == ManagedFramework.EnvironmentInfo.OPTION_CONFIG	)
				{
					start = true;
				}
			}

			if	(	start 	== false 	)
			{
				return;
			}

			// A dedicated thread keeps Start from blocking, because Application.Run does not
			// return until the Tools form closes.
			System.Threading.Thread	thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.startApplication));
			thread.Name = "StartApplication";
			thread.Start();
		}

		private	void	startApplication()
		{
			Tools		Application=new Tools();

			System.Windows.Forms.Application.Run(Application);
		}

		void ManagedFramework.Plugin.IPluginProcessor.Stop()
		{
		}

		#endregion
	}
}
