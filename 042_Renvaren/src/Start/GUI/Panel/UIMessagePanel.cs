/*
 * Shows a titled message with two progress bars driven by Ionic.Zip progress events.
 * ProgressDelegate is the single update path: it sets the file-name label, a byte-level bar for
 * the current entry and an entry-count bar, then repaints. Setting Message and calling
 * ForceCompleteView both route through it with events built by ZipProgress.Event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Renvaren.UIElements;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.CommonControls;

namespace Start.GUI.Panel
{
	public class UIMessagePanel : UIUserPanel
	{
		private IContainer components;
		private UIGridPanel uiGridPanel1;
		private UIGridPanel uiGridPanel4;
		private UILabel pLblTitle;
		private UIProgressBar uiProgressBar;
		private UILabel pLblName;
		private UILabel pLblMessage;
		private UIProgressBar uiOverallProgressBar;

		public UIMessagePanel()
		{
			InitializeComponent();
            pLblName.Visible = true;
            uiProgressBar.Visible = true;
            // Starts empty with a maximum of 1, the same minimum ProgressDelegate keeps.
            uiProgressBar.Maximum = 1;
            uiProgressBar.Value = 0;

            uiOverallProgressBar.Visible = true;
            uiOverallProgressBar.Maximum = 1;
            uiOverallProgressBar.Value = 0;
        }

        public string Title
        {
            set { pLblTitle.Text = value; }
            get { return pLblTitle.Text; }
        }

        public string Message
        {
            set
            {
                pLblMessage.Text = value;
                // Also feeds an event built from the text into ProgressDelegate, so the labels and
                // bars update and the panel repaints along with the message.
                ProgressDelegate(null, ZipProgress.Event(value));
            }
            get { return pLblMessage.Text; }
        }

        public void ForceCompleteView()
        {
            // Reading_Completed falls into the completion case, filling both bars to 100 of 100.
            ProgressDelegate(null, ZipProgress.Event(null, Ionic.Zip.ZipProgressEventType.Reading_Completed));
        }

        public string ProgressInfo
        {
            set { pLblName.Text = value; }
        }

        public int ProgressBarValue
        {
            set { uiProgressBar.Value = value; }
        }

        /// <summary>
        /// Name of the current entry without its directory part, or empty when the event carries no
        /// entry.
        /// </summary>
        private string _currentFile = string.Empty;

        public void ProgressDelegate(Object sender, Ionic.Zip.ZipProgressEventArgs args)
        {
            switch (args.EventType)
            {
                case Ionic.Zip.ZipProgressEventType.Reading_Completed:
                case Ionic.Zip.ZipProgressEventType.Adding_Completed:
                case Ionic.Zip.ZipProgressEventType.Extracting_AfterExtractAll:
                case Ionic.Zip.ZipProgressEventType.Saving_Completed:
                    uiProgressBar.Maximum = 100;
                    uiProgressBar.Value = 100;

                    uiOverallProgressBar.Maximum = 100;
                    uiOverallProgressBar.Value = 100;
                    break;

                // ZipProgress.Info is used as an event type; it shows the archive name rather than
                // an entry name.
                case ZipProgress.Info:
                    pLblName.Visible = true;
                    pLblName.Text = args.ArchiveName;
                    break;

                case Ionic.Zip.ZipProgressEventType.Error_Saving:
                default:
                    if (args.CurrentEntry == null)
                        pLblName.Text = _currentFile = string.Empty;
                    else
                    {
                        // For "docs/sub\a.txt" the last separator is at index 8, so the substring
                        // from 9 gives "a.txt". With no separator the index is -1 and the whole
                        // name is kept.
                        int nPos = args.CurrentEntry.FileName.LastIndexOfAny(@"/\".ToCharArray());
                        _currentFile = args.CurrentEntry.FileName.Substring(nPos + 1, args.CurrentEntry.FileName.Length - nPos - 1);
                        pLblName.Text = _currentFile;
                    }

                    // Above 5,000,000 bytes, maximum and value are both divided by 1000 under the
                    // same test, so the ratio holds. For example, 12,000,000 total with 3,000,000
                    // sent gives 3000 of 12000.
                    uiProgressBar.Maximum = (int)(args.TotalBytesToTransfer > 5000000 ? args.TotalBytesToTransfer / 1000 : args.TotalBytesToTransfer);
                    uiProgressBar.Value = (int)(args.TotalBytesToTransfer  > 5000000 ? args.BytesTransferred / 1000 : args.BytesTransferred);

                    uiOverallProgressBar.Maximum = args.EntriesTotal;
                    uiOverallProgressBar.Value = ZipProgress.EntriesProcessed(args);

                    // A zero total is raised to 1.
                    if (uiProgressBar.Maximum <= 0)
                        uiProgressBar.Maximum = 1;
                    if (uiOverallProgressBar.Maximum <= 0)
                        uiOverallProgressBar.Maximum = 1;
                    break;
            }

            // Repaints at once so each event shows.
            Refresh();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds an 11-row grid: the title goes in row 1, the message in row 3 (which takes the
		/// remaining height), the file name in row 5 and the bars in rows 7 and 9, with fixed
		/// spacer rows between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiGridPanel1 = new UIGridPanel();
			this.uiGridPanel4 = new UIGridPanel();
			this.pLblTitle = new UILabel();
			this.uiProgressBar = new UIProgressBar();
			this.pLblName = new UILabel();
			this.pLblMessage = new UILabel();
			this.uiOverallProgressBar = new UIProgressBar();
			this.SuspendLayout();
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
			this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 7);
			this.uiGridPanel1.Children.Add(this.pLblName, 0, 5);
			this.uiGridPanel1.Children.Add(this.pLblMessage, 0, 3);
			this.uiGridPanel1.Children.Add(this.uiOverallProgressBar, 0, 9);
			this.uiGridPanel1.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 400);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(20D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(30D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(5D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40D, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10D, GridLineValueType.Absolute, true));
			// 
			// uiGridPanel4
			// 
			this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
			this.uiGridPanel4.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
			this.uiGridPanel4.Columns.Add(new GridLinePosition(50D, GridLineValueType.Percentage, true));
			this.uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
			this.uiGridPanel4.TabIndex = 2;
			// 
			// pLblTitle
			// 
			this.pLblTitle.AutoSize = false;
			this.pLblTitle.BackColor = Color.FromArgb(48, 105, 161);
			this.pLblTitle.Font = new Font("Roboto", 14F, FontStyle.Regular);
			this.pLblTitle.ForeColor = Color.LightSteelBlue;
			this.pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.RoundedCornerRadius = 5;
			this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
			this.pLblTitle.Text = "Message";
			this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
			// 
			// uiProgressBar
			// 
			this.uiProgressBar.BackColor = Color.FromArgb(33, 60, 89);
			this.uiProgressBar.BorderColor = Color.FromArgb(33, 70, 109);
			this.uiProgressBar.BorderThickness = 2;
			this.uiProgressBar.Font = new Font("Roboto", 14F, FontStyle.Regular);
			this.uiProgressBar.ForeColor = Color.AliceBlue;
			this.uiProgressBar.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 10, 0, 10, 0, 620, 40);
			this.uiProgressBar.Name = "uiProgressBar";
			this.uiProgressBar.ProgressFill.BackColor = Color.FromArgb(48, 105, 161);
			this.uiProgressBar.ProgressFill.BorderThickness = 0;
			this.uiProgressBar.RoundedCornerRadius = 5;
			this.uiProgressBar.TabIndex = 3;
			this.uiProgressBar.TextFormat = "{0:P0}";
			// 
			// pLblName
			// 
			this.pLblName.AutoSize = false;
			this.pLblName.Font = new Font("Roboto", 14F, FontStyle.Regular);
			this.pLblName.ForeColor = Color.LightSteelBlue;
			this.pLblName.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 30);
			this.pLblName.Name = "pLblName";
			this.pLblName.TabIndex = 4;
			this.pLblName.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
			// 
			// pLblMessage
			// 
			this.pLblMessage.AutoSize = false;
			this.pLblMessage.BackColor = Color.FromArgb(33, 70, 109);
			this.pLblMessage.Font = new Font("Roboto", 20F, FontStyle.Regular);
			this.pLblMessage.ForeColor = Color.White;
			this.pLblMessage.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 10, 10, 10, 10, 620, 165);
			this.pLblMessage.Name = "pLblMessage";
			this.pLblMessage.RoundedCornerRadius = 10;
			this.pLblMessage.TabIndex = 5;
			this.pLblMessage.Text = "pLblMessage";
			this.pLblMessage.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
			// 
			// uiOverallProgressBar
			// 
			this.uiOverallProgressBar.BackColor = Color.FromArgb(33, 60, 89);
			this.uiOverallProgressBar.BorderColor = Color.FromArgb(33, 70, 109);
			this.uiOverallProgressBar.BorderThickness = 2;
			this.uiOverallProgressBar.Font = new Font("Roboto", 14F, FontStyle.Regular);
			this.uiOverallProgressBar.ForeColor = Color.AliceBlue;
			this.uiOverallProgressBar.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 10, 0, 10, 0, 620, 40);
			this.uiOverallProgressBar.Name = "uiOverallProgressBar";
			this.uiOverallProgressBar.ProgressFill.BackColor = Color.FromArgb(48, 105, 161);
			this.uiOverallProgressBar.ProgressFill.BorderThickness = 0;
			this.uiOverallProgressBar.RoundedCornerRadius = 5;
			this.uiOverallProgressBar.TabIndex = 3;
			this.uiOverallProgressBar.TextFormat = "{0:P0}";
			// 
			// UIMessagePanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = Color.FromArgb(33, 60, 89);
			this.Children.Add(this.uiGridPanel1);
			this.Size = new Size(640, 400);
			this.ResumeLayout();
		}
	}
}
