/*
 * A card-style panel that shows the second weight, net weight and status of one weighing record.
 * Assigning DataContext stores the record and then fills the value labels, switching to the UI
 * thread first when called from another thread. Caption labels get localized text once, at
 * construction, after the designer layout has been built.
 */
using System;
using System.Drawing;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;
using DBLib;
using Shortcuts;
using AdvUIControls.Drawing;
using ColorSet = AdvUIControls.Drawing.ColorSet;

namespace DoubleWeighingCatalogue.Weighing
{
    public class WeighingZoomInTemplate6 : UIUserPanel
    {
        public WeighingZoomInTemplate6()
        {
            InitializeComponent();
            this.BackColor = ColorSet.ThemeCardColor;
            // Runs after InitializeComponent because the caption labels it writes are only created
            // there; the localized text replaces the designer's English defaults.
            this.initResource();
        }

        private void initResource()
        {
            this.uiLabelSecondWeightDText.Text = Localization.Resource.txt_SecondWeightD;
            this.uiLabelNetWeightText.Text = Localization.Resource.txt_NetWeight;
            this.uiLabelStatusText.Text = Localization.Resource.txt_Status;
        }


        /// <summary>
        /// The assigned value must be a Weighing, since the setter casts it before filling the
        /// labels.
        /// </summary>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                // Stored first, so DataContext already returns the new record while the labels are
                // being updated.
                base.DataContext = value;
                setData(this, (Weighing)value);
            }
        }

        /// <summary>
        /// Matches setData's signature so Invoke can call it back on the UI thread.
        /// </summary>
        delegate void setDataDelegate(object sender, Weighing item);
        private void setData(object sender, Weighing item)
        {
            // Invoke re-runs this method synchronously on the UI thread with the same arguments;
            // the return keeps the calling thread from touching the controls itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            // Empty values clear the label, so a recycled tile never keeps another record's weight.
            if (!string.IsNullOrEmpty(item.SecondWeightD))
                this.uiLabelSecondWeightDValue.Text = item.SecondWeightD.TrimStart(null);
            else
                this.uiLabelSecondWeightDValue.Text = string.Empty;
            // TrimStart(null) drops leading white space, so a padded value such as "  1250" is
            // shown as "1250".
            if (!string.IsNullOrEmpty(item.NetWeight))
                this.uiLabelNetWeightValue.Text = item.NetWeight.TrimStart(null);
            else
                this.uiLabelNetWeightValue.Text = string.Empty;
            // Maps the raw status string to localized text; matching is exact and case-sensitive.
            switch (item.Status)
            {
                case "Delete":
                    this.uiLabelStatus.Text = Localization.Resource.txt_WeighingDeleted;
                    break;
                case "FirstWeighing":
                    this.uiLabelStatus.Text = Localization.Resource.txt_WeighingOperationIn;
                    break;
                case "SecondWeighing":
                    this.uiLabelStatus.Text = Localization.Resource.txt_WeighingOperationOut;
                    break;
                // Any other status, null included, leaves uiLabelStatus with whatever text it
                // already had.
                default:
                    break;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelSecondWeightDText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightDValue = new AdvUIControls.AdvUILabel();
            this.uiLabelNetWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelNetWeightValue = new AdvUIControls.AdvUILabel();
            this.uiLabelStatusText = new AdvUIControls.AdvUILabel();
            this.uiLabelStatus = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightDText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightDValue, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelNetWeightText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelNetWeightValue, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelStatusText, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelStatus, 1, 2);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 530, 340);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelSecondWeightDText
            // 
            this.uiLabelSecondWeightDText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondWeightDText.Name = "uiLabelSecondWeightDText";
            this.uiLabelSecondWeightDText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightDText.TabIndex = 22;
            this.uiLabelSecondWeightDText.Text = "Second weight D";
            // 
            // uiLabelSecondWeightDValue
            // 
            this.uiLabelSecondWeightDValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondWeightDValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondWeightDValue.Name = "uiLabelSecondWeightDValue";
            this.uiLabelSecondWeightDValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightDValue.TabIndex = 23;
            // 
            // uiLabelNetWeightText
            // 
            this.uiLabelNetWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 30);
            this.uiLabelNetWeightText.Name = "uiLabelNetWeightText";
            this.uiLabelNetWeightText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelNetWeightText.TabIndex = 22;
            this.uiLabelNetWeightText.Text = "Net weight";
            // 
            // uiLabelNetWeightValue
            // 
            this.uiLabelNetWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelNetWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 235, 30);
            this.uiLabelNetWeightValue.Name = "uiLabelNetWeightValue";
            this.uiLabelNetWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelNetWeightValue.TabIndex = 23;
            // 
            // uiLabelStatusText
            // 
            this.uiLabelStatusText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 274, 30);
            this.uiLabelStatusText.Name = "uiLabelStatusText";
            this.uiLabelStatusText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelStatusText.TabIndex = 22;
            this.uiLabelStatusText.Text = "Status";
            // 
            // uiLabelStatus
            // 
            this.uiLabelStatus.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelStatus.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 235, 30);
            this.uiLabelStatus.Name = "uiLabelStatus";
            this.uiLabelStatus.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelStatus.TabIndex = 23;
            // 
            // WeighingZoomInTemplate6
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// Assigned in InitializeComponent; the grid puts the three caption labels in column 0 and
        /// their values in column 1, rows 0 to 2.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelSecondWeightDText;
        private AdvUILabel uiLabelSecondWeightDValue;
        private AdvUILabel uiLabelNetWeightText;
        private AdvUILabel uiLabelNetWeightValue;
        private AdvUILabel uiLabelStatusText;
        private AdvUILabel uiLabelStatus;

    }


}
