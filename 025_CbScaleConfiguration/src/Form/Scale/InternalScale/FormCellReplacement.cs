/*
 * Runs a load-cell replacement procedure on a Scale as a series of steps, each started by pressing
 * the same button: dead load, then the replaced cell, then the opposite cell, then confirm and
 * store. Init must be called first. It saves the scale, its weight lock state and its cell count,
 * and picks the opposite cell. Each sampling press calls CellsSamplingStatus. That method starts
 * sampling, polls the scale on the calling thread and redraws the per-cell contributions. It then
 * calls setNewSample, which records the result for the current pStatus and highlights the next
 * cell to load. pStatus carries the step between presses. Confirm and Cancel both restore the
 * weight lock and close the form.
 */
namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using CbScaleCommunication;
    using Resource = CbScaleConfiguration.Resource;
    using DorteTor.AdvUIControls;
    using DorteTor.AdvUIControls.Messagebox;
    using Log;
    using Renvaren.UIElements;

    using CbScaleConfiguration.Form;
    using CbScaleConfiguration.Form.Scale.InternalScale;

    internal partial class FormCellReplacement : System.Windows.Forms.Form
    {
        // Variabili condivise fra il metodo principale ed StartCellSampling
        private Scale pScale;
        /// <summary>
        /// Active cell count, read in Init from PARAM_NCELLE_INT. It bounds every loop over the
        /// cell labels and eccentric load rows, of which the designer provides 16 each.
        /// </summary>
        private int pCellsNum;
        private int pIDReplaceCell;
        /// <summary>
        /// Cell sampled in the third step, computed by getIDOppositeCell from pIDReplaceCell and
        /// pCellsNum.
        /// </summary>
        private int pIDOppositeCell;
        /// <summary>
        /// Lock state found in Init. Cancel and StatusConfirm call WeightLock only when it was
        /// true, so an unlocked scale stays unlocked.
        /// </summary>
        private bool pWasBlocked;
        /// <summary>
        /// Never assigned before the first press, so it starts at DEAD_LOAD, the enum's default
        /// value.
        /// </summary>
        private ReplaceStatus pStatus;  
        /// <summary>
        /// Milliseconds slept before each sampling status read.
        /// </summary>
        private readonly int pWaitInterval = 300;

        /// <summary>
        /// Steps in the order pBtnCalibration_Click walks them. DEAD_LOAD must stay first, because
        /// pStatus relies on the default value to start there.
        /// </summary>
        internal enum ReplaceStatus
        {
            DEAD_LOAD,
            REPLACE_CELL,
            OPPOSITE_CELL,
            END_PROCESS
        };

        public FormCellReplacement()
        {
            this.InitializeComponent();
        }

        
        /// <summary>
        /// Init della form
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="IDReplaceCell"></param>
        public void Init(Scale scale, int IDReplaceCell)
        {
            pScale = scale;

            // Appends to the caption text rather than replacing it, so each call to Init adds the
            // instance name again.
            this.uiLabelCellReplacementForm.Text += scale.InstanceName.ToString();

            pWasBlocked = pScale.IsWeightLocked;

            // Stop read weight
            if (pWasBlocked)
            {
                pScale.WeightUnLock();
            }

            // Numero di celle
            pCellsNum = pScale.PARAM_NCELLE_INT;
           
            // Cella interessata alla sostituzione
            pIDReplaceCell = IDReplaceCell;
            // Cella opposta
            pIDOppositeCell = getIDOppositeCell();

            // Appends the cell ID to the label's resource text.
            this.uiLabelReplacedCell.Text += IDReplaceCell;

            // Hide unused Cell labels
            for (int i = pCellsNum + 1; i <= 16; i++)
            {
                (uiGridPanelCells.ElementByName("uiLabelCell" + i) as Renvaren.UIElements.UIControl).Text = "X";

                // With pCellsNum 8, labels 9 to 16 are marked "X" and disabled; with 16 cells the
                // loop does not run.
                uiGridPanelCells.ElementByName("uiLabelCell" + i).Enabled = false;
            }

            // Hide unused eccentric load row
            for (int i = pCellsNum; i < 16; i++)
            {
                // Rows are named from 1, so i = 8 hides eccentricLoadItem9. With 8 cells, items 9
                // to 16 are hidden.
                pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1)).Visible = false;
            }
        }

		// opposite cell is the cell with input on periferal block
        private int getIDOppositeCell()
        {
            // Cells in the upper half map to cell 1 or 2, and cells in the lower half map to the
            // last two cells, chosen by parity. Example with 8 cells: 6 gives 1, 5 gives 2, 2
            // gives 7 and 3 gives 8.
            int ID_opposite1or2 = 1;
            int ID_opposite3or4 = 2;

            int ID_opposite9or10 = pCellsNum - 1;
            int ID_opposite11or12 = pCellsNum;

            int halfCell = pCellsNum / 2;

            // An ID outside 1..pCellsNum is returned unchanged, so it becomes its own opposite.
            if ((pIDReplaceCell < 1) || (pIDReplaceCell > pCellsNum))
            {
                return pIDReplaceCell;
            }

            // halfCell uses integer division. With 5 cells it is 2, so cell 3 counts as the upper
            // half and maps to 2.
            if (pIDReplaceCell > halfCell)
            {
                if ((pIDReplaceCell % 2) == 0)
                {
                    return ID_opposite1or2;
                }
                else
                {
                    return ID_opposite3or4;
                }
            }
            else 
            {
                if ((pIDReplaceCell % 2) == 0)
                {
                    return ID_opposite9or10;
                }
                else
                {
                    return ID_opposite11or12;
                }
            }
        }

        private void uiButtonCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Discards any partial sampling before the lock is restored and the form closes.
            pScale.ResetSampling();

            if (pWasBlocked)
            {
                pScale.WeightLock();
            }

            this.Close();
        }

        private void pBtnCalibration_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // pStatus is advanced only after the step's calls return without exception. An
                // exception leaves the same step for the next press.
                switch (pStatus)
                {
                    // The DL label turns yellow while the dead load is sampled. setNewSample then
                    // clears it and highlights the replaced cell.
                    case ReplaceStatus.DEAD_LOAD:
                        this.uiLabelDL.BackColor = Color.Yellow;

                        pScale.ResetSampling();

                        CellsSamplingStatus();

                        // Also reached when sampling ends as STAT_NOT_RUNNING. In that case
                        // nothing was recorded, but the step still advances.
                        pStatus = ReplaceStatus.REPLACE_CELL;

                        break;

                    case ReplaceStatus.REPLACE_CELL:
                        // setNewSample records the replaced cell's load and highlights the
                        // opposite cell.
                        CellsSamplingStatus();

                        pStatus = ReplaceStatus.OPPOSITE_CELL;

                        break;

                    case ReplaceStatus.OPPOSITE_CELL:
                        // Records the opposite cell, then finishes the substitution in the same
                        // press.
                        CellsSamplingStatus();

                        // Moves to END_PROCESS only if FinishCellSubstitution succeeds. Otherwise
                        // pStatus stays OPPOSITE_CELL, and the next press samples the opposite
                        // cell again.
                        StatusOppositeCell();

                        break;

                    case ReplaceStatus.END_PROCESS:
                        // Stores the parameters and closes the form, so no later step exists.
                        this.StatusConfirm();

                        break;

                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                // The step is not advanced: the next press repeats it.
                LogFile.ShowError(exception);
            }
        }

        /// <summary>
        /// The finally block restores the weight lock and closes the form whether the store
        /// succeeds, fails or throws.
        /// </summary>
        private void StatusConfirm()
        {
            try
            {
                // A false return and a thrown exception are reported differently: the first with a
                // message box, the second through the log.
                if (!pScale.StoreCellParameters())
                {
                    OkMessage.ShowDialog(Resource.Resource.msg_err_StoreToCell);
                }
                else
                {
                    OkMessage.ShowDialog(Resource.Resource.msg_ok_StoreToCell);
                }
            }
            catch (Exception exception)
            {
                LogFile.ShowError(exception);
            }
            finally
            {
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }

                this.Close();
            }
        }

        /// <summary>
        /// Blocks the caller until the scale leaves STAT_RUNNING, at pWaitInterval steps. A pass
        /// running 1.2 s is read about four times.
        /// </summary>
        private void CellsSamplingStatus()
        {
            pScale.StartCellSampling();

            // The status is read after this first wait, so the scale has left the previous pass's
            // state. A pass that completes at once may still show STAT_RUNNING for one more cycle.
            Thread.Sleep(pWaitInterval);
            // esco se il processo è concluso
            SamplingStatusDCStruct tmpStatus = pScale.GetSamplingStatusDC;

            // Value holds one entry per cell. Each read during sampling updates the LightGray
            // contributions in the eccentric load rows.
            while (tmpStatus.Status == SamplingStatus.STAT_RUNNING)
            {
                // Redraw graphic
                updateGraphic(tmpStatus);

                // Elaborazione periodica ogni 300 msec
                Thread.Sleep(pWaitInterval);

                // Dopo l'elaborazione richiedo lo stato del processo
                tmpStatus = pScale.GetSamplingStatusDC;
            }
            
            // Il processo di sampling è terminato
            switch (tmpStatus.Status)
            {
                // Campionamento ok
                case SamplingStatus.STAT_DONE:
                    // Preparazione per prossimo step di sampling
                    setNewSample();
                    break;
                    
                // These exceptions reach the button handler, which shows them, and setNewSample is
                // skipped. pStatus is therefore not advanced.
                case SamplingStatus.STAT_ERROR:
                    throw new Exception(Resource.Resource.err_SamplingProc);

                // Returns normally without calling setNewSample, so the caller advances pStatus
                // with no record made.
                case SamplingStatus.STAT_NOT_RUNNING:
                    break;
            
                default:
                    throw new Exception(Resource.Resource.err_UnknownSamplingProc);
            }
        }

        /// <summary>
        /// Resets the DL label and all 16 cell labels to WhiteSmoke, the designer's color, before
        /// the next highlight is set.
        /// </summary>
        private void clearCells()
        {
            this.uiLabelDL.BackColor = Color.WhiteSmoke;

            this.uiLabelCell1.BackColor = Color.WhiteSmoke;
            this.uiLabelCell2.BackColor = Color.WhiteSmoke;
            this.uiLabelCell3.BackColor = Color.WhiteSmoke;
            this.uiLabelCell4.BackColor = Color.WhiteSmoke;
            this.uiLabelCell5.BackColor = Color.WhiteSmoke;
            this.uiLabelCell6.BackColor = Color.WhiteSmoke;
            this.uiLabelCell7.BackColor = Color.WhiteSmoke;
            this.uiLabelCell8.BackColor = Color.WhiteSmoke;
            this.uiLabelCell9.BackColor = Color.WhiteSmoke;
            this.uiLabelCell10.BackColor = Color.WhiteSmoke;
            this.uiLabelCell11.BackColor = Color.WhiteSmoke;
            this.uiLabelCell12.BackColor = Color.WhiteSmoke;
            this.uiLabelCell13.BackColor = Color.WhiteSmoke;
            this.uiLabelCell14.BackColor = Color.WhiteSmoke;
            this.uiLabelCell15.BackColor = Color.WhiteSmoke;
            this.uiLabelCell16.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Runs before the click handler advances pStatus. Each case therefore records the step
        /// just sampled and highlights the cell for the next one.
        /// </summary>
        private void setNewSample()
        {
            this.clearCells();


            switch (pStatus)
            {
                case ReplaceStatus.DEAD_LOAD:
                    // A false return from RecordDeadLoad throws, and no cell is highlighted.
                    validateRecordCell(pScale.RecordDeadLoad());

                    (uiGridPanelCells.ElementByName("uiLabelCell" + pIDReplaceCell) as DorteTor.AdvUIControls.AdvUILabel).BackColor = Color.Yellow;

                    this.uiLabelMsg.Text = Resource.Resource.msg_LoadCell;
                    break;

                case ReplaceStatus.REPLACE_CELL:
                    // The replaced cell's record goes through the numbered Record call that
                    // matches its ID.
                    setSampling(pIDReplaceCell);

                    (uiGridPanelCells.ElementByName("uiLabelCell" + pIDOppositeCell) as DorteTor.AdvUIControls.AdvUILabel).BackColor = Color.Yellow;
                    break;

                case ReplaceStatus.OPPOSITE_CELL:
                    // No highlight is set, because the next action is confirmation, not loading a
                    // cell.
                    setSampling(pIDOppositeCell);
                    break;
            }
        }
 
        // status 2
        void StatusOppositeCell()
        {
			// aggiorna interfaccia grafica...
			this.clearCells();
			// This message is always overwritten below with either the success or the error text.
			this.uiLabelMsg.Text = Resource.Resource.msg_EndReplace;
			// On failure pStatus is not changed and the button keeps its text, so the sampling
			// step stays current.
			if (pScale.FinishCellSubstitution() == false)
			{
				this.uiLabelMsg.Text = Resource.Resource.msg_ErrorCoeffConfirm;
				return;
			}
			else
			{
				this.uiLabelMsg.Text = Resource.Resource.msg_CoeffConfirm;
			}

            // Risultati DC
            SamplingStatusDCStruct tmpStatus = pScale.GetSamplingStatusDC;

            // Fatto i salvataggi richiedo la stampa dei valori DC campionati
            for (int i = 0; i < pCellsNum; i++)
            {
                (pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1)) as EccentricLoadItem).SetText(tmpStatus.Value[i]);
            }

            // Reached only after success. The final DC values are now shown in each active row,
            // and the next press goes to StatusConfirm.
            pStatus = ReplaceStatus.END_PROCESS;
            pBtnCalibration.Text = Resource.Resource.ButtonNameConfirm;

        }

        /// <summary>
        /// Maps a 1-based cell ID to its Record call. IDs outside 1 to 16 match no case and record
        /// nothing.
        /// </summary>
        private void setSampling(int IDCell)
        {
            switch (IDCell)
            {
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
        }

        /// <summary>
        /// Turns a false Record result into an exception carrying the resource message. It reaches
        /// pBtnCalibration_Click, which logs it and keeps the step.
        /// </summary>
        private void validateRecordCell(bool p)
        {
            if (!p)
            {
                throw new Exception(Resource.Resource.msg_RecordCellError);
            }
        }

        /// <summary>
        /// Redraw graphics
        /// </summary>
        /// <param name="tmpStatus"></param>
        private void updateGraphic(SamplingStatusDCStruct tmpStatus)
        {
            // Value[i] belongs to cell i + 1. Only the first pCellsNum rows are updated, matching
            // the rows left visible by Init.
            for (int i = 0; i < pCellsNum; i++)
            {
                (pGridCoeff.ElementByName("eccentricLoadItem" + (i + 1)) as EccentricLoadItem).UpdateCurrentContribution(tmpStatus.Value[i], Color.LightGray);
            }
        }
    }
}
