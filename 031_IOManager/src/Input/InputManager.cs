/*
 * Routes digital input changes to the per-function input handlers. Init attaches one handler to
 * IOManager.StatusChanged once any of eight configuration managers is initialized and holds at
 * least one row, and detaches it when none does. Repeated Init calls therefore stay balanced. When
 * an input event arrives, the handler passes the input ID to each function manager in a fixed
 * order. Each of those managers compares the ID against its own configured input numbers.
 */
using System;
using System.Linq;
using ManagedFramework.Device.IO;

namespace IO_Manager.Input
{
	public class InputManager
	{
		/// <summary>
		/// True while IOManager_StatusChanged is attached to IOManager.StatusChanged. Without this
		/// flag, a second Init would attach the handler twice, and every input change would be
		/// dispatched twice.
		/// </summary>
		private static bool pReg;

		public static void Init()
		{
			bool reg = false;

			try
			{
				// Evaluated left to right and stops at the first manager that is both initialized
				// and non-empty. A manager whose Init has not run counts as having no rows.
				if ((AutoTare.Configuration.InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Initialized && AutoTare.Configuration.InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Count() > 0) ||
					(WeighingOp.Configuration.InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Initialized && WeighingOp.Configuration.InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Count() > 0) ||
					(RequestTx.Configuration.InputTxCfgDbManager.InputTxCfgDbMgr.Initialized && RequestTx.Configuration.InputTxCfgDbManager.InputTxCfgDbMgr.Count() > 0) ||
					(ResetTare.Configuration.InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Initialized && ResetTare.Configuration.InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Count() > 0) ||
					(ResetWeight.Configuration.InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Initialized && ResetWeight.Configuration.InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Count() > 0) ||
					(SetTare.Configuration.InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Initialized && SetTare.Configuration.InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Count() > 0) ||
					(SetScale.Configuration.InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Initialized && SetScale.Configuration.InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Count() > 0) ||
					(FirstWeighingOp.Configuration.InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Initialized && FirstWeighingOp.Configuration.InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Count() > 0)
					)
				{
					reg = true;
				}

				if (reg && !pReg)
				{
					IOManager.StatusChanged += IOManager_StatusChanged;
					pReg = true;
				}
				else if (!reg && pReg)
				{
					IOManager.StatusChanged -= IOManager_StatusChanged;
					pReg = false;
				}
			}
			catch (Exception ex)
			{
				// If anything here throws, including Count() on a manager, the error is logged and
				// pReg keeps its previous value, so the subscription is left as it was.
				Log.LogFile.ReportError(ex);
			}
		}

        private static void IOManager_StatusChanged(string ID, bool Status)
        {
            //is Imput
            if (IOManager.GetInput(ID) && !IOManager.TestMode)
            {
				// Every manager receives the same ID and decides for itself whether it is
				// configured for it, so one input can trigger several functions.
				AutoTare.InputAutoTareManager.Execute(ID);
				Weighing.InputWeighingManager.Execute(ID);
				RequestTx.InputTxManager.Execute(ID);
				ResetTare.InputResetTareManager.Execute(ID);
				ResetWeight.InputResetWeightManager.Execute(ID);
				SetTare.InputSetTareManager.Execute(ID);
				SetScale.InputSetScaleManager.Execute(ID);
				FirstWeighing.InputFirstWeighingManager.Execute(ID);
			}
        }
    }
}
