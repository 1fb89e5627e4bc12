/*
 * Lets an operator scan a card and see how the current card-encoding settings would filter it. The
 * constructor subscribes updateCardLabel to the reader manager's NewCard event and OnClosing
 * removes it, so the form stops receiving cards once it closes. For each card the form shows the
 * raw value, then a text describing the active code type and filter, then either the filtered
 * value from CardEncodingCfgDbManager.FilterValue or an error in red.
 */
using System;
using System.Windows.Forms;
using AdvUIControls;
using AccessLvl;
using ManagedFramework.Device.Reader;
using ManagedFramework;
using Manager = ManagedFramework.Device.Reader.Manager;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using System.Drawing;
using CbScale;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.CardEncoding
{
    public partial class DW_BarcodeFilterTestForm : AdvUIForm
    {
        public DW_BarcodeFilterTestForm()
        {
            InitializeComponent();
            initResources();

            Manager.Instance.NewCard += new ManagedFramework.Device.Reader.Manager.NewCardHandler(updateCardLabel);
        }

        private void initResources()
        {
            this.uiButtonClose.Text = Catalogue.Localization.Resource.uiButtonClose;

            this.uiCaption.Text = Catalogue.Localization.Resource.txt_BarcodeFilterTest;
            this.uiCard.Text = Catalogue.Localization.Resource.uiButtonCard;
        }

        private delegate void updateCard(String card);

        /// <summary>
        /// When called from another thread, the method re-invokes itself on the UI thread with the
        /// same card and returns, so the label updates below always run on the form's thread.
        /// Settings are fetched through Configuration for every card.
        /// </summary>
        private void updateCardLabel(String card)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((updateCard)updateCardLabel, new String[] { card });
                return;
            }
            this.uiCard.Text = card;

            CardEncodingCfg cc = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
            Int32 IndexFrom, CutFrom;

            // Default texts, used when no branch below matches: not testable and no custom filter.
            // Neutral cards without NeutralRange, and CFCodificato cards, keep the
            // no-custom-filter text.
            String CodeTypeString = String.Format("{0} {1}", Catalogue.Localization.Resource.txt_SelectedCodeType, Catalogue.Localization.Resource.txt_NotTestable);
            String RangeString = String.Format(" - {0}", Catalogue.Localization.Resource.txt_NoCustomFilter);

            if (cc.CodeType == CardEncodingCfgDbManager.CbCard)
            {
                CodeTypeString = String.Format("{1}: {0}", Catalogue.Localization.Resource.txt_CardCb, Catalogue.Localization.Resource.txt_SelectedCodeType);
                // Shows only the first digit of the check code, the same digit IsCbCard compares,
                // so a code of 25 is shown as 2.
                RangeString = String.Format(" - {0}: {1}", Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.InitialCheckCode, cc.InitialCheckCode.HasValue ? cc.InitialCheckCode.ToString().Substring(0, 1) : String.Empty);
            }

            if (cc.CodeType == CardEncodingCfgDbManager.NeutralCard)
            {
                CodeTypeString = String.Format("{1}: {0}", Catalogue.Localization.Resource.txt_CardNeutral, Catalogue.Localization.Resource.txt_SelectedCodeType);

                // A null start or length is shown as 0. The placeholders are reordered so the text
                // reads: filter label, start label and index, for, length label and count,
                // characters, then prefix label and check code.
                if (cc.NeutralRange == true)
                {
                    IndexFrom = (cc.NeutralFrom ?? 0);
                    CutFrom = (cc.NeutralLength ?? 0);
                    RangeString = String.Format(" - {4}: {0} {1} {6} {2} {3} {5} {7} {8}",
                        Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralFrom, IndexFrom,
                        Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralLength, CutFrom,
                        Catalogue.Localization.Resource.txt_Filter, Catalogue.Localization.Resource.txt_Char, Catalogue.Localization.Resource.txt_For,
                        DoubleWeighingCatalogue.Localization.Resource.txt_Prefix, cc.InitialCheckCode);
                }
            }

            if (cc.CodeType == CardEncodingCfgDbManager.CFCodificato)
            {
                CodeTypeString = String.Format("{1}: {0}", Catalogue.Localization.Resource.txt_CardCFCode, Catalogue.Localization.Resource.txt_SelectedCodeType);
            }

            if (cc.CodeType == CardEncodingCfgDbManager.CFChiaro)
            {
                CodeTypeString = String.Format("{1}: {0}", Catalogue.Localization.Resource.txt_CardCF, Catalogue.Localization.Resource.txt_SelectedCodeType);

                // Plain CF cards always show a 16-character window starting at NeutralFrom.
                int CutFrom2 = (cc.NeutralFrom ?? 0);
                RangeString = String.Format(" - {2}: {0} {1} {3} 16 {4}",
                    Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralFrom, CutFrom2,
                    Catalogue.Localization.Resource.txt_Filter, Catalogue.Localization.Resource.txt_For, Catalogue.Localization.Resource.txt_Char);
            }

            this.uiFilterType.Text = CodeTypeString + RangeString;

            Tuple<String, Boolean> SubstringResult;

            // On failure the label shows the error text in red. On success the colour is reset to
            // match the raw card label, because an earlier failure may have left it red.
            SubstringResult = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.FilterValue(card, false);
            if (SubstringResult.Item2 == false)
            {
                this.uiCodeAfterFilter.Text = String.Format("{0}", DoubleWeighingCatalogue.Localization.Resource.txt_FilterError);
                this.uiCodeAfterFilter.ForeColor = Color.Red;
            }
            else
            {
                this.uiCodeAfterFilter.ForeColor = this.uiCard.ForeColor;
                this.uiCodeAfterFilter.Text = SubstringResult.Item1;
            }

            // A successful filter that yields an empty value is shown as a non-compliant badge
            // rather than a blank label.
            if (String.IsNullOrEmpty(this.uiCodeAfterFilter.Text))
            {
                this.uiCodeAfterFilter.Text = Catalogue.Localization.Resource.txt_NonCompliantBadge;
            }
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method. Without this line, the reader manager would keep a reference to the closed
            // form and keep invoking its handler.
            Manager.Instance.NewCard -= new ManagedFramework.Device.Reader.Manager.NewCardHandler(updateCardLabel);
        }
    }
}
