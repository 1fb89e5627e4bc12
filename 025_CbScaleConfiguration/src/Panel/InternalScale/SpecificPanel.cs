/*
 * Shows three numeric scale parameters as label and text-box pairs, each box bound to a named
 * property of the scale. Init must be called with the scale, which becomes the data context. Init
 * also decides whether the cell-count row appears, sets its limits, and enables or disables boxes
 * using the metrology flags. InitKeyboard gives one on-screen keyboard to all three boxes.
 */
#region

using System;
using System.Windows.Forms;
using CbScaleCommunication;
using Renvaren.UIElements;

#endregion

namespace CbScaleConfiguration.Panel.InternalScale
{
    #region

    using System.ComponentModel;
    using System.Drawing;

    using DorteTor.AdvUIControls;

    using CbWeightViewer;

    #endregion

    /// <summary>
    ///     Pannel dedicated to specific params
    /// </summary>
    internal class SpecificPanel : UIUserPanel
    {
        #region attribut

        /// <summary>
        /// Labels sit in column 0 and text boxes in column 1, with one parameter per row.
        /// </summary>
        private UIGridPanel pGridSpecific;

        //Label TLet
        private AdvUILabel pLblTLet;

        //Label Cells Number
        private AdvUILabel pLblCellsNr;

        //Label Speed Conv
        private AdvUILabel pLblSpeed;

        //Text Box Cells Number
        private AdvUITextBox pTxtCellsNr;

        //Text Box TLet
        private AdvUITextBox pTxtTLet;

        //Text Box Speed Conv
        private AdvUITextBox pTxtSpeed;

        /// <summary>
        /// Increase button attached to the cell-count box.
        /// </summary>
        private UITextBoxButton uiTextBoxButton1;

        //Button increase TLet
        private UITextBoxButton uiTextBoxButton12;

        //Button increase Speed conv
        private UITextBoxButton uiTextBoxButton13;

        public AdvUICaption pLblTitle;

        /// <summary>
        /// The components.
        /// </summary>
        private IContainer components;

        #endregion

        #region method
        /// <summary>
        /// The init keyboard.
        /// </summary>
        /// <param name="pKey">
        /// The p key.
        /// </param>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            pTxtCellsNr.SetVirtualKeyboard(pKey);
            pTxtSpeed.SetVirtualKeyboard(pKey);
            pTxtTLet.SetVirtualKeyboard(pKey);
        }

        public SpecificPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     The init.
        /// </summary>
        /// <param name="scale">
        /// The scale.
        /// </param>
        public void Init(CbScaleCommunication.Scale scale)
        {
            // The scale becomes the source that the PARAM_ bindings on the text boxes read and
            // update.
            this.DataContext = scale;

            // Affiche le nombre de cellules seulement s'il y en a
            this.pLblCellsNr.Visible = scale.HasCells;
            this.pTxtCellsNr.Visible = scale.HasCells;
            // Without cells, the row stays hidden and its box gets no binding or default, keeping
            // the designer range of 1 to 16.
            if (scale.HasCells)
            {
                this.pTxtCellsNr.DefaultText = "1";
                // Only this repeater model lowers the upper limit from 16 to 8.
                if (scale.CmaRepeaterModel == "DILINK-A")
                {
                    this.pTxtCellsNr.MaxValue = 8;
                }

                this.pTxtCellsNr.DataBindings.Add(new ElementBinding("Text", "PARAM_NCELLE", DataSourceUpdateMode.OnPropertyChanged, false));
            }
            
            // On a legal instrument the cell count is locked, and speed stays editable only when
            // the NTEP flag is off. For example, a legal instrument with NTEP disables both boxes,
            // while a legal instrument without NTEP leaves speed enabled.
            bool isLegalHomolog = MetroVersionManager.IsLegalInstrument;
            this.pTxtCellsNr.Enabled = !isLegalHomolog;
            this.pTxtSpeed.Enabled = !isLegalHomolog || !MetroVersionManager.IsLawNTEP;
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpecificPanel));
            this.pGridSpecific = new UIGridPanel();
            this.pLblTLet = new AdvUILabel();
            this.pTxtTLet = new AdvUITextBox();
            this.uiTextBoxButton12 = new UITextBoxButton();
            this.pLblSpeed = new AdvUILabel();
            this.pTxtSpeed = new AdvUITextBox();
            this.uiTextBoxButton13 = new UITextBoxButton();
            this.pLblCellsNr = new AdvUILabel();
            this.pTxtCellsNr = new AdvUITextBox();
            this.uiTextBoxButton1 = new UITextBoxButton();
            this.pLblTitle = new AdvUICaption();
            this.SuspendLayout();
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Thickness(5F);
            this.pGridSpecific.Children.Add(this.pLblTLet, 0, 0);
            this.pGridSpecific.Children.Add(this.pTxtTLet, 1, 0);
            this.pGridSpecific.Children.Add(this.pLblSpeed, 0, 1);
            this.pGridSpecific.Children.Add(this.pTxtSpeed, 1, 1);
            this.pGridSpecific.Children.Add(this.pLblCellsNr, 0, 2);
            this.pGridSpecific.Children.Add(this.pTxtCellsNr, 1, 2);
            this.pGridSpecific.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 5F, 45F, 5F, 5F, 630F, 430F);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            // 
            // pLblTLet
            // 
            this.pLblTLet.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pLblTLet.Name = "pLblTLet";
            this.pLblTLet.TabIndex = 4;
            resources.ApplyResources(this.pLblTLet, "pLblTLet");
            this.pLblTLet.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtTLet
            // 
            this.pTxtTLet.Buttons.Add(this.uiTextBoxButton12);
            this.pTxtTLet.DataBindings.Add(new ElementBinding("Text", "PARAM_TEMPOLET", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTLet.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtTLet.DefaultText = "50";
            this.pTxtTLet.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pTxtTLet.MaxLength = 3;
            this.pTxtTLet.MaxValue = 255;
            this.pTxtTLet.MinValue = 0;
            this.pTxtTLet.Name = "pTxtTLet";
            this.pTxtTLet.TabIndex = 5;
            // 
            // uiTextBoxButton12
            // 
            this.uiTextBoxButton12.Action = TextBoxAction.CharIcrease;
            this.uiTextBoxButton12.BackColor = Color.Transparent;
            this.uiTextBoxButton12.BorderThickness = 0;
            this.uiTextBoxButton12.HorizontalAlignment = HAlignment.Right;
            this.uiTextBoxButton12.Name = "uiTextBoxButton12";
            this.uiTextBoxButton12.PressedBackground.BackColor = Color.Transparent;
            this.uiTextBoxButton12.Size = new Size(18, 18);
            this.uiTextBoxButton12.StateIcon = StateIcon.AutoScroll;
            this.uiTextBoxButton12.VisibleMode = UITextBoxButtonVisibleMode.Normal;
            // 
            // pLblSpeed
            // 
            this.pLblSpeed.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pLblSpeed.Name = "pLblSpeed";
            this.pLblSpeed.TabIndex = 8;
            resources.ApplyResources(this.pLblSpeed, "pLblSpeed");
            this.pLblSpeed.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtSpeed
            // 
            this.pTxtSpeed.Buttons.Add(this.uiTextBoxButton13);
            this.pTxtSpeed.DataBindings.Add(new ElementBinding("Text", "PARAM_VCONV", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSpeed.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtSpeed.DefaultText = "25";
            this.pTxtSpeed.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pTxtSpeed.MaxLength = 5;
            this.pTxtSpeed.MaxValue = 1000;
            this.pTxtSpeed.MinValue = 0;
            this.pTxtSpeed.Name = "pTxtSpeed";
            this.pTxtSpeed.TabIndex = 9;
            // 
            // uiTextBoxButton13
            // 
            this.uiTextBoxButton13.Action = TextBoxAction.CharIcrease;
            this.uiTextBoxButton13.BackColor = Color.Transparent;
            this.uiTextBoxButton13.BorderThickness = 0;
            this.uiTextBoxButton13.HorizontalAlignment = HAlignment.Right;
            this.uiTextBoxButton13.Name = "uiTextBoxButton13";
            this.uiTextBoxButton13.PressedBackground.BackColor = Color.Transparent;
            this.uiTextBoxButton13.Size = new Size(18, 18);
            this.uiTextBoxButton13.StateIcon = StateIcon.AutoScroll;
            this.uiTextBoxButton13.VisibleMode = UITextBoxButtonVisibleMode.Normal;
            // 
            // pLblCellsNr
            // 
            this.pLblCellsNr.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pLblCellsNr.Name = "pLblCellsNr";
            this.pLblCellsNr.TabIndex = 8;
            resources.ApplyResources(this.pLblCellsNr, "pLblCellsNr");
            this.pLblCellsNr.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtCellsNr
            // 
            this.pTxtCellsNr.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtCellsNr.DataType = AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtCellsNr.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0F, 0F, 0F, 0F, 305F, 61F);
            this.pTxtCellsNr.MaxLength = 2;
            this.pTxtCellsNr.MaxValue = 16;
            this.pTxtCellsNr.MinValue = 1;
            this.pTxtCellsNr.Name = "pTxtCellsNr";
            this.pTxtCellsNr.TabIndex = 9;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = TextBoxAction.CharIcrease;
            this.uiTextBoxButton1.BackColor = Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = Color.Transparent;
            this.uiTextBoxButton1.Size = new Size(18, 18);
            this.uiTextBoxButton1.StateIcon = StateIcon.AutoScroll;
            this.uiTextBoxButton1.VisibleMode = UITextBoxButtonVisibleMode.Normal;
            
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0F, 0F, 0F, 0F, 640F, 40F);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // SpecificPanel
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.pGridSpecific);
            this.Children.Add(this.pLblTitle);
            this.Size = new Size(640, 480);
            this.ResumeLayout();
        }

        #endregion

    }
}
