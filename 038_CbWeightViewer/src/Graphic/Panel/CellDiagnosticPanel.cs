/*
 * Shows live diagnostics for up to 16 load cells of one scale. Init stores the scale, reshapes the
 * readings grid to the scale's cell count, disables the buttons and hides the labels of cells that
 * don't exist, and selects cell 1. Each cell button points the data panel's bindings at that
 * cell's diagnostics object and highlights itself. Setting PointsRefreshEnabled to true starts a
 * one-second thread-pool timer whose tick reads status words and internal counts from the scale,
 * then writes them into the per-cell labels on the UI thread through Invoke. Until Init has set
 * the scale, each tick returns at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Renvaren.UIElements;
using Renvaren.OutlookControls;
using Renvaren.Forms;

using ScaleDefinition;
using CbScaleCommunication;
using Log;
using DorteTor.AdvUIControls;

namespace CbWeightViewer.Graphic.Panel
{
    internal partial class CellDiagnosticPanel : Renvaren.UIElements.UIUserPanel
    {
        #region Fields
        /// <summary>
        /// Read through CurrentScale under pSyncObject because the timer tick reads it from a
        /// thread-pool thread while Init assigns it on the UI side.
        /// </summary>
        private CbScaleCommunication.Scale pCurrentScale;
        private readonly object pSyncObject = new object();

        /// <summary>
        /// Null while refresh is off; created or replaced by PointsRefreshEnabled and released by
        /// Dispose.
        /// </summary>
        private System.Threading.Timer pTimerPoints; 
        /// <summary>
        /// Copied from the scale in Init and kept between 0 and whatever CellsNo reports; it bounds
        /// the tick's update loop, so before Init the tick updates no label.
        /// </summary>
        private int pCellsNum = 0;

        /// <summary>
        /// Set for the length of one tick, so a slow read or UI update makes later ticks return
        /// early instead of piling up at the 1000 ms period.
        /// </summary>
        private bool isRequesting = false;
        #endregion

        #region Ctor

        public CellDiagnosticPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        private CbScaleCommunication.Scale CurrentScale
        {
            get
            {
                lock (pSyncObject)
                {
                    return pCurrentScale;
                }
            }
        }
        
        #endregion

        #region Public

        /// <summary>
        /// Must be called before the panel shows useful data: it fixes pCellsNum, and the loops
        /// below act on the cells numbered from pCellsNum + 1 up to 16. For example, with 4 cells,
        /// buttons 5 to 16 show "X" and are disabled, and labels 5 to 16 are hidden. When CellsNo
        /// is 16 or more, neither loop runs.
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
        {
            pCurrentScale = scale;

            pCellsNum = CurrentScale.CellsNo;

            // allineo il numero di celle con la griglia
            if (pCellsNum <= 8)
            {
                // Replaces the designer's 16×1 layout: 8 rows in one column fit up to 8 cells, and
                // adding a second column gives 16 slots.
                pGridPoints.Rows = 8;
            }
            else
            {
                pGridPoints.Rows = 8;
                pGridPoints.Columns = 2;
            }

            // disabilito celle inesistenti
            for (int i = (pCellsNum + 1); i <= 16; ++i)
            {
                (this.uiGridPanelCells.ElementByName("uiLabelCell" + i) as AdvUIButton).Text = "X";
                (this.uiGridPanelCells.ElementByName("uiLabelCell" + i) as AdvUIButton).Enabled = false;
            }

            // rimuovo label lettura celle non esistenti
            for (int i = (pCellsNum + 1); i <= 16; ++i)
            {
                (pGridPoints.ElementByName("pLblCell" + i) as CellPointsItem).Visible = false;
            }
                

            // refresh UI
            this.Update();
            // The handler ignores both arguments, so passing nulls just binds cell 1 and
            // highlights its button as the default selection.
            uiLabelCell1_Click(null, null);
        }

        #endregion

        #region Events

        #region Event cell buttons

        private void uiLabelCell1_Click(object sender, UIMouseEventArgs e)
        {
            // Every value label in pPnlCellData binds Text to a named property (Serial,
            // Temperature, Firmware and so on), so swapping this one DataContext refreshes all
            // nine rows together.
            this.pPnlCellData.DataContext = CurrentScale.Cell1Diagnostics;
            setSelectedCell(1);
        }

        private void uiLabelCell2_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell2Diagnostics;
            setSelectedCell(2);
        }

        private void uiLabelCell3_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell3Diagnostics;
            setSelectedCell(3);
        }

        private void uiLabelCell4_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell4Diagnostics;
            setSelectedCell(4);
        }

        private void uiLabelCell5_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell5Diagnostics;
            setSelectedCell(5);
        }

        private void uiLabelCell6_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell6Diagnostics;
            setSelectedCell(6);
        }

        private void uiLabelCell7_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell7Diagnostics;
            setSelectedCell(7);
        }

        private void uiLabelCell8_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell8Diagnostics;
            setSelectedCell(8);
        }

        private void uiLabelCell9_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell9Diagnostics;
            setSelectedCell(9);
        }

        private void uiLabelCell10_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell10Diagnostics;
            setSelectedCell(10);
        }

        private void uiLabelCell11_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell11Diagnostics;
            setSelectedCell(11);
        }

        private void uiLabelCell12_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell12Diagnostics;
            setSelectedCell(12);
        }

        private void uiLabelCell13_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell13Diagnostics;
            setSelectedCell(13);
        }

        private void uiLabelCell14_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell14Diagnostics;
            setSelectedCell(14);
        }

        private void uiLabelCell15_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell15Diagnostics;
            setSelectedCell(15);
        }

        private void uiLabelCell16_Click(object sender, UIMouseEventArgs e)
        {
            this.pPnlCellData.DataContext = CurrentScale.Cell16Diagnostics;
            setSelectedCell(16);
        }


        /// <summary>
        /// First resets all 16 buttons to WhiteSmoke, then colours only the chosen one Turquoise,
        /// so exactly one button looks selected. This relies on the buttons being named
        /// uiLabelCell1 to uiLabelCell16.
        /// </summary>
        private void setSelectedCell(int index)
        {
            
            for (int i = 1; i <= 16; ++i)
            {
                (this.uiGridPanelCells.ElementByName("uiLabelCell" + i) as AdvUIButton).BackgroundGradient.StartColor = System.Drawing.Color.WhiteSmoke;
            }
            (this.uiGridPanelCells.ElementByName("uiLabelCell" + index) as AdvUIButton).BackgroundGradient.StartColor = System.Drawing.Color.Turquoise;
        }

        #endregion

        /// <summary>
        /// Runs on a thread-pool thread. Control access is moved to the UI thread with Invoke,
        /// which blocks until the update finishes, so isRequesting covers the whole update.
        /// </summary>
        private void pCellPointTimer_Tick(object state)
        {
            try
            {
                if (CurrentScale == null)
                    return;

                if (isRequesting)
                    return;

                isRequesting = true;

                // Both lists are read by position: entry i belongs to the label named pLblCell(i +
                // 1).
                List<CellStatusWord8> tmpStatus = CurrentScale.CellStatus;
                List<string> tmpCells = CurrentScale.CellsInternalCount;
                

                // cross thread .Net Compact Fw 3.5
                Invoke(new Action(() =>
                {                    
                    #region Aggiornamento UI

                    // StatusWord is parsed as a decimal integer, and bit 0 marks a fault. For "5",
                    // 5 & 1 = 1, so the label shows "---". For "4", 4 & 1 = 0, so it shows
                    // tmpCells[i]. A parse failure, or a list shorter than pCellsNum, falls into
                    // the catch and also shows "---".
                    for (int i = 0; i < pCellsNum; ++i)
                    {
                        try
                        { 
                            // verifico malfunzionamento
                            int errCi = Int32.Parse(tmpStatus[i].StatusWord);
                            if (((errCi) & 0x0001) == 0x0001)
                            {
                                (this.pGridPoints.ElementByName("pLblCell" + (i + 1)) as CellPointsItem).SetText("---");
                            }
                            else
                            {
                                (this.pGridPoints.ElementByName("pLblCell" + (i + 1)) as CellPointsItem).SetText(tmpCells[i]);
                            }
                        }
                        catch
                        {
                            (this.pGridPoints.ElementByName("pLblCell" + (i + 1)) as CellPointsItem).SetText("---");
                        }
                    }
                    #endregion


                    this.Update();
                }));

                // Cleared again in the catch, so one failed tick (for example, an exception from
                // Invoke or from reading the scale) doesn't leave the flag set and silence every
                // later tick.
                isRequesting = false;
            }
            catch(Exception ex)
            {
                LogFile.StoreError(ex);
                isRequesting = false;
            }
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Also releases the refresh timer, so its callback isn't left running against a disposed
        /// panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (pTimerPoints != null))
            {
                pTimerPoints.Dispose();
                pTimerPoints = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Write-only. Passing true disposes any running timer and starts a new one that fires at
        /// once and then every 1000 ms, so setting true twice restarts the timer rather than adding
        /// a second one. Passing false disposes the timer and sets it to null.
        /// </summary>
        public bool PointsRefreshEnabled
        {
            set
            {
                if (value == true)
                {
                    // Start timer
                    if (pTimerPoints != null)
                    {
                        this.pTimerPoints.Dispose();
                        this.pTimerPoints = null;
                    }
                    this.pTimerPoints = new System.Threading.Timer(new System.Threading.TimerCallback(pCellPointTimer_Tick), null, 0, 1000);
                }
                else
                {
                    // disabilito timer
                    if (pTimerPoints != null)
                    {
                        pTimerPoints.Dispose();
                    }
                    pTimerPoints = null;
                }
            }
        }

        #endregion
    }
}
