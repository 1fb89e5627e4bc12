/*
 * Shows one Weighing record as a grid of caption and value label pairs: two scales, first weight
 * with parts A to D, and second weight with parts A to C. The constructor builds the designer
 * layout, applies the theme card color, then swaps the designer's English captions for localized
 * resource strings. Values reach the value labels when DataContext is assigned: the setter stores
 * the object, casts it to Weighing and copies each string field to its label, switching to the UI
 * thread when needed.
 */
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
            // Must run first, since initResource and setData use the labels it creates.
            InitializeComponent();
            this.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            // Runs after InitializeComponent so the resource text replaces design-time captions
            // such as "First scale".
            initResource();
        }

        /// <summary>
        /// Sets only the caption labels; the value labels stay empty until a DataContext is
        /// assigned.
        /// </summary>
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
                // The value must be a Weighing, or the cast throws; base is set first so the
                // getter already returns the new object while the labels update.
                setData(this, (Weighing)value);
            }
        }

        #region Set Data

        /// <summary>
        /// Matches setData's signature so it can pass itself to Control.Invoke.
        /// </summary>
        private delegate void setDataDelegate(object sender, Weighing item);
        private void setData(object sender, Weighing item)
        {
            // InvokeRequired is true on a thread other than the one that owns the panel; Invoke
            // blocks that caller, runs setData again on the UI thread, where this check is false,
            // and then returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
            }
            else
            {
                // A null or empty field clears its label, so no value from an earlier
                // DataContext stays visible.
                if (!string.IsNullOrEmpty(item.FirstScale))
                {
                    // TrimStart(null) strips only leading white space, so "   0.5" shows as "0.5".
                    uiLabelFirstScaleValue.Text = item.FirstScale.TrimStart(null);
                }
                else uiLabelFirstScaleValue.Text = string.Empty;

                // Each field is handled on its own, so an empty SecondScale blanks only its label
                // and leaves the others as set.
                if (!string.IsNullOrEmpty(item.SecondScale))
                {
                    uiLabelSecondScaleValue.Text = item.SecondScale.TrimStart(null);
                }
                else uiLabelSecondScaleValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeight))
                {
                    uiLabelFirstWeightValue.Text = item.FirstWeight.TrimStart(null);
                }
                else uiLabelFirstWeightValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightA))
                {
                    uiLabelFirstWeightAValue.Text = item.FirstWeightA.TrimStart(null);
                }
                else uiLabelFirstWeightAValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightB))
                {
                    uiLabelFirstWeightBValue.Text = item.FirstWeightB.TrimStart(null);
                }
                else uiLabelFirstWeightBValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightC))
                {
                    uiLabelFirstWeightCValue.Text = item.FirstWeightC.TrimStart(null);
                }
                else uiLabelFirstWeightCValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.FirstWeightD))
                {
                    uiLabelFirstWeightDValue.Text = item.FirstWeightD.TrimStart(null);
                }
                else uiLabelFirstWeightDValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeight))
                {
                    uiLabelSecondWeightValue.Text = item.SecondWeight.TrimStart(null);
                }
                else uiLabelSecondWeightValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightA))
                {
                    uiLabelSecondWeightAValue.Text = item.SecondWeightA.TrimStart(null);
                }
                else uiLabelSecondWeightAValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightB))
                {
                    uiLabelSecondWeightBValue.Text = item.SecondWeightB.TrimStart(null);
                }
                else uiLabelSecondWeightBValue.Text = string.Empty;

                if (!string.IsNullOrEmpty(item.SecondWeightC))
                {
                    // Last pair, in grid row 10.
                    uiLabelSecondWeightCValue.Text = item.SecondWeightC.TrimStart(null);
                }
                else uiLabelSecondWeightCValue.Text = string.Empty;
            }
        }

        #endregion

        #endregion
    }
}
