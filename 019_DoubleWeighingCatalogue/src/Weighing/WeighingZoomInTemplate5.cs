using AdvUIControls;
using DoubleWeighingCatalogue.Localization;
using Renvaren.UIElements;
using System;

namespace DoubleWeighingCatalogue.Weighing
{
    public partial class WeighingZoomInTemplate5 : UIUserPanel
    {
        #region Constructor

        public WeighingZoomInTemplate5()
        {
            InitializeComponent();
            this.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            // Runs after InitializeComponent so the localized captions replace the designer's
            // fixed English texts.
            initResource();
        }

        void initResource()
        {
            uiLabelFirstScaleText.Text = Resource.txt_FirstScale;
            uiLabelSecondScaleText.Text = Resource.txt_SecondScale;
            uiLabelFirstWeightText.Text = Resource.txt_FirstWeight;
            uiLabelFirstWeightAText.Text = Resource.txt_FirstWeightA;
            uiLabelFirstWeightBText.Text = Resource.txt_FirstWeightB;
            uiLabelFirstWeightCText.Text = Resource.txt_FirstWeightC;
            uiLabelFirstWeightDText.Text = Resource.txt_FirstWeightD;
            uiLabelSecondWeightText.Text = Resource.txt_SecondWeight;
            uiLabelSecondWeightAText.Text = Resource.txt_SecondWeightA;
            uiLabelSecondWeightBText.Text = Resource.txt_SecondWeightB;
            uiLabelSecondWeightCText.Text = Resource.txt_SecondWeightC;
        }

        #endregion

        #region DataContext

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The cast throws InvalidCastException for any other type, and null passes the
                // cast but fails on the first field read in setData.
                setData(this, (Weighing)value);
            }
        }

        #region Set Data

        /// <summary>
        /// Matches setData's signature so Invoke can call setData again on the UI thread.
        /// </summary>
        private delegate void setDataDelegate(object sender, Weighing item);
        private void setData(object sender, Weighing item)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so a worker thread that sets DataContext waits until the
                // labels are written on the UI thread.
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
            }
            else
            {
                // A null or empty field clears its label, so no value from an earlier
                // DataContext stays visible.
                if (!string.IsNullOrEmpty(item.FirstScale))
                {
                    // TrimStart strips every leading '0': "00120" shows as "120", "0.5" as ".5",
                    // and "000" becomes an empty label.
                    uiLabelFirstScaleValue.Text = item.FirstScale.TrimStart('0');
                }
                else uiLabelFirstScaleValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondScale))
                {
                    uiLabelSecondScaleValue.Text = item.SecondScale.TrimStart('0');
                }
                else uiLabelSecondScaleValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeight))
                {
                    uiLabelFirstWeightValue.Text = item.FirstWeight.TrimStart('0');
                }
                else uiLabelFirstWeightValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightA))
                {
                    uiLabelFirstWeightAValue.Text = item.FirstWeightA.TrimStart('0');
                }
                else uiLabelFirstWeightAValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightB))
                {
                    uiLabelFirstWeightBValue.Text = item.FirstWeightB.TrimStart('0');
                }
                else uiLabelFirstWeightBValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightC))
                {
                    uiLabelFirstWeightCValue.Text = item.FirstWeightC.TrimStart('0');
                }
                else uiLabelFirstWeightCValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightD))
                {
                    uiLabelFirstWeightDValue.Text = item.FirstWeightD.TrimStart('0');
                }
                else uiLabelFirstWeightDValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeight))
                {
                    uiLabelSecondWeightValue.Text = item.SecondWeight.TrimStart('0');
                }
                else uiLabelSecondWeightValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightA))
                {
                    uiLabelSecondWeightAValue.Text = item.SecondWeightA.TrimStart('0');
                }
                else uiLabelSecondWeightAValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightB))
                {
                    uiLabelSecondWeightBValue.Text = item.SecondWeightB.TrimStart('0');
                }
                else uiLabelSecondWeightBValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightC))
                {
                    uiLabelSecondWeightCValue.Text = item.SecondWeightC.TrimStart('0');
                }
                else uiLabelSecondWeightCValue.Text = string.Empty;
            }
        }

        #endregion

        #endregion
    }
}
