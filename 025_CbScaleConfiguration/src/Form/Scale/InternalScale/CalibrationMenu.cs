/*
 * Shows a full-screen calibration menu for one scale. Init must run after construction: it stores
 * the scale, hides the cell-related buttons unless the scale has more than one cell, and adds the
 * scale's instance name to the caption. Each calibration button creates a separate form, passes
 * that same stored scale to its Init and opens it with Show, so several of these forms can be open
 * at once, all holding the one scale object. Cell replacement is the exception: it scans each
 * cell's diagnostics for an ID error and opens its form modally only when exactly one cell reports
 * one. Every button handler except close catches its exceptions and reports them through
 * LogFile.ShowError, so a failure leaves the menu open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using Log;
using CbScaleCommunication;
using CbScaleConfiguration.Resource;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    /// <summary>
    /// CalibrationMenu Form
    /// </summary>
    internal class CalibrationMenu : System.Windows.Forms.Form
    {
        #region Constructor
        /// <summary>
        /// CalibrationMenu constructor
        /// </summary>
        public CalibrationMenu()
        {
            // Builds the controls and hooks up every click handler, but pScale stays null until
            // Init runs, so Init has to be called before the menu is shown or any handler uses the
            // scale.
            this.InitializeComponent();
        }
        #endregion

        #region Method

        /// <summary>
        /// Initialize
        /// </summary>
        internal void Init(CbScaleCommunication.Scale scale)
        {
            // Each handler below reads this field at click time, so a later Init call swaps the
            // scale for all future clicks. The caption, however, is added to rather than reset.
            this.pScale = scale;

            // The same cell count later bounds the diagnostics scan in the cell replacement
            // handler.
            int nCell = this.pScale.PARAM_NCELLE_INT;
            // True only when the scale reports cells and there are at least two of them; for
            // example, HasCells with 1 cell gives false and HasCells with 4 cells gives true. The
            // ternary is equivalent to plain nCell > 1.
            bool bDispCell = this.pScale.HasCells && ((nCell > 1) ? true : false);
            // The coefficient data and eccentric load buttons share exactly the multi-cell rule.
            this.uiButtonCellCoefficientData.Visible = bDispCell;
            this.uiButtonEccentricLoad.Visible = bDispCell;
            // Replacement also requires a digital scale; for example, a 4-cell scale that is not
            // digital shows the coefficient and eccentric load buttons but hides this one.
            this.uiButtonCellReplacement.Visible = this.pScale.IsDigital && bDispCell;

            //Scale name
            this.uiLabelCalibration.Text = this.uiLabelCalibration.Text + this.pScale.InstanceName;
        }

        /// <summary>
        /// Perform the Only zero button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonOnlyZero_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Creation, Init and Show all sit inside the try, so a failure at any step is logged
            // and displayed instead of escaping the click event.
            try
            {
                FormOnlyZero win = new FormOnlyZero();
                // Init comes before Show so that the child form already holds the scale when it
                // first appears.
                win.Init(this.pScale);
                // Show is non-modal, so this handler returns at once and the user can open further
                // forms from the menu while this one is open.
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Zero FullScale button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonZeroFullScale_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Follows the same create, Init, Show sequence, here for the zero and full-scale form.
            try
            {
                FormZeroFullScale win = new FormZeroFullScale();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Linearized 1PT button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonLinearized1PT_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern, opening the one-point linearization form with the stored
            // scale.
            try
            {
                FormLinearized1PT win = new FormLinearized1PT();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Linearized 2PT button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonLinearized2PT_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the two-point linearization form.
            try
            {
                FormLinearized2PT win = new FormLinearized2PT();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Linearized hysteresis 1PT button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonLinHysteresis1PT_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the one-point hysteresis form.
            try
            {
                FormHysteresis1PT win = new FormHysteresis1PT();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Linearized hysteresis 2PT button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonLinHysteresis2PT_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the two-point hysteresis form.
            try
            {
                FormHysteresis2PT win = new FormHysteresis2PT();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        /// <summary>
        /// Perform the reverse execution button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonReverseExecution_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the reverse execution form.
            try
            {
                FormReverseExecution win = new FormReverseExecution();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


        /// <summary>
        /// Perform the Correction button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonCorrection_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the correction form.
            try
            {
                FormCorrection win = new FormCorrection();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Estimated calibration button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonEstimatedCalibration_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Same non-modal pattern for the estimated calibration form.
            try
            {
                FormEstimatedCalibration win = new FormEstimatedCalibration();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the cell coefficient data button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonCellCoefficientData_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Opens the coefficient data form. Init only makes this button visible on scales that
            // have more than one cell.
            try
            {
                FormCellCoefficientData win = new FormCellCoefficientData();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the eccentric load button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonEccentricLoad_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Opens the eccentric load form, which is reachable under the same multi-cell
            // visibility rule as coefficient data.
            try
            {
                FormEccentricLoad win = new FormEccentricLoad();
                win.Init(this.pScale);
                win.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Perform the Cell replacement button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void uiButtonCellReplacement_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The scan, the message and the form opening are all inside the try, so an exception
            // while reading diagnostics is logged rather than propagated.
            try
            {
                // -1 means no cell with an ID error was seen. Any other value is a 1-based cell
                // number, and nIdCelError counts how many cells reported the error.
                int nCell = -1;
                int nIdCelError = 0;

                // The using block disposes the loading object as soon as the scan ends, including
                // when a diagnostics read throws, and before the message box or the replacement
                // form appears.
                using (LoadingObject wait = new LoadingObject())
                {
                    // The bound is the scale's cell count. A count of 0 or less skips the loop and
                    // leaves nCell at -1, and indices of 16 or more match no case, so at most 16
                    // cells are checked.
                    for (int nIndex = 0; nIndex < this.pScale.PARAM_NCELLE_INT; nIndex++)
                    {
                        // Each index selects the matching CellNDiagnostics property. Because later
                        // matches overwrite nCell, it ends up holding the highest-numbered cell
                        // with an error.
                        switch (nIndex)
                        {
                            case 0:
                                if (this.pScale.Cell1Diagnostics.IsIdError)
                                {
                                    // Cell numbers are 1-based: index 0 reports cell 1, and each
                                    // later case adds one the same way.
                                    nCell = 1;
                                    nIdCelError++;
                                }
                                break;
                            case 1:
                                if (this.pScale.Cell2Diagnostics.IsIdError)
                                {
                                    nCell = 2;
                                    nIdCelError++;
                                }
                              break;
                            case 2:
                                if (this.pScale.Cell3Diagnostics.IsIdError)
                                {
                                    nCell = 3;
                                    nIdCelError++;
                                }
                              break;
                            case 3:
                                if (this.pScale.Cell4Diagnostics.IsIdError)
                                {
                                    nCell = 4;
                                    nIdCelError++;
                                }
                              break;
                            case 4:
                                if (this.pScale.Cell5Diagnostics.IsIdError)
                                {
                                    nCell = 5;
                                    nIdCelError++;
                                }
                              break;
                            case 5:
                                if (this.pScale.Cell6Diagnostics.IsIdError)
                                {
                                    nCell = 6;
                                    nIdCelError++;
                                }
                              break;
                            // Example: with 8 cells and ID errors at indices 2 and 6, the loop
                            // finishes with nCell = 7 and nIdCelError = 2.
                            case 6:
                                if (this.pScale.Cell7Diagnostics.IsIdError)
                                {
                                    nCell = 7;
                                    nIdCelError++;
                                }
                              break;
                            case 7:
                                if (this.pScale.Cell8Diagnostics.IsIdError)
                                {
                                    nCell = 8;
                                    nIdCelError++;
                                }
                              break;
                            case 8:
                                if (this.pScale.Cell9Diagnostics.IsIdError)
                                {
                                    nCell = 9;
                                    nIdCelError++;
                                }
                              break;
                            case 9:
                                if (this.pScale.Cell10Diagnostics.IsIdError)
                                {
                                    nCell = 10;
                                    nIdCelError++;
                                }
                              break;
                            case 10:
                                if (this.pScale.Cell11Diagnostics.IsIdError)
                                {
                                    nCell = 11;
                                    nIdCelError++;
                                }
                              break;
                            case 11:
                                if (this.pScale.Cell12Diagnostics.IsIdError)
                                {
                                    nCell = 12;
                                    nIdCelError++;
                                }
                              break;
                            case 12:
                                if (this.pScale.Cell13Diagnostics.IsIdError)
                                {
                                    nCell = 13;
                                    nIdCelError++;
                                }
                              break;
                            case 13:
                                if (this.pScale.Cell14Diagnostics.IsIdError)
                                {
                                    nCell = 14;
                                    nIdCelError++;
                                }
                              break;
                            case 14:
                                if (this.pScale.Cell15Diagnostics.IsIdError)
                                {
                                    nCell = 15;
                                    nIdCelError++;
                                }
                              break;
                            case 15:
                                if (this.pScale.Cell16Diagnostics.IsIdError)
                                {
                                    nCell = 16;
                                    nIdCelError++;
                                }
                              break;
                        }
                    }
                }
                //no cell with an error ID & more than one bad cell
                if (nCell == -1 || nIdCelError != 1)
                {
                    //The cell to be replaced can not be selected.
                    Messagebox.OkMessage.ShowDialog(Resource.Resource.msg_NoReplaceCell);

                    // Reached when no cell or more than one cell has an ID error. The
                    // errors-at-2-and-6 example gives a count of 2, so the message shows and no
                    // form opens; only a count of exactly 1 continues.
                    return;
                }

                //display cell replacement
                FormCellReplacement win = new FormCellReplacement();
                // Passes the 1-based number of the single faulty cell together with the scale.
                win.Init(this.pScale, nCell);
                // Unlike every other handler, this form is modal, so the menu is blocked until the
                // replacement form closes.
                win.ShowDialog();

            }
            catch (Exception ex)
            {
                // Covers failures from the diagnostics reads, the message box and the replacement
                // form alike.
                LogFile.ShowError(ex);
            }
        }
        
        /// <summary>
        /// Perform the close button "Click" processing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Closes only this menu. Forms opened with Show are not given this form as their owner
            // anywhere in this class.
            this.Close();
        }
        
        /// <summary>
        /// Release unused resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here, and the null
            // check keeps Dispose from throwing.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base call disposes the form's controls, including the element panel and the
            // buttons it holds.
            base.Dispose(disposing);
        }

        #region renvaren
        /// <summary>
        /// Lays out a maximized, borderless form. An outer grid holds a caption in a 40-unit row
        /// above a button grid with four columns and three rows; in each Children.Add call the
        /// first index ranges over the columns and the second over the rows. The twelve buttons are
        /// 147 by 113 with 5-unit cell padding, and the close button sits in the near, far corner.
        /// Layout is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationMenu));

            this.uiElementPanelControlCalibration     = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1                         = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCalibration                   = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanelCalibration               = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonOnlyZero                     = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonZeroFullScale                = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonLinearized1PT                = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonLinearized2PT                = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonLinHysteresis1PT             = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonLinHysteresis2PT             = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonReverseExecution             = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonCorrection                   = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonEstimatedCalibration         = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonCellCoefficientData          = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonEccentricLoad                = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonCellReplacement              = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnClose                            = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControlCalibration.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlCalibration
            // 
            this.uiElementPanelControlCalibration.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControlCalibration.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControlCalibration, "uiElementPanelControlCalibration");
            this.uiElementPanelControlCalibration.Name = "uiElementPanelControlCalibration";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCalibration,      0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanelCalibration,  0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiLabelCalibration
            // 
            this.uiLabelCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.uiLabelCalibration.Name = "uiLabelCalibration";
            this.uiLabelCalibration.TabIndex = 2;
            resources.ApplyResources(this.uiLabelCalibration, "uiLabelCalibration");
            // 
            // uiGridPanelCalibration
            // 
            this.uiGridPanelCalibration.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonOnlyZero,              0, 0);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonZeroFullScale,         0, 1);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonLinearized1PT,         1, 0);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonLinearized2PT,         1, 1);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonLinHysteresis1PT,      2, 0);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonLinHysteresis2PT,      2, 1);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonReverseExecution,      3, 1);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonCorrection,            3, 0);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonEstimatedCalibration,  0, 2);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonCellCoefficientData,   3, 2);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonEccentricLoad,         1, 2);
            this.uiGridPanelCalibration.Children.Add(this.uiButtonCellReplacement,       2, 2);
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 5, 5, 5, 630, 370);
            this.uiGridPanelCalibration.Name = "uiGridPanelCalibration";
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMinMax, true));
            this.uiGridPanelCalibration.TabIndex = 1;
            // 
            // uiButtonOnlyZero
            // 
            this.uiButtonOnlyZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonOnlyZero.Name = "uiButtonOnlyZero";
            resources.ApplyResources(this.uiButtonOnlyZero, "uiButtonOnlyZero");
            this.uiButtonOnlyZero.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonOnlyZero_Click);
            // 
            // uiButtonZeroFullScale
            // 
            this.uiButtonZeroFullScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonZeroFullScale.Name = "uiButtonZeroFullScale";
            this.uiButtonZeroFullScale.TabIndex = 1;
            resources.ApplyResources(this.uiButtonZeroFullScale, "uiButtonZeroFullScale");
            this.uiButtonZeroFullScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonZeroFullScale_Click);
            // 
            // uiButtonLinearized1PT
            // 
            this.uiButtonLinearized1PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonLinearized1PT.Name = "uiButtonLinearized1PT";
            this.uiButtonLinearized1PT.TabIndex = 2;
            resources.ApplyResources(this.uiButtonLinearized1PT, "uiButtonLinearized1PT");
            this.uiButtonLinearized1PT.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLinearized1PT_Click);
            // 
            // uiButtonLinearized2PT
            // 
            this.uiButtonLinearized2PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonLinearized2PT.Name = "uiButtonLinearized2PT";
            this.uiButtonLinearized2PT.TabIndex = 3;
            resources.ApplyResources(this.uiButtonLinearized2PT, "uiButtonLinearized2PT");
            this.uiButtonLinearized2PT.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLinearized2PT_Click);
            // 
            // uiButtonLinHysteresis1PT
            // 
            this.uiButtonLinHysteresis1PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonLinHysteresis1PT.Name = "uiButtonLinHysteresis1PT";
            this.uiButtonLinHysteresis1PT.TabIndex = 4;
            resources.ApplyResources(this.uiButtonLinHysteresis1PT, "uiButtonLinHysteresis1PT");
            this.uiButtonLinHysteresis1PT.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLinHysteresis1PT_Click);
            // 
            // uiButtonLinHysteresis2PT
            // 
            this.uiButtonLinHysteresis2PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonLinHysteresis2PT.Name = "uiButtonLinHysteresis2PT";
            this.uiButtonLinHysteresis2PT.TabIndex = 5;
            resources.ApplyResources(this.uiButtonLinHysteresis2PT, "uiButtonLinHysteresis2PT");
            this.uiButtonLinHysteresis2PT.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLinHysteresis2PT_Click);
            // 
            // uiButtonReverseExecution
            // 
            this.uiButtonReverseExecution.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonReverseExecution.Name = "uiButtonReverseExecution";
            this.uiButtonReverseExecution.TabIndex = 6;
            resources.ApplyResources(this.uiButtonReverseExecution, "uiButtonReverseExecution");
            this.uiButtonReverseExecution.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonReverseExecution_Click);
            // 
            // uiButtonCorrection
            // 
            this.uiButtonCorrection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonCorrection.Name = "uiButtonCorrection";
            this.uiButtonCorrection.TabIndex = 7;
            resources.ApplyResources(this.uiButtonCorrection, "uiButtonCorrection");
            this.uiButtonCorrection.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCorrection_Click);
            // 
            // uiButtonEstimatedCalibration
            // 
            this.uiButtonEstimatedCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonEstimatedCalibration.Name = "uiButtonEstimatedCalibration";
            this.uiButtonEstimatedCalibration.TabIndex = 8;
            resources.ApplyResources(this.uiButtonEstimatedCalibration, "uiButtonEstimatedCalibration");
            this.uiButtonEstimatedCalibration.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEstimatedCalibration_Click);
            // 
            // uiButtonCellCoefficientData
            // 
            this.uiButtonCellCoefficientData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonCellCoefficientData.Name = "uiButtonCellCoefficientData";
            this.uiButtonCellCoefficientData.TabIndex = 10;
            resources.ApplyResources(this.uiButtonCellCoefficientData, "uiButtonCellCoefficientData");
            this.uiButtonCellCoefficientData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCellCoefficientData_Click);
            // 
            // uiButtonEccentricLoad
            // 
            this.uiButtonEccentricLoad.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonEccentricLoad.Name = "uiButtonEccentricLoad";
            this.uiButtonEccentricLoad.TabIndex = 11;
            resources.ApplyResources(this.uiButtonEccentricLoad, "uiButtonEccentricLoad");
            this.uiButtonEccentricLoad.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEccentricLoad_Click);
            // 
            // uiButtonCellReplacement
            // 
            this.uiButtonCellReplacement.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 147, 113);
            this.uiButtonCellReplacement.Name = "uiButtonCellReplacement";
            this.uiButtonCellReplacement.TabIndex = 12;
            resources.ApplyResources(this.uiButtonCellReplacement, "uiButtonCellReplacement");
            this.uiButtonCellReplacement.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCellReplacement_Click);
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(113)))));
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Near, Renvaren.UIElements.VAlignment.Far, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.TabIndex = 3;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // CalibrationMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CalibrationMenu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlCalibration.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Field

        /// <summary>
        /// The container of the component to be used
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// scale object
        /// </summary>
        private CbScaleCommunication.Scale pScale;

        /// <summary>
        /// Main element panel
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlCalibration;

        /// <summary>
        /// Outer grid panel
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;

        /// <summary>
        /// Calibration caption
        /// </summary>
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCalibration;

        /// <summary>
        /// Calibration button grid panel
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanelCalibration;

        /// <summary>
        /// Only zero button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonOnlyZero;

        /// <summary>
        /// Zero FullScale button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonZeroFullScale;

        /// <summary>
        /// Linearized 1PT button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonLinearized1PT;

        /// <summary>
        /// Linearized 2PT button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonLinearized2PT;

        /// <summary>
        /// Linearized hysteresis 1PT button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonLinHysteresis1PT;

        /// <summary>
        /// Linearized hysteresis 2PT button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonLinHysteresis2PT;

        /// <summary>
        /// Reverse execution button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonReverseExecution;

        /// <summary>
        /// Correction button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCorrection;

        /// <summary>
        /// Estimated calibration button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonEstimatedCalibration;

        /// <summary>
        /// Cell coefficient data button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCellCoefficientData;

        /// <summary>
        /// Eccentric load button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonEccentricLoad;

        /// <summary>
        /// Cell replacement button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCellReplacement;

        /// <summary>
        /// Close button
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        #endregion
    }
}
