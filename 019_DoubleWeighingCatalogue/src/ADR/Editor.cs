/*
 * Runs a dialog where the operator types a recall code and sees any weighing still open for it,
 * optionally tying the code to a plate record. The constructor fixes plate mode once from two
 * configuration objects, and that choice drives the captions, the code length limit, the Plate
 * button and whether lookups happen. Between load and close the form listens to the plate
 * manager's current-item change, so a plate picked from the plate list fills the code box and
 * refreshes the detail labels. Enter or Esc in the code box does the same refresh from the typed
 * text. Save and exit stores the text in Code and, in plate mode, makes the matching or a new
 * plate current.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DoubleWeighingCatalogue.Configuration;

using Renvaren.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using AccessLvl;

using AdvUIControls;

using Log;

using DBLib;

using Catalogue.CodeDescImg;
using Catalogue.Configuration;
using Catalogue.Plate;

using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue.Localization;

namespace DoubleWeighingCatalogue.ADR
{
    public partial class Editor : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// True only when both configurations exist, plates are enabled and the ADR configuration
        /// asks for plate codes; it cannot change after construction.
        /// </summary>
        private readonly bool pCheckPlate;
        /// <summary>
        /// Command passed to every repository lookup and to the plate list.
        /// </summary>
        private readonly IDbCommand pCommand;

        /// <summary>
        /// Written only by Save and exit; closing with Close leaves it untouched.
        /// </summary>
        public string Code { get; set; }

        public Editor(IDbCommand command)
        {
            InitializeComponent();

            pCommand = command;

            // Check plates
            if (DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg == null || Catalogue.Configuration.Manager.Instance.PlateCfg == null)
                pCheckPlate = false;
            else
                pCheckPlate = (Catalogue.Configuration.Manager.Instance.PlateCfg.Enabled == true && DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg.PlateCode == true);

            initKeyboard();
            // Must run after pCheckPlate is set, because it appends the plate text to the captions
            // only in plate mode.
            initResources();

            //Disabilitazione pulsanti
            uiButtonLink.Enabled = uiLabelDescriptionValue.Visible = pCheckPlate;
            // Plate mode limits input to the plate code length, otherwise to the recall code
            // length.
            uiTextBoxCode.MaxLength = pCheckPlate ? PlateDbManager.PlateDbMgr.Code_Max_Length : ADRDbManager.ADRDbMgr.RecallCode_Max_Length;
        }

        /// <summary>
        /// Subscribing on load and unsubscribing on close keeps the shared plate manager from
        /// calling this form once it is closed.
        /// </summary>
        private void setEvents()
        {
			// Evento: Cambian i campi
			PlateDbManager.PlateDbMgr.CurrentChanged += new CurrentItemManager<Plate>.CurrentChangedHandler(plateDbMgr_CurrentChanged);
        }

        /// <summary>
        /// Removing works with a fresh delegate because delegates compare equal by target and
        /// method.
        /// </summary>
        private void resetEvents()
        {
			// Evento: Cambian i campi
			PlateDbManager.PlateDbMgr.CurrentChanged -= new CurrentItemManager<Plate>.CurrentChangedHandler(plateDbMgr_CurrentChanged);
        }

        protected override void OnClosed(EventArgs e)
        {
            resetEvents();

            base.OnClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            setEvents();
        }

        private void initResources()
        {
            //UIFrameworkForm
            Text = uiLabelCaption.Text = Resource.txt_AutomaticDataRecall;
            uiLabelCode.Text = Resource.txt_ADRCode;
            if (pCheckPlate)
            {
                Text += string.Format(" {0}", Resource.txt_Plate);
                uiLabelCaption.Text += string.Format(" {0}", Resource.txt_Plate);
                uiLabelCode.Text += string.Format(" {0}", Resource.txt_Plate);
            }
            uiButtonClose.Text = Resource.txt_Close;
            uiButtonSaveExit.Text = Resource.txt_SaveAndExit;
			//Plate
			uiButtonLink.Text = Resource.txt_Plate;
        }

        /// <summary>
        /// The designer sets ShowKeyboardOnFocus, so this keyboard appears when the code box gets
        /// focus.
        /// </summary>
        private void initKeyboard()
        {
            AdvKeyboard kb = new AdvKeyboard(this);
            uiTextBoxCode.SetVirtualKeyboard(kb);
        }

        #region Event
		/// <summary>
		/// Abort result with no change to Code or to the current plate.
		/// </summary>
		private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
		{
			DialogResult = DialogResult.Abort;

			Close();
		}

        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            Code = uiTextBoxCode.Text;

            // A code with no stored plate yields a new, unsaved Plate carrying only that code.
            if (pCheckPlate)
            {
                Plate plate = PlateDbManager.PlateDbMgr.Repository.SelectByCode(uiTextBoxCode.Text, pCommand) ?? new Plate() { Code = uiTextBoxCode.Text };
                PlateDbManager.PlateDbMgr.Current = plate;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        //Plate
        private void uiButtonLink_Click(object sender, UIMouseEventArgs e)
        {
            // The form picks up a plate chosen here only through plateDbMgr_CurrentChanged.
            PlateList.Show(true, false, pCommand);
        }

		/// <summary>
		/// CheckFields runs before the text is rewritten, so with a null plate the weighing query
		/// still uses the old box text; afterwards the box and description are emptied.
		/// </summary>
		private void plateDbMgr_CurrentChanged(IDbCommand command)
		{
			Plate plate = PlateDbManager.PlateDbMgr.Current;

            CheckFields(plate);

			if (plate != null)
				uiTextBoxCode.Text = plate.Code;
			else
                uiTextBoxCode.Text = uiLabelDescriptionValue.Text = null;
		}

        /// <summary>
        /// Resets all four label pairs to disabled; CheckFields then re-enables only those that
        /// receive data. The date value text is not cleared here.
        /// </summary>
        private void ClearFields()
        {
            uiLabelDescriptionValue.Text = uiLabelFirstWeightValue.Text = uiLabelWeighingStatusValue.Text = string.Empty;

            uiLabelDescription.Enabled = uiLabelDescriptionValue.Enabled = false;
            uiLabelFirstWeight.Enabled = uiLabelFirstWeightValue.Enabled = false;
            uiLabelWeighingStatus.Enabled = uiLabelWeighingStatusValue.Enabled = false;
            uiLabelWeighingDateTime.Enabled = uiLabelWeighingDateTimeValue.Enabled = false;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside the SQL literal, e.g. AB'12 becomes
        /// AB''12; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void CheckFields(Plate plate)
        {
            // Resetta
            ClearFields();

            // Uses the plate's code when one is given, otherwise the typed text, and skips
            // weighings whose status is SecondWeighing.
            Weighing.Weighing wgh = WeighingDbManager.WeighingDbMgr.Repository.Select(plate != null ? string.Format("WHERE RecallCode = '{0}' AND Status != 'SecondWeighing'", EscapeSql(plate.Code)) : string.Format("WHERE RecallCode = '{0}' AND Status != 'SecondWeighing'", EscapeSql(uiTextBoxCode.Text)), pCommand);

            //Plate
            if (plate == null || string.IsNullOrEmpty(plate.Description))
            {
                uiLabelDescriptionValue.Text = string.Empty;
                uiLabelDescription.Enabled = uiLabelDescriptionValue.Enabled = false;
            }
            else
            {
                uiLabelDescriptionValue.Text = plate.Description;
                uiLabelDescription.Enabled = uiLabelDescriptionValue.Enabled = true;
            }

            //First weight
            if (wgh == null || string.IsNullOrEmpty(wgh.FirstWeight))
            {
                uiLabelFirstWeightValue.Text = string.Empty;
                uiLabelFirstWeight.Enabled = uiLabelFirstWeightValue.Enabled = false;
            }
            else
            {
                // Leading blanks in the stored weight string are dropped for display.
                uiLabelFirstWeightValue.Text = wgh.FirstWeight.TrimStart();
                uiLabelFirstWeight.Enabled = uiLabelFirstWeightValue.Enabled = true;
            }

            //Weighing status
            if (wgh == null || string.IsNullOrEmpty(wgh.Status))
            {
                uiLabelWeighingStatusValue.Text = string.Empty;
                uiLabelWeighingStatus.Enabled = uiLabelWeighingStatusValue.Enabled = false;
            }
            else
            {
                // Any non-empty status shows the same fixed text, not the stored status value.
                uiLabelWeighingStatusValue.Text = Resource.txt_WeighingOperationIn;
                uiLabelWeighingStatus.Enabled = uiLabelWeighingStatusValue.Enabled = true;
            }

            //Weighing DateTime
            if (wgh == null || !wgh.DateTimeIN.HasValue)
            {
                uiLabelWeighingDateTimeValue.Text = string.Empty;
                uiLabelWeighingDateTime.Enabled = uiLabelWeighingDateTimeValue.Enabled = false;
            }
            else
            {
                uiLabelWeighingDateTimeValue.Text = wgh.DateTimeIN.Value.ToString();
                uiLabelWeighingDateTime.Enabled = uiLabelWeighingDateTimeValue.Enabled = true;
            }
        }

        private void SetData(string code)
        {
            // Empty input or non-plate mode leaves the labels unchanged.
            if (string.IsNullOrEmpty(code) || !pCheckPlate)
                return;

            try
            {
                // Looks up the box text, which both callers pass as code anyway.
                Plate plate = PlateDbManager.PlateDbMgr.Repository.SelectByCode(uiTextBoxCode.Text, pCommand);

                CheckFields(plate);

                // pCheckPlate is always true at this point, so this reapplies the plate length
                // limit.
                uiTextBoxCode.MaxLength = pCheckPlate ? PlateDbManager.PlateDbMgr.Code_Max_Length : ADRDbManager.ADRDbMgr.RecallCode_Max_Length;
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged; the labels keep whatever state CheckFields
                // reached.
                LogFile.StoreError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Esc refreshes the same way Enter does instead of cancelling.
        /// </summary>
        private void uiTextBoxCode_EscPressed(object sender, EventArgs e)
        {
            SetData(uiTextBoxCode.Text);
        }

        private void uiTextBoxCode_EnterPressed(object sender, EventArgs e)
        {
            SetData(uiTextBoxCode.Text);
        }
    }
}
