/*
 * Builds one settings row per data column: a one-row grid with a fixed caption cell, a stretching
 * editor cell and an optional third cell holding a button. The public static CreateItem reads the
 * column's type code and picks the matching private overload, which builds and data-binds an
 * editor. It returns null for type codes it does not map. For link columns it adds the button
 * before the caption, name and editor are set. A click on that button raises CustomClick with the
 * column name kept in Tag. The numeric overloads convert their bounds to Int32 and choose the text
 * box's DataType from the sign of the minimum.
 */
using System;

using Renvaren.UIElements;
using AdvUIControls;

using System.Data;
using Sys = ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
    /// <summary>
    /// A one-row grid panel. Column 0 holds the caption label, column 1 the editor passed to
    /// AddDataControl, and column 2 the optional custom button.
    /// </summary>
    public class AdvOptionItem : UIGridPanel
    {
        /// <summary>
        /// The editor in column 1. It is null until AddDataControl runs, and both the
        /// VirtualKeyboard setter and Dispose check for that.
        /// </summary>
        private UIControl pControl;
        private AdvUILabel pCaptionLabel = new AdvUILabel();
        /// <summary>
        /// Created only by AddCustomButton; HasCustomButton reports whether it exists.
        /// </summary>
        private AdvUIButton pCustomButton;

        private AdvKeyboard pVirtualKeyboard;
        public AdvKeyboard VirtualKeyboard
        {
            set
            {
                pVirtualKeyboard = value;

                // The keyboard is passed on only if the editor is already added and is a text box.
                // A keyboard set before AddDataControl is stored here but never forwarded, and
                // setting null makes no call on the text box.
                if (pVirtualKeyboard != null && pControl is AdvUITextBox)
                {
                    ((AdvUITextBox)pControl).SetVirtualKeyboard(pVirtualKeyboard);
                }
            }
            get { return pVirtualKeyboard; }
        }

        public AdvOptionItem()
            : base()
        {
            Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 400, 55);

            CellPadding = new Thickness(2);

            // A single fixed row, so every cell sits in row 0.
            Rows.Add(new GridLinePosition(100, GridLineValueType.Fixed));

            Columns.Add(new GridLinePosition(100, GridLineValueType.Fixed));
            // The editor column stretches. AddCustomButton takes 50 of its 250 for the button
            // column.
            Columns.Add(new GridLinePosition(250, GridLineValueType.Stretch));

            pCaptionLabel.Font = new System.Drawing.Font("Roboto Medium", 13, System.Drawing.FontStyle.Regular);

            Children.Add(pCaptionLabel, 0, 0);
        }

        /// <summary>
        /// Disposes the caption label, the editor and the button when each is present, whatever the
        /// disposing flag, and then disposes the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (pCaptionLabel != null)
                pCaptionLabel.Dispose();

            if (pControl != null)
                pControl.Dispose();

            if (pCustomButton != null)
                pCustomButton.Dispose();

            base.Dispose(disposing);
        }

		public string Caption
        {
            set
            {
                if (pCaptionLabel != null)
                    pCaptionLabel.Text = value;
            }
			get{ return pCaptionLabel == null ? null : pCaptionLabel.Text; }
        }

        public bool HasCustomButton
        {
            get { return (pCustomButton != null); }
        }

        /// <summary>
        /// Keeps the control for the keyboard setter and Dispose, and places it in column 1 of row
        /// 0.
        /// </summary>
        public void AddDataControl(UIControl value)
        {
            pControl = value;
            Children.Add(value, 1, 0);
        }
        public delegate void LinkClickEventHandler(object sender, string propertyName);
        public event LinkClickEventHandler CustomClick;
        public void AddCustomButton()
        {
            // Shrinks the editor column from 250 to 200 and appends a 50-wide stretching column,
            // so the two still share the original 250 before the button goes into column 2.
            Columns[1].Value -= 50;
            Columns.Add(new GridLinePosition(50, GridLineValueType.Stretch));
            
            pCustomButton = new AdvUIButton();
            pCustomButton.Padding = new Thickness(0);
            pCustomButton.SmartImage = Localization.Resources.Resource.Settings;
            pCustomButton.Flat = true;
            pCustomButton.Click += new UIMouseEventHandler(pCustomButton_Click);
            Children.Add(pCustomButton, 2, 0);
        }

        /// <summary>
        /// Raises CustomClick with Tag cast to string. CreateItem sets Tag to the column name for
        /// link rows, so a handler receives the setting whose button was clicked.
        /// </summary>
        private void pCustomButton_Click(object sender, UIMouseEventArgs e)
        {
            if (CustomClick != null)
                CustomClick(this, (string)Tag);
        }

        /// <summary>
        /// The panel is created before the switch so the link case can add its button. For an
        /// unmapped type code the method returns null and the new panel is not used.
        /// </summary>
        public static AdvOptionItem CreateItem(IType columnType, DataColumn column)
        {
            UIControl control = null;
            AdvOptionItem panel = new AdvOptionItem();
            switch (columnType.EnumCode)
            {
                case CB_EnumType.Bool:
                    control = CreateItem((BoolType)columnType, column);              
                    break;
                case CB_EnumType.Enum:
                    control = CreateItem((EnumType)columnType, column);                       
                    break;
                case CB_EnumType.Short:
                    control = CreateItem((ShortType)columnType, column);                      
                    break;
                case CB_EnumType.Int:
                    control = CreateItem((IntType)columnType, column);                 
                    break;
                case CB_EnumType.Long:
                    control = CreateItem((LongType)columnType, column);                  
                    break;
                case CB_EnumType.Float:
                    control = CreateItem((FloatType)columnType, column);                  
                    break;
                case CB_EnumType.Double:
                    control = CreateItem((DoubleType)columnType, column);        
                    break;
                case CB_EnumType.Decimal:
                    control = CreateItem((DecimalType)columnType, column);              
                    break;
                case CB_EnumType.String:
                    control = CreateItem((StringType)columnType, column);
                    break;
                case CB_EnumType.Link:
                    control = CreateItem((LinkType)columnType, column);
                    // Link rows get the button, and Tag holds their column name for
                    // pCustomButton_Click.
                    panel.AddCustomButton();
					panel.Tag = column.ColumnName;                    
                    break;
                case CB_EnumType.LocalService:
                    control = CreateItem((LocalServiceType)columnType, column);
                    break;
                default:
                    return null; 
            }
            // The caption comes from the column's display caption, and Name comes from ColumnName,
            // which every editor also uses as its binding member.
            panel.Caption = column.Caption;
            panel.Name = column.ColumnName;
            panel.AddDataControl(control);

            return panel;
        }

        /// <summary>
        /// Link values use the same combo box as plain enums: SelectedValue is bound to the column,
        /// and each item shows its Translated text and stores its Value.
        /// </summary>
        private static UIControl CreateItem(LinkType enumType, DataColumn column)
        {
            AdvUIComboBox control = new AdvUIComboBox();
            // With OnPropertyChanged the selection is written back to the data source on every
            // change rather than only on validation.
            control.DataBindings.Add(new ElementBinding("SelectedValue", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            control.DisplayMember = "Translated";
            control.ValueMember = "Value";
            control.DataSource = enumType.Items;
            return control;
        }

        /// <summary>
        /// MaxLength caps input at the string type's Length, and the type's Default fills
        /// DefaultText.
        /// </summary>
        private static UIControl CreateItem(StringType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            control.MaxLength = item.Length;
            control.DataType = AdvUITextBox.DataTypeEnum.String;
            control.DefaultText = item.Default;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }

        private static UIControl CreateItem(DecimalType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // Decimal.ToInt32 drops the fraction, so a minimum of 0.5 becomes 0. A bound outside
            // the Int32 range is limited to that range.
            control.MinValue = Decimal.ToInt32(Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, item.Min)));
            control.MaxValue = Decimal.ToInt32(Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, item.Max)));
            control.DefaultText = item.Default;
            // A negative minimum picks Ordinal and any other picks Natural. For example, a decimal
            // minimum of -0.5 truncates to 0 and picks Natural.
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Ordinal : AdvUITextBox.DataTypeEnum.Natural;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(DoubleType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // The minimum is rounded down and the maximum up, so a minimum of -0.5 becomes -1 and
            // the row is treated as signed. Out-of-range values are limited to the Int32 range.
            control.MinValue = ClampToInt(Math.Floor(item.Min));
            control.MaxValue = ClampToInt(Math.Ceiling(item.Max));
            control.DefaultText = item.Default;
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Ordinal : AdvUITextBox.DataTypeEnum.Natural;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        /// <summary>
        /// Limits a double to the Int32 range before the cast: 3e9 gives 2147483647 and -3e9 gives
        /// -2147483648. The long overload also passes through here, with its long value widened to
        /// double.
        /// </summary>
        private static int ClampToInt(double value)
        {
            return (int)Math.Max(Int32.MinValue, Math.Min(Int32.MaxValue, value));
        }
        private static UIControl CreateItem(FloatType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // Works like the double overload. A float minimum of 0.2 floors to 0 and selects
            // Natural, while -0.2 floors to -1 and selects Ordinal.
            control.MinValue = ClampToInt(Math.Floor(item.Min));
            control.MaxValue = ClampToInt(Math.Ceiling(item.Max));
            control.DefaultText = item.Default;
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Ordinal : AdvUITextBox.DataTypeEnum.Natural;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(LongType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // A long bound outside Int32 is limited to the Int32 range, so the DataType choice
            // below keeps the sign of the bound.
            control.MinValue = ClampToInt(item.Min);
            control.MaxValue = ClampToInt(item.Max);
            control.DefaultText = item.Default;
            // Integer types use Interval for a negative minimum and Integer otherwise, unlike the
            // Ordinal and Natural pair used by the fractional types.
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Interval : AdvUITextBox.DataTypeEnum.Integer;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(IntType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // Int bounds are assigned directly with no clamping. A Min of -10 selects Interval and
            // a Min of 0 selects Integer.
            control.MinValue = item.Min;
            control.MaxValue = item.Max;
            control.DefaultText = item.Default;
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Interval : AdvUITextBox.DataTypeEnum.Integer;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(ShortType item, DataColumn column)
        {
            AdvUITextBox control = new AdvUITextBox();
            control.KeyboardPosition = AdvUITextBox.KeyboardPositionEnum.Auto;
            // Short bounds widen to int without loss.
            control.MinValue = (int)item.Min;
            control.MaxValue = (int)item.Max;
            control.DefaultText = item.Default;
            control.DataType = control.MinValue < 0 ? AdvUITextBox.DataTypeEnum.Interval : AdvUITextBox.DataTypeEnum.Integer;
            control.DataBindings.Add(new ElementBinding("Text", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(EnumType enumType, DataColumn column)
        {
            // An EnumSource of ComTypes gets a COM combo box bound to SelectedCOM, with no item
            // list given here. Every other enum gets a standard combo box over enumType.Items.
            if (enumType.EnumSource == "ComTypes")
            {
                CbHardwareConfiguration.AdvUICOMComboBox comboBox = new CbHardwareConfiguration.AdvUICOMComboBox();
                comboBox.AutoColors = true;
                comboBox.DataBindings.Add(new ElementBinding("SelectedCOM", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
                return comboBox;                
            }
            else
            {
                AdvUIComboBox comboBox = new AdvUIComboBox();
                comboBox.DataBindings.Add(new ElementBinding("SelectedValue", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
                comboBox.DisplayMember = "Translated";
                comboBox.ValueMember = "Value";
                comboBox.DataSource = enumType.Items;            
                return comboBox;
            }
        }
        private static UIControl CreateItem(BoolType item, DataColumn column)
        {
            AdvUICheckBox control = new AdvUICheckBox();
            // The column value binds to the check box's Checked property.
            control.DataBindings.Add(new ElementBinding("Checked", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            return control;
        }
        private static UIControl CreateItem(LocalServiceType item, DataColumn column)
        {
            AdvUIComboBox control = new AdvUIComboBox();
            // Binds SelectedItem rather than SelectedValue, and fills StringData with the service
            // items as an array.
            control.DataBindings.Add(new ElementBinding("SelectedItem", column.ColumnName, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            control.StringData = item.Items.ToArray();
            return control;
        }
    }
}
