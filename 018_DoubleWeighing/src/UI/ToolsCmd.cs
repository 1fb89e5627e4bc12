/*
 * Shows a horizontal bar of six buttons, keeps one of them highlighted and reports clicks as
 * Buttons values through the Clicked event. Init creates a ButtonListColor for each button and
 * highlights the starting one. It has to run before any click, since every click handler calls
 * Reset on one of those objects. On a click, the handler passes the previously highlighted button
 * to that Reset, highlights the clicked button with set, which records it as current, and then
 * raises Clicked. Labels come from the localization resources, except on the CSV button, which
 * keeps its designer text.
 */
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AccessLvl;
using AdvUIControls;

namespace DoubleWeighing.UI
{
    internal class ToolsCmd : UIUserPanel
    {
        #region Enum
        /// <summary>
        /// The order of these values does not match the on-screen order, which is Data, Totals,
        /// CSV, Tools, Info, Back.
        /// </summary>
        public enum Buttons
        {
            TOOLS,
            DATA,
            TOTALS,
            CSV,
            INFO,
            BACK
        }
        #endregion

        #region Properties
        /// <summary>
        /// The button highlighted last; the next click handler hands it to Reset.
        /// </summary>
        private AdvUIControls.AdvUIButton pCurrentButton = null;

        private ButtonListColor pToolsColor = null;
        private ButtonListColor pDataColor = null;
        private ButtonListColor pTotalsColor = null;
        private ButtonListColor pCSVColor = null;
        private ButtonListColor pInfoColor = null;
        private ButtonListColor pBackColor = null;
        #endregion

        #region Delegate and events
        public delegate void ClickDelegate(Buttons buttonClick);
        private ClickDelegate l;
        public event ClickDelegate Clicked
        {

            // Synchronized locks on the instance, so concurrent add and remove calls on the same
            // panel do not interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                l += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                l -= value;
            }
        }
        #endregion

        #region Event method handlers
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void OnClick(Buttons button)
        {
            if (l != null)
            {
                l(button);
            }
        }

        #endregion

        /// <summary>
        /// Standard construtor 
        /// </summary>
        public ToolsCmd()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the buttons must exist before their text is
            // replaced.
            initResource();
        }

        /// <summary>
        /// Est the resouce string from the language form
        /// </summary>
        private void initResource()
        {
            this.uiButtonBack.Text = Localization.Resource.uiButtonBack;
            this.uiButtonData.Text = Localization.Resource.txt_Archives;
            this.uiButtonInfo.Text = Localization.Resource.txt_Info;
            this.uiButtonTools.Text = Localization.Resource.txt_Tools;
            this.uiButtonTotals.Text = Localization.Resource.txt_Totals;
        }

        /// <summary>
        /// Init form
        /// </summary>
        public void Init(Buttons btn)
        {
            pToolsColor = new ButtonListColor(uiButtonTools);
            pDataColor = new ButtonListColor(uiButtonData);
            pTotalsColor = new ButtonListColor(uiButtonTotals);
            pCSVColor = new ButtonListColor(uiButtonCSV);
            pInfoColor = new ButtonListColor(uiButtonInfo);
            pBackColor = new ButtonListColor(uiButtonBack);

            // A value outside the enum reaches the default case, which leaves every button
            // unhighlighted and pCurrentButton null.
            switch (btn)
            {
                case Buttons.TOOLS:
                    set(uiButtonTools);
                    break;
                case Buttons.DATA:
                    set(uiButtonData);
                    break;
                case Buttons.TOTALS:
                    set(uiButtonTotals);
                    break;
                case Buttons.CSV:
                    set(uiButtonCSV);
                    break;
                case Buttons.INFO:
                    set(uiButtonInfo);
                    break;
                case Buttons.BACK:
                    set(uiButtonBack);
                    break;
                default:
                    break;
            }
        }

        private void set(AdvUIControls.AdvUIButton item)
        {
            pCurrentButton = item;
            // Brightens the button's current back color by 0.05, so the result depends on the
            // color it has at that moment; the text takes the pressed-state fore color.
            item.BackColor = AdvUIControls.Utility.ChangeColorBrightness(item.BackColor, (float)0.05);
            item.ForeColor = item.PressedText.ForeColor;
        }

        #region Event handlers
        private void uiButtonTools_Click(object sender, UIMouseEventArgs e)
        {
            // The previously highlighted button is passed before set moves the highlight;
            // reversing the order would hand over the clicked button instead.
            pToolsColor.Reset(pCurrentButton);

            set(uiButtonTools);

            OnClick(Buttons.TOOLS);
        }

        private void uiButtonData_Click(object sender, UIMouseEventArgs e)
        {
            pDataColor.Reset(pCurrentButton);

            set(uiButtonData);

            OnClick(Buttons.DATA);
        }

        private void uiButtonTotals_Click(object sender, UIMouseEventArgs e)
        {
            pTotalsColor.Reset(pCurrentButton);

            set(uiButtonTotals);

            OnClick(Buttons.TOTALS);
        }

        private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
        {
            pBackColor.Reset(pCurrentButton);

            set(uiButtonBack);

            OnClick(Buttons.BACK);
        }

        private void uiButtonCSV_Click(object sender, UIMouseEventArgs e)
        {
            pCSVColor.Reset(pCurrentButton);

            set(uiButtonCSV);

            OnClick(Buttons.CSV);
        }

        private void uiButtonInfo_Click(object sender, UIMouseEventArgs e)
        {
            pInfoColor.Reset(pCurrentButton);

            set(uiButtonInfo);

            OnClick(Buttons.INFO);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been assigned; the
            // base class then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays the six buttons in one row of six equal columns of 100 each, every button with the
        /// same font, size and image-above-text style, inside a 640 by 80 panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolsCmd));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonData = new AccessLvl.AdvUIButton();
            this.uiButtonTotals = new AccessLvl.AdvUIButton();
            this.uiButtonCSV = new AccessLvl.AdvUIButton();
            this.uiButtonTools = new AccessLvl.AdvUIButton();
            this.uiButtonInfo = new AccessLvl.AdvUIButton();
            this.uiButtonBack = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel1.Children.Add(this.uiButtonData, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonTotals, 1, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonCSV, 2, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonTools, 3, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonInfo, 4, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonBack, 5, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 4, 0, 4, 0, 632, 80);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, default(Renvaren.UIElements.GridLineValueType), true));
            // 
            // uiButtonData
            // 
            this.uiButtonData.ClickAction = null;
            this.uiButtonData.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonData.Name = "uiButtonData";
            this.uiButtonData.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonData.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonData.SmartImage")));
            this.uiButtonData.TabIndex = 1;
            this.uiButtonData.Text = "Data";
            this.uiButtonData.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonData.TextImageSpacing = 2;
            this.uiButtonData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonData_Click);
            // 
            // uiButtonTotals
            // 
            this.uiButtonTotals.ClickAction = null;
            this.uiButtonTotals.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonTotals.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonTotals.Name = "uiButtonTotals";
            this.uiButtonTotals.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonTotals.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTotals.SmartImage")));
            this.uiButtonTotals.TabIndex = 1;
            this.uiButtonTotals.Text = "Totals";
            this.uiButtonTotals.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonTotals.TextImageSpacing = 2;
            this.uiButtonTotals.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTotals_Click);
            // 
            // uiButtonCSV
            // 
            this.uiButtonCSV.ClickAction = null;
            this.uiButtonCSV.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonCSV.Name = "uiButtonCSV";
            this.uiButtonCSV.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonCSV.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCSV.SmartImage")));
            this.uiButtonCSV.TabIndex = 1;
            this.uiButtonCSV.Text = "CSV";
            this.uiButtonCSV.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonCSV.TextImageSpacing = 2;
            this.uiButtonCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCSV_Click);
            // 
            // uiButtonTools
            // 
            this.uiButtonTools.ClickAction = null;
            this.uiButtonTools.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonTools.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonTools.Name = "uiButtonTools";
            this.uiButtonTools.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonTools.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTools.SmartImage")));
            this.uiButtonTools.TabIndex = 1;
            this.uiButtonTools.Text = "Tools";
            this.uiButtonTools.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonTools.TextImageSpacing = 2;
            this.uiButtonTools.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTools_Click);
            // 
            // uiButtonInfo
            // 
            this.uiButtonInfo.ClickAction = null;
            this.uiButtonInfo.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonInfo.Name = "uiButtonInfo";
            this.uiButtonInfo.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonInfo.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonInfo.SmartImage")));
            this.uiButtonInfo.TabIndex = 1;
            this.uiButtonInfo.Text = "Info";
            this.uiButtonInfo.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonInfo.TextImageSpacing = 2;
            this.uiButtonInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonInfo_Click);
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.ClickAction = null;
            this.uiButtonBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 99, 74);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonBack.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonBack.SmartImage")));
            this.uiButtonBack.TabIndex = 1;
            this.uiButtonBack.Text = "Back";
            this.uiButtonBack.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonBack.TextImageSpacing = 2;
            this.uiButtonBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // ToolsCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 80);
            this.ResumeLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AccessLvl.AdvUIButton uiButtonData;
        private AccessLvl.AdvUIButton uiButtonTotals;
        private AccessLvl.AdvUIButton uiButtonCSV;
        private AccessLvl.AdvUIButton uiButtonTools;
        private AccessLvl.AdvUIButton uiButtonInfo;
        private AccessLvl.AdvUIButton uiButtonBack;
    }
}
