/*
 * Keeps one shared progressive counter whose value lives in the configured TerminalNumber record:
 * reading parses that record's text, and writing stores the new value back through the repository
 * so it is reloaded on the next start.
 */
#region Using directives

using System;
using TransmissionManager.DBStore;
using IO_Manager;
using TransmissionManager.DBStore.PluginTransmissionManager;
using JalroLor;
using CbHardwareConfiguration;

#endregion

namespace TransmissionManager.Logic
{
	internal class LogicBrametro
	{
		private static readonly LogicBrametro instance = new LogicBrametro();

		static LogicBrametro()
		{
		}

		public static LogicBrametro Instance
		{
			get { return instance; }
		}

		// **********************************************************************
		public int Progressivo
		// **********************************************************************
		{
			get
			{
				// Null text yields 0; text that is not a number throws FormatException.
				return(System.Convert.ToInt32(ConfigFunctions.Instance.ConfigTerminalNumber.param_ProgressivoBrametro));
			}
			set
			{
				// For example, 1000000 wraps to 0, so the saved text stays within six digits.
				if (value > 999999)
					value = 0;

				// Il progressivo viene salvato per essere ricaricato al prossimo avvio
				TerminalNumber TerminalNumberBrametro=ConfigFunctions.Instance.ConfigTerminalNumber;
				TerminalNumberBrametro.param_ProgressivoBrametro=System.Convert.ToString(value);
				ConfigFunctions.Instance.ConfigRepository.TerminalNumber.Update(TerminalNumberBrametro);
			}
		}
	}
}
