/*
 * Wraps an AdvUITextBox as an editor field. CreateUIControl builds a one-row grid panel holding
 * the text box and copies the item's limits, units and keyboard settings onto it. In search mode
 * it also adds a combo box for choosing how text is matched, which FilterType later reports. When
 * card input is enabled, it subscribes to a reader manager's NewCard event through reflection, and
 * cardReceived validates each scanned value and fills it in on the UI thread. Text edits are
 * copied back into Text and re-raised as TextChanged, losing focus runs ValidationPredicate to
 * color the underline, and Dispose detaches these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using AdvUIControls;
using JalroLor.GlobalString;
using DBLib;
using ScaleDefinition;
using Renvaren.UIElements;
using AdvUIDataManager.Resources;
using Resource = AdvUIDataManager.Resources.Resource;

namespace AdvUIDataManager
{
    public class TextBoxItem : Item
    {
        /// <summary>
        /// Both bounds default to the full int range and are copied onto the text box when it is
        /// created.
        /// </summary>
        private int pMax = int.MaxValue;
        private int pMin = int.MinValue;

        public int MaxLength { get; set; }

        public int MaxValue
        {
            get { return pMax; }
            set { pMax = value; }
        }

        public int MinValue
        {
            get { return pMin; }
            set { pMin = value; }
        }

        public char PasswordChar { get; set; }

        public string Text { get; set; }

        public bool CloseEditorAfterEnter { get; set; }

        public bool ForceSetFocus { get; set; }

        /// <summary>
        /// Unlike in DateItem, this mode is settable; when it is true at creation time, the
        /// match-mode combo box is added.
        /// </summary>
        internal override bool SearchMode { get; set; }

        private bool pFilterCharacter;

        public bool FilterCharacter
        {
            get { return pFilterCharacter; }
            set { pFilterCharacter = value; }
        }

        private List<char> pFilterKeyList;

        public List<char> FilterKeyList
        {
            get { return pFilterKeyList; }
            set { pFilterKeyList = value; }
        }

        public WeightUoM? DefaultUoM { get; set; }

        public VolumeUoM? DefaultVolumeUoM { get; set; }

        public AdvUITextBox.KeyboardPositionEnum? VirtualKeyboardPosition { get; set; }

        public AdvUITextBox.DataTypeEnum VirtualKeyboardType { get; set; }

        public AdvUITextBox.DataTypeEnum? ForcedVirtualKeyboardType { get; set; }

        public bool ShowVirtualKeyboardOnFocus { get; set; }

        private AdvKeyboard pVirtualKeyboard;

        /// <summary>
        /// The value is applied only if the text box already exists, and the forced keyboard type
        /// takes precedence over VirtualKeyboardType.
        /// </summary>
        internal AdvKeyboard VirtualKeyboard
        {
            get { return pVirtualKeyboard; }
            set
            {
                pVirtualKeyboard = value;
                if (value != null && pTextBox != null)
                {
                    pTextBox.DataType = ForcedVirtualKeyboardType ?? VirtualKeyboardType;
                    pTextBox.SetVirtualKeyboard(value);
                }
            }
        }

        public string CardPrefix { get; set; }

        public int? CardFrom { get; set; }

        public int? CardLength { get; set; }

        public bool CardEnabled { get; set; }

        public bool CardInterval { get; set; }

        public string CardType { get; set; }

        public string DefaultSearch
        {
            get { return pDefaultSearch; }
            set { pDefaultSearch = value; }
        }

        /// <summary>
        /// Must match one of the combo values EQUALS, CONTAINS, STARTS_WITH or ENDS_WITH; any other
        /// value leaves the combo box with no selection.
        /// </summary>
        private string pDefaultSearch = "CONTAINS";

        /// <summary>
        /// Creates a 35 by 35, right-aligned, transparent clear button that is shown only while the
        /// text box has focus.
        /// </summary>
        private UITextBoxButton createClearTextButton()
        {
            UITextBoxButton resetFilter = new UITextBoxButton();

            resetFilter.Action = TextBoxAction.Clear;
            resetFilter.BackColor = System.Drawing.Color.Transparent;
            resetFilter.BorderThickness = 0;
            resetFilter.HorizontalAlignment = HAlignment.Right;
            resetFilter.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            resetFilter.Size = new Size(35, 35);
            resetFilter.StateIcon = StateIcon.On;
            resetFilter.VisibleMode = UITextBoxButtonVisibleMode.HasFocus;

            return resetFilter;
        }

        public AdvUITextBox TextBox
        {
            get { return pTextBox; }
        }

        protected AdvUITextBox pTextBox;
        private AdvUIComboBox pComboBox;

        /// <summary>
        /// Returns the text box itself, while the panel holds it and, in search mode, the combo box
        /// beside it.
        /// </summary>
        protected override UIControl CreateUIControl()
        {

            pUIPanel = new UIGridPanel { Name = "gridPanel" };

            // One relative column and one row at weight 100. Search mode later adds a second
            // column of weight 80, giving the text box 100/180 (about 56%) of the width and the
            // combo box 80/180.
            pUIPanel.Columns.Add(new GridLinePosition(100, GridLineValueType.Relative, true));
            pUIPanel.Rows.Add(new GridLinePosition(100, GridLineValueType.Relative, true));

            pTextBox = new AdvUITextBox();

            pTextBox.PasswordChar = PasswordChar;
            pTextBox.MaxLength = MaxLength;
            pTextBox.MinValue = MinValue;
            pTextBox.MaxValue = MaxValue;

            pTextBox.Buttons.Add(createClearTextButton());

            pTextBox.Text = Text;
            pTextBox.Font = Font;

            pTextBox.TextChanged += item_TextChanged;
            pTextBox.KeyboardPosition = VirtualKeyboardPosition ?? AdvUITextBox.KeyboardPositionEnum.AUTO;
            pTextBox.DataType = ForcedVirtualKeyboardType ?? VirtualKeyboardType;
            // The weight unit falls back from the item's own setting to the text box type's static
            // metrology unit, and finally to grams; volume falls back to liters.
            pTextBox.DefaultUoM = DefaultUoM ?? DorteTor.AdvUIControls.AdvUITextBox.pMetrologyWeightUoM ?? WeightUoM.g;
            pTextBox.DefaultVolumeUoM = DefaultVolumeUoM ?? VolumeUoM.L;
            pTextBox.ShowKeyboardOnFocus = ShowVirtualKeyboardOnFocus;

            pTextBox.FilterCharacter = FilterCharacter;
            pTextBox.LostFocus += this.pTextBox_LostFocus;

            if (FilterKeyList != null)
            {
                pTextBox.SetFilterKeyList(FilterKeyList);
            }

            // The item's data binding targets the text box's Text property.
            BindingPropertyName = "Text";

            pUIPanel.Children.Add(pTextBox, 0, 0);


            // The reader hookup is looked up by name at runtime, so a missing assembly, type,
            // property or event throws and is only reported. The field then works as a plain text
            // box showing the reader image.
            if (CardEnabled)
            {
                addBarcodeReaderImg();

                try
                {
                    CardTarget = Assembly.LoadFrom("ManagedFramework.exe")
                        .GetType("ManagedFramework.Device.Reader.Manager")
                        .GetProperty("Instance")
                        .GetGetMethod()
                        .Invoke(null, null);

                    CardEventInfo = CardTarget.GetType().GetEvent("NewCard");

                    // Binds the event's handler type to this instance's public
                    // cardReceived(string), so that method must keep this exact name and
                    // signature.
                    CardDelegate = Delegate.CreateDelegate(
                       CardEventInfo.EventHandlerType
                      , this
                      , GetType().GetMethod("cardReceived", new Type[] { typeof(string) })
                    );

                    CardEventInfo.AddEventHandler(CardTarget, CardDelegate);
                }
                catch (Exception ex)
                {
                    Log.LogFile.ReportError(ex);
                }
            }

            if (SearchMode)
            {
                pUIPanel.Columns.Add(new GridLinePosition(80, GridLineValueType.Relative, true));

                pComboBox = new AdvUIComboBox();
                pComboBox.IsFocusable = false;

                pComboBox.Margin = new Thickness(10, 0, 0, 0);

                pComboBox.DataSource = new List<DataSourceItem>
                {
                    new DataSourceItem("EQUALS",Resource.txt_Equals),
                    new DataSourceItem("CONTAINS",Resource.txt_Contains),
                    new DataSourceItem("STARTS_WITH",Resource.txt_StartsWith),
                    new DataSourceItem("ENDS_WITH",Resource.txt_EndsWith)
                };

                pComboBox.ValueMember = "ValueMember";
                pComboBox.DisplayMember = "DisplayMember";

                // Preselects the entry whose value equals DefaultSearch; FirstOrDefault yields
                // null when none matches.
                pComboBox.SelectedItem =
                    ((List<DataSourceItem>)pComboBox.DataSource).FirstOrDefault(
                        q => q.ValueMember == DefaultSearch);

                pUIPanel.Children.Add(pComboBox, 1, 0);
            }

            return pTextBox;
        }

        /// <summary>
        /// Returns null outside search mode or when nothing is selected; otherwise it returns the
        /// selected match code, such as CONTAINS.
        /// </summary>
        public string FilterType
        {
            get
            {
                if (!SearchMode)
                    return null;

                if (pComboBox != null && pComboBox.SelectedItem is DataSourceItem)
                {
                    return ((DataSourceItem)pComboBox.SelectedItem).ValueMember;
                }
                return null;
            }
        }

        private void addBarcodeReaderImg()
        {
            // Shows a barcode reader image overlaid at the right of the field's header.
            UIHeaderControl.DisableSmartImageCaching = true;
            UIHeaderControl.SmartImage = Resource.barcode_reader;
            UIHeaderControl.TextImageRelation = TextImageRelation.Overlay;
            UIHeaderControl.ImageAlignment = Renvaren.Drawing.Alignment.MiddleRight;
        }

        [Annotations.UsedImplicitly]
        public void cardReceived(string card)
        {
            if (pTextBox == null)
                return;
            try
            {
                if (pTextBox.InvokeRequired)
                {
                    pTextBox.Invoke(new CardReceivedHandler(cardReceived), card);
                }
                else
                {
                    var validScan = false;

                    // A scan counts as valid only when prefix, length and start are all configured
                    // and the substring helper accepts the value; its out argument replaces card
                    // with the extracted part. If any of these settings is missing, every scan is
                    // rejected with a message.
                    if (CardPrefix != null && CardLength != null && CardFrom != null)
                    {
                        validScan = JalroLor.GlobalString.String.SubstringCardValue(card, CardPrefix, CardLength.Value, CardFrom.Value, CardType, CardInterval, false, out card);
                    }

                    pTextBox.SuspendLayout();

                    if (validScan)
                    {
                        this.pTextBox.Text = card;
                    }
                    else
                    {
                        Log.LogFile.ShowMessage(Resource.BarcodeNotValid);
                    }

                    pTextBox.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Raised with this item as sender and null event arguments.
        /// </summary>
        public event EventHandler TextChanged;

        void item_TextChanged(object sender, EventArgs e)
        {
            if (pTextBox == null)
                return;

            try
            {
                // Keeps Text equal to the control's content, so reading Text after edits returns
                // what the user typed.
                Text = pTextBox.Text;

                if (TextChanged != null)
                {
                    TextChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        public Predicate<string> ValidationPredicate { get; set; }

        /// <summary>
        /// Without a predicate, the line color is left untouched; otherwise, red marks a failed
        /// check and Color.Empty restores the default color.
        /// </summary>
        private void pTextBox_LostFocus(object sender, EventArgs e)
        {

            if (ValidationPredicate == null)
                return;
            if (!ValidationPredicate(pTextBox.Text))
            {
                pTextBox.LineColor = Color.Red;
            }
            else
            {
                pTextBox.LineColor = Color.Empty;
            }
        }

        #region CARD RECEIVED
        private delegate void CardReceivedHandler(string card);

        /// <summary>
        /// Kept so that Dispose can remove exactly the delegate that was added, from the same
        /// target.
        /// </summary>
        private Delegate CardDelegate;
        private EventInfo CardEventInfo;
        private object CardTarget;

        #endregion

        public override void Dispose()
        {
            if (pTextBox != null)
            {
                pTextBox.TextChanged -= item_TextChanged;
                pTextBox.LostFocus -= this.pTextBox_LostFocus;
            }

            // If the hookup failed, these fields may be null and the removal throws; that
            // exception is only reported, so base disposal still runs.
            if (this.CardEnabled)
            {
                try
                {
                    this.CardEventInfo.RemoveEventHandler(this.CardTarget, this.CardDelegate);
                }
                catch (Exception e)
                {
                    Log.LogFile.ReportError(e);
                }
            }

            base.Dispose();
        }
    }
}
