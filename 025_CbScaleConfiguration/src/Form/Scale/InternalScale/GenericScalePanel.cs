namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using System;
    using System.Windows.Forms;
    using Renvaren.UIElements;
	using DorteTor.AdvUIControls;

    /// <summary>
    /// Class that defines the GenericScalePanel
    /// </summary>
    internal partial class GenericScalePanel : UIUserPanel
    {
		#region PUBLIC METHOD
		
		/// <summary>
		/// Initiates the GenericScalePanel.
		/// </summary>
        public GenericScalePanel()
        {
            InitializeComponent();
        }

		#endregion

		#region PUBLIC FUNCTIONS

		/// <summary>
		/// Function to initalize local control
		/// </summary>
		/// <param name="keyboard">Keyboard</param>
		public void InitKeyboard(AdvKeyboard keyboard)
		{
			this.uiTextBoxWeight.SetVirtualKeyboard(keyboard);
		}

		#endregion

		#region PUBLIC DELEGATE

		/// <summary>
		/// Generates the ButtonCalibrate_Click event.
		/// </summary>
		public event EventHandler ButtonCalibrate_Click = null;

		#endregion

		#region EVENT FUNCTIONS

		/// <summary>
		/// Event to catch the click action on the control ButtonCalibrate.
		/// </summary>
		/// <param name="sender">Object that received the event.</param>
		/// <param name="e">Handler related to the event.</param>
		private void uiButtonCalibrate_Click(object sender, UIMouseEventArgs e)
		{
			// Verify if exits the method
			if (ButtonCalibrate_Click != null)
			{ 
				// Execute the object
				this.ButtonCalibrate_Click(this, null);
			}
		}

		#endregion

		#region PUBLIC PROPERTIES

		public string ParamName
		{
			set
			{
				this.uiLabelParamName.Text = value;
			}
			get
			{
				return this.uiLabelParamName.Text;
			}
		}

		public string WeightName
		{
			set
			{
				this.uiLabelWeight.Text = value;
			}
			get
			{
				return this.uiLabelWeight.Text;
			}
		}

		public string WeightValue
		{
			set
			{
				this.uiTextBoxWeight.Text = value;
			}
			get
			{
				return this.uiTextBoxWeight.Text;
			}
		}

		/// <summary>
		/// Focusability is switched together with Enabled so a disabled weight box cannot take
		/// focus.
		/// </summary>
		public bool WeightEnabled
		{
			set 
			{
				this.uiTextBoxWeight.Enabled = value;
				this.uiTextBoxWeight.IsFocusable = value; 
			}
			get
			{
				return this.uiTextBoxWeight.Enabled;
			}

		}

		public string PointsValue
		{
			set
			{
				this.uiTextBoxPoints.Text = value;
			}
			get
			{
				return this.uiTextBoxPoints.Text;
			}
		}

		/// <summary>
		/// Enables or disables the whole panel, not only the calibrate button, so the weight box
		/// follows it too.
		/// </summary>
		public bool EnableButton
		{
			set
			{
				this.Enabled = value;
			}
			get
			{
				return this.Enabled;
			}
		}

		public AdvUITextBox.KeyboardPositionEnum WeightKeyboardPosition
        {
            get { return uiTextBoxWeight.KeyboardPosition; }
            set { uiTextBoxWeight.KeyboardPosition = value; }
        }
		#endregion

		/// <summary>
		/// These ShouldSerialize methods return false so the designer never writes these texts into
		/// InitializeComponent; the values come only from code at run time.
		/// </summary>
		public bool ShouldSerializeWeightName()
		{
			return false;
		}

		public bool ShouldSerializeParamName()
		{
			return false;
		}
		
		public bool ShouldSerializeWeightValue()
		{
			return false;
		}

		public bool ShouldSerializePointsValue()
		{
			return false;
		}

	}
}
