/*
 * Builds a popup admin menu for one named scale as a gallery of buttons. Each button carries an
 * integer value, and the click handler switches on that value to call ScaleManager operations. The
 * gallery is filled when the panel is shown. Actions that finish a job call Close, which confirms
 * the hosting PopupDlg. Zeroing can wait on a one-second countdown timer, and unit captions are
 * refreshed through a short one-shot timer.
 */
namespace SeltaTro.Template.Admin
{
	using SeltaTro.Garvevo;
	using SeltaTro.Controls;
	using SeltaTro.Forms;
	using SeltaTro.Template.Forms;
	using SeltaTro.Utility;

    public class ScaleMenu : PopupPanel
    {
        private GalleryControl galleryControl1;
        private System.Windows.Forms.Timer tmrZero;
        private System.Windows.Forms.Timer tmrUnits;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.galleryControl1 = new SeltaTro.Controls.GalleryControl();
            this.tmrZero = new System.Windows.Forms.Timer();
            this.tmrUnits = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // galleryControl1
            // 
            this.galleryControl1.ArrowColor = System.Drawing.Color.Black;
            this.galleryControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.galleryControl1.ArrowColorPressed = System.Drawing.Color.Green;
            this.galleryControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.galleryControl1.BorderColor = System.Drawing.Color.Black;
            this.galleryControl1.BorderWidth = 0;
            this.galleryControl1.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.galleryControl1.ButtonBorderWidth = 1;
            this.galleryControl1.ButtonColor = System.Drawing.Color.White;
            this.galleryControl1.ButtonColorPressed = System.Drawing.Color.Black;
            this.galleryControl1.Columns = 4;
            this.galleryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryControl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.galleryControl1.HighlightColor = System.Drawing.Color.White;
            this.galleryControl1.Images = null;
            this.galleryControl1.Location = new System.Drawing.Point(0, 0);
            this.galleryControl1.MultiSelect = false;
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Rows = 2;
            this.galleryControl1.SelectedPage = 0;
            this.galleryControl1.ShadowColor = System.Drawing.Color.Empty;
            this.galleryControl1.ShadowDepth = 0;
            this.galleryControl1.Size = new System.Drawing.Size(444, 313);
            this.galleryControl1.Spacing = 4;
            this.galleryControl1.TabIndex = 0;
            this.galleryControl1.Text = "galleryControl1";
            this.galleryControl1.TextColor = System.Drawing.Color.Black;
            this.galleryControl1.TextColorPressed = System.Drawing.Color.White;
            this.galleryControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            this.galleryControl1.ItemClicked += new SeltaTro.Controls.GalleryControl.ItemClickedHandler(this.galleryControl1_ItemClicked);
            // 
            // tmrZero
            // 
            this.tmrZero.Interval = 1000;
            this.tmrZero.Tick += new System.EventHandler(this.tmrZero_Tick);
            // 
            // tmrUnits
            // 
            this.tmrUnits.Interval = 250;
            this.tmrUnits.Tick += new System.EventHandler(this.tmrUnits_Tick);
            // 
            // ScaleMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.galleryControl1);
            this.Name = "ScaleMenu";
            this.Size = new System.Drawing.Size(444, 313);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ScaleMenu_OnShown);
            this.ResumeLayout(false);
        }

		private string _ScaleName;
		public string ScaleName 
		{
			get
			{
				return _ScaleName;
			}
			set
			{
				_ScaleName = value;
				// Setting the name also retitles the panel, so "A" gives "Scale A".
				Caption = string.Format("Scale {0}", value);
			}
		}

        public ScaleMenu()
        {
            InitializeComponent();
        }

		private void ScaleMenu_OnShown()
		{
			try
			{
				galleryControl1.AddItem("About", Aurora.Properties.Resources.info, 0);
				ScaleManager.ScaleList();
				galleryControl1.AddItem("Select Scale", Aurora.Properties.Resources.balance, 1);
				galleryControl1.AddItem("Zero", Aurora.Properties.Resources.Zero, 3);
			}
			catch (System.Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		private void galleryControl1_ItemClicked(object sender, GalleryItem item)
		{
			try
			{
				// Item values are the integers passed as the third AddItem argument, and any value
				// not matched here reports "Not implemented".
				switch ((int)item.Value)
				{
					case 0: // About
						frmDialog.Instance.ShowMessage("About", Admin.AppPicker.StartApplication);
						break;
					
					case 1: // Select Scale
						ScaleName = ScaleManager.SelectScale(ScaleName);
						UpdateUnits();
						break;

					case 2: // Change Units of measure
						ScaleManager.ChangeUnits(ScaleName);
						UpdateUnits();
						break;

					case 3: // Zero
						ZeroScale();
						break;

					case 4: // Auto Tare
						ScaleManager.AutoTare(ScaleName);
						Close();
						break;

					case 5: // Tare
						DoTare();
						break;

					case 6: // Clear Tare
						ScaleManager.ClearTare(ScaleName);
						Close();
						break;

					default:
						ErrorDialog.ShowError("Not implemented");
						break;
				}
			}
			catch (System.Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		private void DoTare()
		{
			double Weight = 0;
			if (frmDialog.Instance.GetNumericValue("Manual Tare", ref Weight) == System.Windows.Forms.DialogResult.OK)
			{
				ScaleManager.SetTareWeight(ScaleName, Weight);
				Close();
			}
		}

		private void ZeroScale()
		{
			// Scales listed by the transmitter are zeroed directly, with no load limit or
			// countdown, and the menu is not closed.
			if (SeltaTro.Template.Code.Transmitter.Scales.ContainsKey(ScaleName))
			{
				ScaleManager.Zero(ScaleName);
			}
			else
			{
				// The setting is a percentage with a default of 50, so a max load of 100 gives a
				// limit of 100 * 0.5 = 50, and a gross of 60 is refused.
				double ZeroPercent = LocalSettings.ReadDouble("ScaleControl", "ZeroPercent", 50) / 100;
				double Gross = ScaleManager.Gross(ScaleName);
				double ZeroLimit = ScaleManager.GetMaxLoad(ScaleName) * ZeroPercent;
				if (Gross > ZeroLimit)
				{
					ErrorDialog.ShowError(string.Format("Cannot zero off more than {0} {1}", ZeroLimit, ScaleManager.GetUnits(ScaleName)));
					return;
				}
				// A positive setting starts a countdown in seconds shown in the message dialog,
				// while zero or less zeroes the scale at once.
				ZeroTimer = LocalSettings.ReadInt("Zero", "Timer", 0);
				if (ZeroTimer > 0)
				{
					MsgDlg.Instance.Caption = ZeroTimer.ToString();
					MsgDlg.Instance.Show();
					tmrZero.Enabled = true;
				}
				else
				{
					ScaleManager.Zero(ScaleName);
					Close();
				}
			}
		}

		/// <summary>
		/// Seconds left in the zero countdown, set by ZeroScale and decremented by tmrZero.
		/// </summary>
		private int ZeroTimer;

		private void tmrZero_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Starting from 3, the dialog shows 3, then 2 and 1 on the next ticks, and the
				// third tick zeroes the scale about three seconds after the start.
				ZeroTimer--;
				if (ZeroTimer > 0)
				{
					MsgDlg.Instance.Caption = ZeroTimer.ToString();
				}
				else
				{
					tmrZero.Enabled = false;
					MsgDlg.Instance.Hide();
					ScaleManager.Zero(ScaleName);
					Close();
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
		}

		private void Close()
		{
			System.Windows.Forms.Control Popup = this.FindForm();
			// Only a hosting PopupDlg is confirmed; under any other form the menu stays open.
			if (Popup != null && Popup is PopupDlg)
			{
				(Popup as PopupDlg).Confirm();
			}
		}

		private void UpdateUnits()
		{
			// Captions are rewritten on a later timer tick rather than inside the click handler.
			tmrUnits.Enabled = true;
		}

		private void tmrUnits_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The timer is disabled first so each UpdateUnits call gives a single refresh, and
				// any error during the refresh is ignored.
				tmrUnits.Enabled = false;
				foreach (GalleryItem Item in galleryControl1.Items)
				{
					switch ((int)Item.Value)
					{
						case 2:
							Item.Caption = ScaleManager.GetUnits(ScaleName);
							break;
					}
				}
				galleryControl1.Refresh();
			}
			catch {}
		}
	}
}
