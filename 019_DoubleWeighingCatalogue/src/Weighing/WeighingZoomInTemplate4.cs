/*
 * Shows one Weighing record as caption and value label pairs inside a designer-built grid. The
 * constructor replaces the designer's fixed captions with localized text. Each time DataContext is
 * set, the value is stored and then pushed field by field into the value labels. The push moves to
 * the UI thread first when needed, and the status string is mapped to a localized message.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;
using System;
using DoubleWeighingCatalogue.Localization;

namespace DoubleWeighingCatalogue.Weighing
{
    /// <summary>
    /// Описание данных на панели.
    /// </summary>
    public partial class WeighingZoomInTemplate4 : UIUserPanel
    {
        /// <summary>
        /// Matches setData's signature so that setData can queue a call to itself on the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void setDataDelegate(object sender, Weighing item);

        public WeighingZoomInTemplate4()
        {
            InitializeComponent();

            BackColor = ColorSet.ThemeCardColor;

            // Must run after InitializeComponent, because the labels it writes to are created
            // there; it overwrites the designer's English captions.
            initResource();
        }

        void initResource()
        {
            uiLabelFirstScaleText.Text = Resource.txt_FirstScale;
            uiLabelSecondScaleText.Text = Resource.txt_SecondScale;
            uiLabelFirstWeightText.Text = Resource.txt_FirstWeight;
            uiLabelFirstWeightAText.Text = Resource.txt_FirstWeightA;
            uiLabelFirstWeightBText.Text = Resource.txt_FirstWeightB;

            uiLabelSecondWeightText.Text = Resource.txt_SecondWeight;
            uiLabelSecondWeightAText.Text = Resource.txt_SecondWeightA;
            uiLabelSecondWeightBText.Text = Resource.txt_SecondWeightB;
            uiLabelNetWeightText.Text = Resource.txt_NetWeight;
            uiLabelStatusText.Text = Resource.txt_Status;
        }

        /// <summary>
        /// Данные.
        /// </summary>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The base value is stored before the labels are filled, so the getter already
                // returns the new record while setData runs. A non-null Weighing is expected: a
                // value of another type fails the cast, and null makes setData fail on its first
                // field read.
                setData(this, (Weighing)value);
            }
        }

        /// <summary>
        /// Заполнить данные на панели.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="weighing"></param>
        private void setData(object sender, Weighing weighing)
        {
            // Invoke blocks until the UI thread has run setData with the same arguments, so the
            // calling thread returns only after the labels are updated.
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new Object[] { sender, weighing });
                return;
            }

            #region value

            // Each value label shows its field when it is non-empty, and is cleared when the
            // field is empty or null.
            if (!string.IsNullOrEmpty(weighing.FirstWeight))
            {
                // TrimStart drops only leading whitespace, so a right-aligned field such as "
                // 1250" shows as "1250" while trailing text is kept.
                uiLabelFirstWeightValue.Text = weighing.FirstWeight.TrimStart();
            }
            else uiLabelFirstWeightValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.FirstWeightA))
            {
                uiLabelFirstWeightAValue.Text = weighing.FirstWeightA.TrimStart();
            }
            else uiLabelFirstWeightAValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.FirstWeightB))
            {
                uiLabelFirstWeightBValue.Text = weighing.FirstWeightB.TrimStart();
            }
            else uiLabelFirstWeightBValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.SecondWeight))
            {
                uiLabelSecondWeightValue.Text = weighing.SecondWeight.TrimStart();
            }
            else uiLabelSecondWeightValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.SecondWeightA))
            {
                uiLabelSecondWeightAValue.Text = weighing.SecondWeightA.TrimStart();
            }
            else uiLabelSecondWeightAValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.SecondWeightB))
            {
                uiLabelSecondWeightBValue.Text = weighing.SecondWeightB.TrimStart();
            }
            else uiLabelSecondWeightBValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(weighing.NetWeight))
            {
                uiLabelNetWeightValue.Text = weighing.NetWeight.TrimStart();
            }
            else uiLabelNetWeightValue.Text = string.Empty;

            // A status matching none of the cases, including null, falls to default and leaves
            // uiLabelStatus unchanged, so it keeps whatever text the previously shown record set.
            switch (weighing.Status)
            {
                case "Delete":
                    uiLabelStatus.Text = Resource.txt_WeighingDeleted;
                    break;
                case "FirstWeighing":
                    uiLabelStatus.Text = Resource.txt_WeighingOperationIn;
                    break;
                case "SecondWeighing":
                    uiLabelStatus.Text = Resource.txt_WeighingOperationOut;
                    break;
                default:
                    break;
            }

            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose and when it exists;
            // base.Dispose always runs afterwards.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
