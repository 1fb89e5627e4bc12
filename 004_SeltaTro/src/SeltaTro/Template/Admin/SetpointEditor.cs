/*
 * Edits one setpoint DataRow in place. Button handlers write straight into the row held in
 * Setpoint, and the values come from frmDialog prompts for numbers, strings or a gallery choice.
 * When the panel's OnShown event fires, null state and weight columns are set to 0, and
 * RefreshDisplay then fills every button and shows or hides controls by Mode and the two state
 * indexes. Handlers that change Mode, a state or the command call RefreshDisplay again so
 * visibility follows; the number, weight, scale and delay handlers update only their own button
 * text. Setpoint must be assigned before the panel is shown, because only RefreshDisplay checks it
 * for null.
 */
using System;

using System.ComponentModel;
using System.Drawing;

using System.Data;

using System.Windows.Forms;

using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
	public class SetpointEditor : AdminPanel
	{
		private Label3D label3D3;
		private Label3D label3D2;
		private Label3D label3D1;
		private Button btnActiveOn;
		private Button btnMode;
		private Button btnNumber;
		private Label3D label3D4;
		private Button btnActiveDelay;
		private Label3D label3D5;
		private Button btnInactiveDelay;
		private Label3D label3D6;
		private Button btnActiveMacro;
		private Label3D label3D7;
		private Button btnInactiveOn;
		private Label3D label3D8;
		private Button btnWeight1;
		private Label3D label3D9;
		private Button btnWeight3;
		private Label3D label3D10;
		private Button btnInactiveMacro;
		private Label3D label3D11;
		private Button btnCommand;
		private Label3D label3D12;
		private Button btnScale;
		private Button btnWeight2;
		private Button btnWeight4;
		private Label3D label3D13;
		private Label3D label3D14;
		/// <summary>
		/// Cached Mode column: 0 is shown as Input and any other value as Output.
		/// </summary>
		private int mode;
		/// <summary>
		/// Cached Number column; RefreshDisplay reads it as an integer, but btnNumber_Click stores
		/// the dialog's double unrounded.
		/// </summary>
		private double number;

		public DataRow Setpoint { get; set; }

		/// <summary>
		/// Indexed by the ActiveOn and InactiveOn columns, so those columns must stay within 0 to
		/// 7.
		/// </summary>
		private string[] states = new string[] { "Never", "Motion", "Stable", "Above", "Below", "Between", "Outside", "Always" };
		/// <summary>
		/// The array index is the stored RemoteCommand value and also the gallery's Value column.
		/// </summary>
		private string[] commands = new string[] { "None", "Zero", "Tare" };

		public SetpointEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The zero defaults are needed because RefreshDisplay and the weight handlers convert
		/// these columns with no null check, and Convert throws on DBNull.
		/// </summary>
		private void SetpointEditor_OnShown()
		{
			if( Setpoint.IsNull("ActiveOn") ) Setpoint["ActiveOn"] = 0;
			if( Setpoint.IsNull("InactiveOn") ) Setpoint["InactiveOn"] = 0;
			if( Setpoint.IsNull("Weight1") ) Setpoint["Weight1"] = 0;
			if( Setpoint.IsNull("Weight2") ) Setpoint["Weight2"] = 0;
			if( Setpoint.IsNull("Weight3") ) Setpoint["Weight3"] = 0;
			if( Setpoint.IsNull("Weight4") ) Setpoint["Weight4"] = 0;

			RefreshDisplay();
		}

		private void RefreshDisplay()
		{
			if( Setpoint == null ) return;

			// Convert.ToInt32 rounds a stored double half to even, so 2.6 shows as 3 and 2.5 as 2.
			number = Convert.ToInt32( Setpoint["Number"] );
			btnNumber.Text = number.ToString();

			mode = Convert.ToInt32( Setpoint["Mode"] );
			if( mode == 0 ) btnMode.Text = "Input";
			else btnMode.Text = "Output";
			// Output mode (1) shows the state editors, while input mode (0) shows the Remote
			// Command editor instead.
			label3D3.Visible = mode == 1;
			label3D7.Visible = mode == 1;
			btnActiveOn.Visible = mode == 1;
			btnInactiveOn.Visible = mode == 1;
			label3D11.Visible = mode == 0;
			btnCommand.Visible = mode == 0;

			int active = Convert.ToInt32( Setpoint["ActiveOn"] );
			int inactive = Convert.ToInt32( Setpoint["InactiveOn"] );
			// Example: ActiveOn 3 (Above) shows Weight1 only, 5 (Between) shows Weight1 and
			// Weight2, and 7 (Always) shows neither.
			btnWeight1.Visible = (mode == 1 && active > 2 && active < 7);
			btnWeight2.Visible = (mode == 1 && active > 4 && active < 7);
			btnWeight3.Visible = (mode == 1 && inactive > 2 && inactive < 7);
			btnWeight4.Visible = (mode == 1 && inactive > 4 && inactive < 7);
			label3D13.Visible = (mode == 1 && active > 4 && active < 7);
			label3D14.Visible = (mode == 1 && inactive > 4 && inactive < 7);
			label3D8.Visible = (mode == 1 && active > 2 && active < 7);
			label3D9.Visible = (mode == 1 && inactive > 2 && inactive < 7);

			// A stored index outside 0 to 7 throws here.
			btnActiveOn.Text = states[Convert.ToInt32( Setpoint["ActiveOn"] )];
			btnInactiveOn.Text = states[Convert.ToInt32( Setpoint["InactiveOn"] )];

			btnWeight1.Text = Convert.ToDouble( Setpoint["Weight1"] ).ToString();
			btnWeight2.Text = Convert.ToDouble( Setpoint["Weight2"] ).ToString();
			btnWeight3.Text = Convert.ToDouble( Setpoint["Weight3"] ).ToString();
			btnWeight4.Text = Convert.ToDouble( Setpoint["Weight4"] ).ToString();

			// A null delay is displayed as 0 but is not written back to the row.
			if( Setpoint.IsNull( "ActiveDelay" ) ) btnActiveDelay.Text = "0";
			else btnActiveDelay.Text = Convert.ToInt32( Setpoint["ActiveDelay"] ).ToString();

			if( Setpoint.IsNull( "InactiveDelay" ) ) btnInactiveDelay.Text = "0";
			else btnInactiveDelay.Text = Convert.ToInt32( Setpoint["InactiveDelay"] ).ToString();

			// RemoteCommand indexes commands directly; a null is shown as None, but a value outside
			// 0-2 throws here even when the panel is in output mode.
			int val = Setpoint.IsNull( "RemoteCommand" ) ? 0 : Convert.ToInt32( Setpoint["RemoteCommand"] );
			btnCommand.Text = commands[val];

			string s = string.Empty;
			if( !Setpoint.IsNull( "Scale" ) ) {
				s = Setpoint["Scale"].ToString();
			}
			// A null or empty Scale is replaced with the placeholder and written to the row, so
			// displaying alone can modify the setpoint.
			if( string.IsNullOrEmpty( s ) ) {
				s = "SCALE?";
				Setpoint["Scale"] = s;
			}
			btnScale.Text = s;

		}

		private void btnNumber_Click(object sender, EventArgs e)
		{
			try {
				double res = number;
				// The current value goes in by ref, and only an OK result replaces the field, the
				// row column and the button text.
				if( frmDialog.Instance.GetNumericValue( "Input / Output Number", ref res ) == DialogResult.OK ) {
					number = res;
					Setpoint["Number"] = res;
					btnNumber.Text = res.ToString();
				}
			} catch( Exception ex ) {
				ErrorDialog.ShowException( ex );
			}
		}

		private void btnMode_Click(object sender, EventArgs e)
		{
			try {
				// Any stored mode other than 0 toggles to 0, so values settle into 0 or 1.
				if( mode == 0 ) mode = 1;
				else mode = 0;
				Setpoint["Mode"] = mode;
				RefreshDisplay();
			} catch( Exception ex ) {
				ErrorDialog.ShowException( ex );
			}
		}

		private void btnScale_Click(object sender, EventArgs e)
		{
			try {
				string res = btnScale.Text;
				if( frmDialog.Instance.GetStringValue( "Scale Name", ref res ) == DialogResult.OK ) {
					// An empty name confirmed with OK is ignored and the previous name stays.
					if( !string.IsNullOrEmpty( res ) ) {
						btnScale.Text = res;
						Setpoint["Scale"] = res;
					}
				}
			} catch( Exception ex ) {
				ErrorDialog.ShowException( ex );
			}
		}

		private void btnCommand_Click(object sender, EventArgs e)
		{
			// Each gallery row pairs a caption with its array index, so the chosen Value maps
			// straight back into commands when the display refreshes.
			using( DataTable items = new DataTable( "Items" ) ) {
				items.Columns.Add( "Caption", typeof( string ) );
				items.Columns.Add( "Value", typeof( int ) );

				for( int i = 0; i < commands.Length; i++ ) {
					items.Rows.Add( commands[i], i );
				}

				int val = (int)frmDialog.Instance.ShowGallery( items, "Remote Command", "Caption", "Value" );
				Setpoint["RemoteCommand"] = val;

				RefreshDisplay();
			}
		}

		/// <summary>
		/// The column holds the Guid of a Sequences row. When the column is null or Guid.Empty, a
		/// new row is inserted and its Guid is stored before the step editor opens, so a sequence
		/// exists even if no steps are added.
		/// </summary>
		private void EditSteps( string ColumnName )
		{
			try {

				Guid id = Guid.Empty;
				if( !Setpoint.IsNull( ColumnName ) ) id = (Guid)Setpoint[ColumnName];
				if( id == Guid.Empty ) {
					id = Guid.NewGuid();
					ZendaliaApplication.Session.ExecSQL( "INSERT INTO [Sequences] (Oid) VALUES (@Param1)", id );
					Setpoint[ColumnName] = id;
				}

				// The manager is disposed once PopupDlg.ShowPanel returns.
				using( StepManager manager = new StepManager() ) {
					manager.SequenceId = id;
					manager.Caption = "Steps";
					PopupDlg.ShowPanel( manager );
				}

			} catch( Exception ex ) {
				ErrorDialog.ShowException( ex );
			}
		}

		private void btnActiveMacro_Click(object sender, EventArgs e)
		{
			EditSteps( "ActiveMacro" );
		}

		private void btnInactiveMacro_Click( object sender, EventArgs e )
		{
			EditSteps( "InactiveMacro" );
		}

		private void btnActiveOn_Click(object sender, EventArgs e)
		{
			// Cycles through states; from 7 (Always), 7 + 1 = 8 reaches states.Length and wraps to
			// 0 (Never).
			int state = Convert.ToInt32( Setpoint["ActiveOn"] ) + 1;
			if( state >= states.Length ) state = 0;
			Setpoint["ActiveOn"] = state;
			RefreshDisplay();
		}

		private void btnInactiveOn_Click(object sender, EventArgs e)
		{
			int state = Convert.ToInt32( Setpoint["InactiveOn"] ) + 1;
			if( state >= states.Length ) state = 0;
			Setpoint["InactiveOn"] = state;
			RefreshDisplay();
		}

		private void btnWeight1_Click(object sender, EventArgs e)
		{
			// The column is non-null here because OnShown set a null weight to 0.
			double val = Convert.ToDouble( Setpoint["Weight1"] );
			if( frmDialog.Instance.GetNumericValue( "Weight", ref val ) == DialogResult.OK ) {
				btnWeight1.Text = val.ToString();
				Setpoint["Weight1"] = val;
			}
		}

		private void btnWeight2_Click(object sender, EventArgs e)
		{
			double val = Convert.ToDouble( Setpoint["Weight2"] );
			if( frmDialog.Instance.GetNumericValue( "Weight", ref val ) == DialogResult.OK ) {
				btnWeight2.Text = val.ToString();
				Setpoint["Weight2"] = val;
			}
		}

		private void btnWeight3_Click(object sender, EventArgs e)
		{
			double val = Convert.ToDouble( Setpoint["Weight3"] );
			if( frmDialog.Instance.GetNumericValue( "Weight", ref val ) == DialogResult.OK ) {
				btnWeight3.Text = val.ToString();
				Setpoint["Weight3"] = val;
			}
		}

		private void btnWeight4_Click(object sender, EventArgs e)
		{
			double val = Convert.ToDouble( Setpoint["Weight4"] );
			if( frmDialog.Instance.GetNumericValue( "Weight", ref val ) == DialogResult.OK ) {
				btnWeight4.Text = val.ToString();
				Setpoint["Weight4"] = val;
			}
		}

		private void btnActiveDelay_Click(object sender, EventArgs e)
		{
			try {
				double val = 0;
				if( !Setpoint.IsNull( "ActiveDelay" ) ) {
					val = Convert.ToInt32( Setpoint["ActiveDelay"] );
				}
				if( frmDialog.Instance.GetNumericValue( "Active Delay", ref val ) == DialogResult.OK ) {
					btnActiveDelay.Text = val.ToString();
					// The dialog's double is truncated to int for storage, so 2.9 is stored as 2
					// while the button shows 2.9 until the next refresh.
					Setpoint["ActiveDelay"] = (int)val;
				}
			} catch( Exception ex ) {
				// Only the exception message is shown, unlike the ShowException calls in the other
				// handlers.
				ErrorDialog.ShowError( ex.Message );
			}
		}

		private void btnInactiveDelay_Click(object sender, EventArgs e)
		{
			try {
				double val = 0;
				// A null delay starts the prompt at 0.
				if( !Setpoint.IsNull( "InactiveDelay" ) ) val = Convert.ToInt32( Setpoint["InactiveDelay"] );
				if( frmDialog.Instance.GetNumericValue( "Inactive Delay", ref val ) == DialogResult.OK ) {
					btnInactiveDelay.Text = val.ToString();
					Setpoint["InactiveDelay"] = (int)val;
				}
			} catch( Exception ex ) {
				ErrorDialog.ShowError( ex.Message );
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from a finalizer.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.label3D3 = new SeltaTro.Controls.Label3D();
			this.label3D2 = new SeltaTro.Controls.Label3D();
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.btnActiveOn = new System.Windows.Forms.Button();
			this.btnMode = new System.Windows.Forms.Button();
			this.btnNumber = new System.Windows.Forms.Button();
			this.label3D4 = new SeltaTro.Controls.Label3D();
			this.btnActiveDelay = new System.Windows.Forms.Button();
			this.label3D5 = new SeltaTro.Controls.Label3D();
			this.btnInactiveDelay = new System.Windows.Forms.Button();
			this.label3D6 = new SeltaTro.Controls.Label3D();
			this.btnActiveMacro = new System.Windows.Forms.Button();
			this.label3D7 = new SeltaTro.Controls.Label3D();
			this.btnInactiveOn = new System.Windows.Forms.Button();
			this.label3D8 = new SeltaTro.Controls.Label3D();
			this.btnWeight1 = new System.Windows.Forms.Button();
			this.label3D9 = new SeltaTro.Controls.Label3D();
			this.btnWeight3 = new System.Windows.Forms.Button();
			this.label3D10 = new SeltaTro.Controls.Label3D();
			this.btnInactiveMacro = new System.Windows.Forms.Button();
			this.label3D11 = new SeltaTro.Controls.Label3D();
			this.btnCommand = new System.Windows.Forms.Button();
			this.label3D12 = new SeltaTro.Controls.Label3D();
			this.btnScale = new System.Windows.Forms.Button();
			this.btnWeight2 = new System.Windows.Forms.Button();
			this.btnWeight4 = new System.Windows.Forms.Button();
			this.label3D13 = new SeltaTro.Controls.Label3D();
			this.label3D14 = new SeltaTro.Controls.Label3D();
			this.SuspendLayout();
			// 
			// label3D3
			// 
			this.label3D3.BackColor = System.Drawing.Color.Transparent;
			this.label3D3.BorderColor = System.Drawing.Color.Black;
			this.label3D3.BorderWidth = 0;
			this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D3.ForeColor = System.Drawing.Color.Black;
			this.label3D3.HighlightColor = System.Drawing.Color.White;
			this.label3D3.Location = new System.Drawing.Point(73, 87);
			this.label3D3.Name = "label3D3";
			this.label3D3.Offset = 2;
			this.label3D3.Rotation = 0;
			this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D3.Size = new System.Drawing.Size(101, 30);
			this.label3D3.TabIndex = 24;
			this.label3D3.Text = "Active On";
			this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.Transparent;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D2.ForeColor = System.Drawing.Color.Black;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(76, 3);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 2;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D2.Size = new System.Drawing.Size(101, 30);
			this.label3D2.TabIndex = 23;
			this.label3D2.Text = "Mode";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.Transparent;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 0;
			this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D1.ForeColor = System.Drawing.Color.Black;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(3, 3);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 2;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D1.Size = new System.Drawing.Size(67, 30);
			this.label3D1.TabIndex = 22;
			this.label3D1.Text = "No.";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnActiveOn
			// 
			this.btnActiveOn.BackColor = System.Drawing.Color.Silver;
			this.btnActiveOn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnActiveOn.Location = new System.Drawing.Point(76, 123);
			this.btnActiveOn.Name = "btnActiveOn";
			this.btnActiveOn.Size = new System.Drawing.Size(157, 42);
			this.btnActiveOn.TabIndex = 21;
			this.btnActiveOn.Text = "Above";
			this.btnActiveOn.Click += new System.EventHandler(this.btnActiveOn_Click);
			// 
			// btnMode
			// 
			this.btnMode.BackColor = System.Drawing.Color.Silver;
			this.btnMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnMode.Location = new System.Drawing.Point(76, 39);
			this.btnMode.Name = "btnMode";
			this.btnMode.Size = new System.Drawing.Size(114, 42);
			this.btnMode.TabIndex = 20;
			this.btnMode.Text = "Output";
			this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
			// 
			// btnNumber
			// 
			this.btnNumber.BackColor = System.Drawing.Color.Silver;
			this.btnNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnNumber.Location = new System.Drawing.Point(3, 39);
			this.btnNumber.Name = "btnNumber";
			this.btnNumber.Size = new System.Drawing.Size(67, 42);
			this.btnNumber.TabIndex = 19;
			this.btnNumber.Click += new System.EventHandler(this.btnNumber_Click);
			// 
			// label3D4
			// 
			this.label3D4.BackColor = System.Drawing.Color.Transparent;
			this.label3D4.BorderColor = System.Drawing.Color.Black;
			this.label3D4.BorderWidth = 0;
			this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D4.ForeColor = System.Drawing.Color.Black;
			this.label3D4.HighlightColor = System.Drawing.Color.White;
			this.label3D4.Location = new System.Drawing.Point(3, 87);
			this.label3D4.Name = "label3D4";
			this.label3D4.Offset = 2;
			this.label3D4.Rotation = 0;
			this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D4.Size = new System.Drawing.Size(67, 30);
			this.label3D4.TabIndex = 26;
			this.label3D4.Text = "Delay";
			this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnActiveDelay
			// 
			this.btnActiveDelay.BackColor = System.Drawing.Color.Silver;
			this.btnActiveDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnActiveDelay.Location = new System.Drawing.Point(3, 123);
			this.btnActiveDelay.Name = "btnActiveDelay";
			this.btnActiveDelay.Size = new System.Drawing.Size(67, 42);
			this.btnActiveDelay.TabIndex = 25;
			this.btnActiveDelay.Text = "50";
			this.btnActiveDelay.Click += new System.EventHandler(this.btnActiveDelay_Click);
			// 
			// label3D5
			// 
			this.label3D5.BackColor = System.Drawing.Color.Transparent;
			this.label3D5.BorderColor = System.Drawing.Color.Black;
			this.label3D5.BorderWidth = 0;
			this.label3D5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D5.ForeColor = System.Drawing.Color.Black;
			this.label3D5.HighlightColor = System.Drawing.Color.White;
			this.label3D5.Location = new System.Drawing.Point(3, 170);
			this.label3D5.Name = "label3D5";
			this.label3D5.Offset = 2;
			this.label3D5.Rotation = 0;
			this.label3D5.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D5.Size = new System.Drawing.Size(67, 30);
			this.label3D5.TabIndex = 28;
			this.label3D5.Text = "Delay";
			this.label3D5.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D5.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnInactiveDelay
			// 
			this.btnInactiveDelay.BackColor = System.Drawing.Color.Silver;
			this.btnInactiveDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnInactiveDelay.Location = new System.Drawing.Point(3, 206);
			this.btnInactiveDelay.Name = "btnInactiveDelay";
			this.btnInactiveDelay.Size = new System.Drawing.Size(67, 42);
			this.btnInactiveDelay.TabIndex = 27;
			this.btnInactiveDelay.Click += new System.EventHandler(this.btnInactiveDelay_Click);
			// 
			// label3D6
			// 
			this.label3D6.BackColor = System.Drawing.Color.Transparent;
			this.label3D6.BorderColor = System.Drawing.Color.Black;
			this.label3D6.BorderWidth = 0;
			this.label3D6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D6.ForeColor = System.Drawing.Color.Black;
			this.label3D6.HighlightColor = System.Drawing.Color.White;
			this.label3D6.Location = new System.Drawing.Point(427, 87);
			this.label3D6.Name = "label3D6";
			this.label3D6.Offset = 2;
			this.label3D6.Rotation = 0;
			this.label3D6.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D6.Size = new System.Drawing.Size(159, 30);
			this.label3D6.TabIndex = 30;
			this.label3D6.Text = "Active Macro";
			this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnActiveMacro
			// 
			this.btnActiveMacro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnActiveMacro.BackColor = System.Drawing.Color.Silver;
			this.btnActiveMacro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnActiveMacro.Location = new System.Drawing.Point(427, 123);
			this.btnActiveMacro.Name = "btnActiveMacro";
			this.btnActiveMacro.Size = new System.Drawing.Size(165, 42);
			this.btnActiveMacro.TabIndex = 29;
			this.btnActiveMacro.Text = "Steps";
			this.btnActiveMacro.Click += new System.EventHandler(this.btnActiveMacro_Click);
			// 
			// label3D7
			// 
			this.label3D7.BackColor = System.Drawing.Color.Transparent;
			this.label3D7.BorderColor = System.Drawing.Color.Black;
			this.label3D7.BorderWidth = 0;
			this.label3D7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D7.ForeColor = System.Drawing.Color.Black;
			this.label3D7.HighlightColor = System.Drawing.Color.White;
			this.label3D7.Location = new System.Drawing.Point(73, 170);
			this.label3D7.Name = "label3D7";
			this.label3D7.Offset = 2;
			this.label3D7.Rotation = 0;
			this.label3D7.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D7.Size = new System.Drawing.Size(101, 30);
			this.label3D7.TabIndex = 32;
			this.label3D7.Text = "Inactive On";
			this.label3D7.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D7.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnInactiveOn
			// 
			this.btnInactiveOn.BackColor = System.Drawing.Color.Silver;
			this.btnInactiveOn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnInactiveOn.Location = new System.Drawing.Point(76, 206);
			this.btnInactiveOn.Name = "btnInactiveOn";
			this.btnInactiveOn.Size = new System.Drawing.Size(157, 42);
			this.btnInactiveOn.TabIndex = 31;
			this.btnInactiveOn.Text = "Below";
			this.btnInactiveOn.Click += new System.EventHandler(this.btnInactiveOn_Click);
			// 
			// label3D8
			// 
			this.label3D8.BackColor = System.Drawing.Color.Transparent;
			this.label3D8.BorderColor = System.Drawing.Color.Black;
			this.label3D8.BorderWidth = 0;
			this.label3D8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D8.ForeColor = System.Drawing.Color.Black;
			this.label3D8.HighlightColor = System.Drawing.Color.White;
			this.label3D8.Location = new System.Drawing.Point(236, 87);
			this.label3D8.Name = "label3D8";
			this.label3D8.Offset = 2;
			this.label3D8.Rotation = 0;
			this.label3D8.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D8.Size = new System.Drawing.Size(92, 30);
			this.label3D8.TabIndex = 34;
			this.label3D8.Text = "Weight";
			this.label3D8.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D8.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnWeight1
			// 
			this.btnWeight1.BackColor = System.Drawing.Color.Silver;
			this.btnWeight1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnWeight1.Location = new System.Drawing.Point(239, 123);
			this.btnWeight1.Name = "btnWeight1";
			this.btnWeight1.Size = new System.Drawing.Size(89, 42);
			this.btnWeight1.TabIndex = 33;
			this.btnWeight1.Text = "32640";
			this.btnWeight1.Click += new System.EventHandler(this.btnWeight1_Click);
			// 
			// label3D9
			// 
			this.label3D9.BackColor = System.Drawing.Color.Transparent;
			this.label3D9.BorderColor = System.Drawing.Color.Black;
			this.label3D9.BorderWidth = 0;
			this.label3D9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D9.ForeColor = System.Drawing.Color.Black;
			this.label3D9.HighlightColor = System.Drawing.Color.White;
			this.label3D9.Location = new System.Drawing.Point(236, 170);
			this.label3D9.Name = "label3D9";
			this.label3D9.Offset = 2;
			this.label3D9.Rotation = 0;
			this.label3D9.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D9.Size = new System.Drawing.Size(92, 30);
			this.label3D9.TabIndex = 36;
			this.label3D9.Text = "Weight";
			this.label3D9.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D9.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnWeight3
			// 
			this.btnWeight3.BackColor = System.Drawing.Color.Silver;
			this.btnWeight3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnWeight3.Location = new System.Drawing.Point(239, 206);
			this.btnWeight3.Name = "btnWeight3";
			this.btnWeight3.Size = new System.Drawing.Size(89, 42);
			this.btnWeight3.TabIndex = 35;
			this.btnWeight3.Text = "12000";
			this.btnWeight3.Click += new System.EventHandler(this.btnWeight3_Click);
			// 
			// label3D10
			// 
			this.label3D10.BackColor = System.Drawing.Color.Transparent;
			this.label3D10.BorderColor = System.Drawing.Color.Black;
			this.label3D10.BorderWidth = 0;
			this.label3D10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D10.ForeColor = System.Drawing.Color.Black;
			this.label3D10.HighlightColor = System.Drawing.Color.White;
			this.label3D10.Location = new System.Drawing.Point(427, 170);
			this.label3D10.Name = "label3D10";
			this.label3D10.Offset = 2;
			this.label3D10.Rotation = 0;
			this.label3D10.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D10.Size = new System.Drawing.Size(159, 30);
			this.label3D10.TabIndex = 38;
			this.label3D10.Text = "Inactive Macro";
			this.label3D10.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D10.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnInactiveMacro
			// 
			this.btnInactiveMacro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnInactiveMacro.BackColor = System.Drawing.Color.Silver;
			this.btnInactiveMacro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnInactiveMacro.Location = new System.Drawing.Point(427, 206);
			this.btnInactiveMacro.Name = "btnInactiveMacro";
			this.btnInactiveMacro.Size = new System.Drawing.Size(165, 42);
			this.btnInactiveMacro.TabIndex = 37;
			this.btnInactiveMacro.Text = "Steps";
			this.btnInactiveMacro.Click += new System.EventHandler(this.btnInactiveMacro_Click);
			// 
			// label3D11
			// 
			this.label3D11.BackColor = System.Drawing.Color.Transparent;
			this.label3D11.BorderColor = System.Drawing.Color.Black;
			this.label3D11.BorderWidth = 0;
			this.label3D11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D11.ForeColor = System.Drawing.Color.Black;
			this.label3D11.HighlightColor = System.Drawing.Color.White;
			this.label3D11.Location = new System.Drawing.Point(367, 3);
			this.label3D11.Name = "label3D11";
			this.label3D11.Offset = 2;
			this.label3D11.Rotation = 0;
			this.label3D11.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D11.Size = new System.Drawing.Size(165, 30);
			this.label3D11.TabIndex = 40;
			this.label3D11.Text = "Remote Command";
			this.label3D11.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D11.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnCommand
			// 
			this.btnCommand.BackColor = System.Drawing.Color.Silver;
			this.btnCommand.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnCommand.Location = new System.Drawing.Point(367, 39);
			this.btnCommand.Name = "btnCommand";
			this.btnCommand.Size = new System.Drawing.Size(165, 42);
			this.btnCommand.TabIndex = 39;
			this.btnCommand.Text = "None";
			this.btnCommand.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// label3D12
			// 
			this.label3D12.BackColor = System.Drawing.Color.Transparent;
			this.label3D12.BorderColor = System.Drawing.Color.Black;
			this.label3D12.BorderWidth = 0;
			this.label3D12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D12.ForeColor = System.Drawing.Color.Black;
			this.label3D12.HighlightColor = System.Drawing.Color.White;
			this.label3D12.Location = new System.Drawing.Point(196, 3);
			this.label3D12.Name = "label3D12";
			this.label3D12.Offset = 2;
			this.label3D12.Rotation = 0;
			this.label3D12.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D12.Size = new System.Drawing.Size(165, 30);
			this.label3D12.TabIndex = 42;
			this.label3D12.Text = "Scale Name";
			this.label3D12.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D12.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// btnScale
			// 
			this.btnScale.BackColor = System.Drawing.Color.Silver;
			this.btnScale.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnScale.Location = new System.Drawing.Point(196, 39);
			this.btnScale.Name = "btnScale";
			this.btnScale.Size = new System.Drawing.Size(165, 42);
			this.btnScale.TabIndex = 41;
			this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
			// 
			// btnWeight2
			// 
			this.btnWeight2.BackColor = System.Drawing.Color.Silver;
			this.btnWeight2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnWeight2.Location = new System.Drawing.Point(334, 123);
			this.btnWeight2.Name = "btnWeight2";
			this.btnWeight2.Size = new System.Drawing.Size(89, 42);
			this.btnWeight2.TabIndex = 43;
			this.btnWeight2.Text = "32640";
			this.btnWeight2.Click += new System.EventHandler(this.btnWeight2_Click);
			// 
			// btnWeight4
			// 
			this.btnWeight4.BackColor = System.Drawing.Color.Silver;
			this.btnWeight4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.btnWeight4.Location = new System.Drawing.Point(334, 206);
			this.btnWeight4.Name = "btnWeight4";
			this.btnWeight4.Size = new System.Drawing.Size(89, 42);
			this.btnWeight4.TabIndex = 44;
			this.btnWeight4.Text = "32640";
			this.btnWeight4.Click += new System.EventHandler(this.btnWeight4_Click);
			// 
			// label3D13
			// 
			this.label3D13.BackColor = System.Drawing.Color.Transparent;
			this.label3D13.BorderColor = System.Drawing.Color.Black;
			this.label3D13.BorderWidth = 0;
			this.label3D13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D13.ForeColor = System.Drawing.Color.Black;
			this.label3D13.HighlightColor = System.Drawing.Color.White;
			this.label3D13.Location = new System.Drawing.Point(335, 87);
			this.label3D13.Name = "label3D13";
			this.label3D13.Offset = 2;
			this.label3D13.Rotation = 0;
			this.label3D13.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D13.Size = new System.Drawing.Size(92, 30);
			this.label3D13.TabIndex = 45;
			this.label3D13.Text = "Weight";
			this.label3D13.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D13.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// label3D14
			// 
			this.label3D14.BackColor = System.Drawing.Color.Transparent;
			this.label3D14.BorderColor = System.Drawing.Color.Black;
			this.label3D14.BorderWidth = 0;
			this.label3D14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D14.ForeColor = System.Drawing.Color.Black;
			this.label3D14.HighlightColor = System.Drawing.Color.White;
			this.label3D14.Location = new System.Drawing.Point(331, 171);
			this.label3D14.Name = "label3D14";
			this.label3D14.Offset = 2;
			this.label3D14.Rotation = 0;
			this.label3D14.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D14.Size = new System.Drawing.Size(92, 30);
			this.label3D14.TabIndex = 46;
			this.label3D14.Text = "Weight";
			this.label3D14.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D14.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// SetpointEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.label3D14);
			this.Controls.Add(this.label3D13);
			this.Controls.Add(this.btnWeight4);
			this.Controls.Add(this.btnWeight2);
			this.Controls.Add(this.label3D12);
			this.Controls.Add(this.btnScale);
			this.Controls.Add(this.label3D11);
			this.Controls.Add(this.btnCommand);
			this.Controls.Add(this.label3D10);
			this.Controls.Add(this.btnInactiveMacro);
			this.Controls.Add(this.label3D9);
			this.Controls.Add(this.btnWeight3);
			this.Controls.Add(this.label3D8);
			this.Controls.Add(this.btnWeight1);
			this.Controls.Add(this.label3D7);
			this.Controls.Add(this.btnInactiveOn);
			this.Controls.Add(this.label3D6);
			this.Controls.Add(this.btnActiveMacro);
			this.Controls.Add(this.label3D5);
			this.Controls.Add(this.btnInactiveDelay);
			this.Controls.Add(this.label3D4);
			this.Controls.Add(this.btnActiveDelay);
			this.Controls.Add(this.label3D3);
			this.Controls.Add(this.label3D2);
			this.Controls.Add(this.label3D1);
			this.Controls.Add(this.btnActiveOn);
			this.Controls.Add(this.btnMode);
			this.Controls.Add(this.btnNumber);
			this.Name = "SetpointEditor";
			this.Size = new System.Drawing.Size(601, 374);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.SetpointEditor_OnShown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
