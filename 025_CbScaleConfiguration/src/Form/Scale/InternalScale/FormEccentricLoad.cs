/*
 * Drives an eccentric-load calibration of a multi-cell scale from a single Calibrate button. Each
 * press runs the handler for the current Status, moving the form from choosing a cell order,
 * through sampling the dead load and each cell, to computing and then storing the coefficients.
 * Init must run first: it binds the scale, unlocks the weight if it was locked, hides labels and
 * coefficient rows for cells beyond the scale's count, builds the by-side order and starts a
 * background thread. That thread polls the scale every 500 ms and marshals the current weight and
 * per-cell counts onto the UI thread. Confirm and Cancel both stop the thread, restore the weight
 * lock and close the form.
 */
#region

using CbScaleCommunication;
using CbScaleConfiguration.Resource;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using Renvaren.UIElements;
using ScaleDefinition;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DorteTor.AdvUIControls.Drawing;

#endregion

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    internal partial class FormEccentricLoad : System.Windows.Forms.Form
    {
        /// <summary>
        /// Order in which cells are visited after the dead load: BYID walks 1..N in turn, while
        /// BYSIDE follows pSideSequence.
        /// </summary>
        private enum CellSequenceType
        {
            BYSIDE = 0,
            BYID = 1,
        }

        /// <summary>
        /// Step that the next Calibrate press performs; uiButtonCalibrate_Click dispatches on it,
        /// and each handler sets the following step.
        /// </summary>
        private enum Status
        {
            ChooseOrder = 0,
            Sampling = 1,
            Calculation = 2,
            Confirm = 3
        }

        private CbScaleCommunication.Scale pScale;
        /// <summary>
        /// Whether the scale's weight was locked when Init ran, so that both closing paths can lock
        /// it again.
        /// </summary>
        private bool pWasBlocked;
        private int pCellsNum;
        /// <summary>
        /// Visit order for BYSIDE, filled by Init: 0 for the dead load, then odd cells ascending,
        /// then even cells descending. For 6 cells this is 0,1,3,5,6,4,2 and for 5 cells
        /// 0,1,3,5,4,2. It always holds pCellsNum + 1 entries, matching the iterator's range.
        /// </summary>
        private List<int> pSideSequence = new List<int>();
        /// <summary>
        /// Position in the visit order, starting at 0 (dead load); it reaches pCellsNum + 1 once
        /// the last cell has been recorded.
        /// </summary>
        private int pSequenceIterator;

        private readonly int pWaitInterval = 300; //ms waiting interval between samples
        private CellSequenceType pSeqType = CellSequenceType.BYID;
        private Status pStatus = Status.ChooseOrder;
        private Thread pThread; //thread that refresh gui items
        /// <summary>
        /// Set on the UI thread to end the polling loop in updateSampling.
        /// </summary>
        private bool pThreadStop;
        /// <summary>
        /// Last sampling status read by StatusSampling; the polling thread's UI callback checks it
        /// so it does not overwrite the items during a measurement.
        /// </summary>
        private SamplingStatusDCStruct pCurrentSamplingStatus;
        private object pSyncObject = new object();

        public FormEccentricLoad()
        {
            InitializeComponent();
        }

        internal SamplingStatusDCStruct CurrentSamplingStatus
        {
            get { return pCurrentSamplingStatus; }
            set { pCurrentSamplingStatus = value; }
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            uiLabelEccentricLoadForm.Text += scale.InstanceName.ToString();
            pWasBlocked = pScale.IsWeightLocked;
            if (pWasBlocked)
            {
                pScale.WeightUnLock();
            }

            pCellsNum = pScale.PARAM_NCELLE_INT;
            // Cells past the scale's count are marked X and disabled; with 16 cells the loop does
            // nothing.
            for (int i = pCellsNum + 1; i <= 16; i++)
            {
                ((AdvUILabel)uiGridPanelCells.ElementByName("uiLabelCell" + i)).Text = "X";
                uiGridPanelCells.ElementByName("uiLabelCell" + i).Enabled = false;
            }
            // Highest even cell number: for 5 cells lastIndex is 4, so the descending pass adds 4
            // and then 2.
            int lastIndex = (pCellsNum % 2 == 0) ? pCellsNum : pCellsNum - 1;
            pSideSequence.Add(0);
            for (int i = 1; i <= pCellsNum; i += 2)
                pSideSequence.Add(i);
            for (int i = lastIndex; i > 0; i -= 2)
                pSideSequence.Add(i);

            // Hides coefficient rows N+1 through 16, where N is the cell count.
            for (int i = pCellsNum; i < 16; i++)
            {
                ((EccentricLoadItem)pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))).Visible = false;
            }

            // Polling starts only after the cell count is known, because updateSampling loops over
            // pCellsNum.
            pThread = new Thread(updateSampling);
            pThread.Name = "UpdateSamplingThread";
            pThread.Priority = ThreadPriority.AboveNormal;
            pThread.Start();
        }

        /// <summary>
        /// Final step: writes the computed parameters to the cells and reports success or failure.
        /// The finally block stops the poller, restores the lock and closes the form, including
        /// after an exception.
        /// </summary>
        private void StatusConfirm()
        {
            try
            {
                if (pScale.StoreCellParameters())
                {
                    Messagebox.OkMessage.ShowDialog(Resource.Resource.msg_ok_StoreToCell);
                }
                else
                {
                    Messagebox.OkMessage.ShowDialog(Resource.Resource.msg_err_StoreToCell);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
            finally
            {
                pThreadStop = true;
                // Waits at most one second, so the form closes even if the thread has not
                // finished.
                pThread.Join(1000);
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                Close();
            }
        }

        /// <summary>
        /// On failure the status stays Calculation, so the next press retries
        /// FinishCellsCalibration.
        /// </summary>
        private void StatusCalculation()
        {
            if (!pScale.FinishCellsCalibration())
            {
                uiLabelMsg.Text = Resource.Resource.msg_ErrorCoeffConfirm;
                return;
            }
            else
                uiLabelMsg.Text = Resource.Resource.msg_CoeffConfirm;
            SamplingStatusDCStruct status = pScale.GetSamplingStatusDC;
            // Each returned value has its first character dropped before it is shown as that
            // cell's coefficient.
            for (int i = 0; i < pCellsNum; i++)
            {
                ((pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))) as EccentricLoadItem).SetText(status.Value[i].Substring(1));
            }

            pStatus = Status.Confirm;
            uiButtonCalibrate.Text = Resource.Resource.ButtonNameConfirm;
        }

        /// <summary>
        /// Takes one sample on the UI thread. It marks the current target orange (a cell label, or
        /// the dead-load label for ID 0), starts sampling, then polls every pWaitInterval while the
        /// scale reports MEASURING and shows the live values. Update forces a repaint because the
        /// loop holds the UI thread.
        /// </summary>
        private void StatusSampling()
        {
            try
            {
                if (GetCurrentID() > 0)
                    (uiGridPanelCells.ElementByName("uiLabelCell" + GetCurrentID()) as AdvUILabel).BackColor = Color.Orange;
                else
                    uiLabelDL.BackColor = Color.Orange;
                Update();
                pScale.StartCellSampling();
                CurrentSamplingStatus = pScale.GetSamplingStatusDC;
                for (int i = 0; i < pCellsNum; i++)
                {
                    ((pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))) as EccentricLoadItem).UpdateCurrentContribution(CurrentSamplingStatus.Value[i], Color.LightGray);
                }
                Thread.Sleep(pWaitInterval);
                // Read again after the first wait: the scale may still have shown the previous pass's state.
                CurrentSamplingStatus = pScale.GetSamplingStatusDC;
                while (CurrentSamplingStatus.Status == SamplingStatus.MEASURING)
                {
                    for (int i = 0; i < pCellsNum; i++)
                    {
                        ((pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))) as EccentricLoadItem).UpdateCurrentContribution(CurrentSamplingStatus.Value[i], Color.LightGray);
                    }
                    Update();
                    Thread.Sleep(pWaitInterval);
                    CurrentSamplingStatus = pScale.GetSamplingStatusDC;
                }

                // Only OK advances. ERROR, any other status, or a rejected record in setNewSample
                // is logged and handled like Cancel, which resets sampling and closes the form.
                switch (CurrentSamplingStatus.Status)
                {
                    case SamplingStatus.OK:
                        {
                            setNewSample();
                            // After the last cell the iterator is pCellsNum + 1, so the next press
                            // computes the coefficients.
                            if (pSequenceIterator > pCellsNum)
                            {
                                pStatus = Status.Calculation;
                                uiLabelMsg.Text = Resource.Resource.MesCalculateCoeff;
                                uiButtonCalibrate.Text = Resource.Resource.ButtonNameCalculateCoeff;
                            }
                            break;
                        }
                    case SamplingStatus.ERROR:
                        throw new Exception(Resource.Resource.err_SamplingProc);
                    default:
                        throw new Exception(Resource.Resource.err_UnknownSamplingProc);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
                uiButtonCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Asks for the visit order; an index other than 0 or 1 leaves pSeqType unchanged (BYID by
        /// default). It then resets sampling and highlights the dead-load label yellow before the
        /// first sample.
        /// </summary>
        private void ChooseOrder()
        {
            string[] actions = { Resource.Resource.msg_orderById, Resource.Resource.msg_orderBySide };
            switch (Messagebox.MessageBoxEx.ShowList(Resource.Resource.msg_chooseCalibrationOrder, null, actions))
            {
                case 0:
                    pSeqType = CellSequenceType.BYID;
                    break;
                case 1:
                    pSeqType = CellSequenceType.BYSIDE;
                    break;
            }

            pScale.ResetSampling();
            uiLabelDL.BackColor = Color.Yellow;
            uiLabelMsg.Text = Resource.Resource.msg_DeadLoad;
            pStatus = Status.Sampling;
        }

        private void clearCells()
        {
            uiLabelDL.BackColor = Color.WhiteSmoke;

            uiLabelCell1.BackColor = Color.WhiteSmoke;
            uiLabelCell2.BackColor = Color.WhiteSmoke;
            uiLabelCell3.BackColor = Color.WhiteSmoke;
            uiLabelCell4.BackColor = Color.WhiteSmoke;
            uiLabelCell5.BackColor = Color.WhiteSmoke;
            uiLabelCell6.BackColor = Color.WhiteSmoke;
            uiLabelCell7.BackColor = Color.WhiteSmoke;
            uiLabelCell8.BackColor = Color.WhiteSmoke;
            uiLabelCell9.BackColor = Color.WhiteSmoke;
            uiLabelCell10.BackColor = Color.WhiteSmoke;
            uiLabelCell11.BackColor = Color.WhiteSmoke;
            uiLabelCell12.BackColor = Color.WhiteSmoke;
            uiLabelCell13.BackColor = Color.WhiteSmoke;
            uiLabelCell14.BackColor = Color.WhiteSmoke;
            uiLabelCell15.BackColor = Color.WhiteSmoke;
            uiLabelCell16.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Records the sample for the current ID (0 is the dead load, 1..16 a cell) and throws
        /// through validateRecordCell if the scale rejects it. It then advances and highlights the
        /// next target yellow while one remains.
        /// </summary>
        private void setNewSample()
        {
            clearCells();
            switch (GetCurrentID())
            {
                case 0:
                    uiLabelDL.BackColor = Color.WhiteSmoke;
                    validateRecordCell(pScale.RecordDeadLoad());
                    uiLabelMsg.Text = Resource.Resource.MesLoadTheWeight;
                    break;
                case 1:
                    validateRecordCell(pScale.RecordCell1Load());
                    break;
                case 2:
                    validateRecordCell(pScale.RecordCell2Load());
                    break;
                case 3:
                    validateRecordCell(pScale.RecordCell3Load());
                    break;
                case 4:
                    validateRecordCell(pScale.RecordCell4Load());
                    break;
                case 5:
                    validateRecordCell(pScale.RecordCell5Load());
                    break;
                case 6:
                    validateRecordCell(pScale.RecordCell6Load());
                    break;
                case 7:
                    validateRecordCell(pScale.RecordCell7Load());
                    break;
                case 8:
                    validateRecordCell(pScale.RecordCell8Load());
                    break;
                case 9:
                    validateRecordCell(pScale.RecordCell9Load());
                    break;
                case 10:
                    validateRecordCell(pScale.RecordCell10Load());
                    break;
                case 11:
                    validateRecordCell(pScale.RecordCell11Load());
                    break;
                case 12:
                    validateRecordCell(pScale.RecordCell12Load());
                    break;
                case 13:
                    validateRecordCell(pScale.RecordCell13Load());
                    break;
                case 14:
                    validateRecordCell(pScale.RecordCell14Load());
                    break;
                case 15:
                    validateRecordCell(pScale.RecordCell15Load());
                    break;
                case 16:
                    validateRecordCell(pScale.RecordCell16Load());
                    break;
            }

            // Example with BYSIDE and 3 cells (sequence 0,1,3,2): the records go dead load, 1, 3,
            // 2; after the fourth, the iterator is 4 and no label is highlighted.
            pSequenceIterator++;
            if (pSequenceIterator <= pCellsNum)
                (uiGridPanelCells.ElementByName("uiLabelCell" + GetCurrentID()) as AdvUILabel).BackColor = Color.Yellow;
        }

        /// <summary>
        /// Maps the iterator to a cell ID: unchanged for BYID, looked up in pSideSequence for
        /// BYSIDE. Both give 0, the dead load, at the start.
        /// </summary>
        private int GetCurrentID()
        {
            return pSeqType == CellSequenceType.BYID ?
                pSequenceIterator :
                pSideSequence[pSequenceIterator];
        }

        private void uiButtonCalibrate_Click(object sender, UIMouseEventArgs e)
        {
            switch (pStatus)
            {
                case Status.ChooseOrder:
                    ChooseOrder();
                    break;
                case Status.Sampling:
                    StatusSampling();
                    break;
                case Status.Calculation:
                    StatusCalculation();
                    break;
                case Status.Confirm:
                    StatusConfirm();
                    break;
                default:
                    break;
            }
        }

        private void validateRecordCell(bool p)
        {
            if (!p)
                throw new Exception(Resource.Resource.msg_RecordCellError);
        }

        /// <summary>
        /// Also serves as the failure path of StatusSampling, which calls it with null arguments.
        /// </summary>
        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            pScale.ResetSampling();
            pThreadStop = true;
            pThread.Join(1000);
            if (pWasBlocked)
            {
                pScale.WeightLock();
            }
            Close();
        }

        /// <summary>
        /// Thread - refresh current weight and cell packets
        /// </summary>
        private void updateSampling()
        {
            while (pThreadStop == false)
            {
                try
                {
                    // Scale reads run on this worker thread; only the control updates go through
                    // Invoke.
                    var cellStatuses = pScale.CellStatus;
                    var cellValues = pScale.CellsInternalCount;

                    Invoke(new Action(() =>
                    {
                        uiLabelCurrentWeight.Text = pScale.Weight.TrimStart(' ');
                        // During a measurement the contribution items are left to StatusSampling,
                        // and only the weight is refreshed.
                        if (CurrentSamplingStatus.Status == SamplingStatus.MEASURING)
                            return;
                        for (int i = 0; i < pCellsNum; i++)
                        {
                            // When bit 0 of the parsed status word is set, the cell's value is
                            // blanked in grey; otherwise its internal count is shown in the theme
                            // colour.
                            if ((int.Parse(cellStatuses[i].StatusWord) & 1) == 1)
                            {
                                ((pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))) as EccentricLoadItem).UpdateCurrentContribution(string.Empty, Color.LightGray);
                            }
                            else
                            {
                                ((pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1))) as EccentricLoadItem).UpdateCurrentContribution(cellValues[i], DefaultColorSet.ThemePrimaryColor);
                            }
                        }
                    }));
                }
                catch (Exception exc)
                {
                    // Errors are logged without a dialog, and the loop keeps polling.
                    Log.LogFile.StoreError(exc);
                }
                Thread.Sleep(500);
            }
        }
    }
}
