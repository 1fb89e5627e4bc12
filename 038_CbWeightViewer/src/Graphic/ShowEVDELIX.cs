/*
 * Shows one EVDELIX weighing record on a borderless, maximised form: a header with ID, date and
 * device, three status icons, and up to four stacked weight boxes. Setting Id loads a record
 * through EVDELIXWeightManager and passes it to the private Info setter; the record constructor
 * passes one straight in. The Info setter first resets the icons to OK and hides all four boxes,
 * then either fills the header and boxes or marks icons by the record's Status. showWeightInfo
 * sizes and places each nested WeightInfoViewer, and feeds the bottom edge it returns into the top
 * of the next box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ScaleDefinition;
using System.Globalization;
using Log;
using CbWeightViewer.LanguageResources;

namespace CbWeightViewer.Graphic
{
	/// <summary>
	/// Descripción breve de showEVDELIX.
	/// </summary>
	internal class ShowEVDELIX : System.Windows.Forms.Form
	{
		#region Private Varibales

		/// <summary>
		/// Record last passed to Info; null after a lookup that returned nothing.
		/// </summary>
		private EVDELIXWeight pEVDELIXWeight;

		#endregion



		#region Initialise Section

		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PictureBox pSearch;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.Label lblGloChk;
		private System.Windows.Forms.Label lblDatachk;
		private System.Windows.Forms.PictureBox pGloChk;
		private System.Windows.Forms.PictureBox pDataChk;
		private System.Windows.Forms.Label pID;
		private System.Windows.Forms.Label pDate;
		private CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer pWIV1;

		/// <summary>
		/// Layout constants read by WeightInfoViewer.InitializeComponent: y1, y2 and y3 are the
		/// tops of the three 25-pixel label rows, and the size*x values are column widths, so the
		/// default columns start at 25, 105, 265 and 345 and end at 500.
		/// </summary>
		private static int y0 = 12;
		private static int y1 = 2;
		private static int y2 = 27;
		private static int y3 = 52;
		private static int x0 = 0;
		private static int size0x = 25;
		private static int size1x = 80;
		private static int size2x = 155;
		private static int sizeSx = 5;
		private static int size3x = 80;
		private static int size4x = 155;


		/// <summary>
		/// Box geometry used by showWeightInfo; both widths keep the box centred on x=320, half the
		/// 640-pixel client width (65+510/2 = 105+430/2 = 320).
		/// </summary>
		private static int boxFirstTop = 0;
		private static int boxWidthBig = 510;
		private static int boxWidthSmall = 430;
		private static int boxHeightBig = 80;
		private static int boxHeightSmall = 55;
		private static int boxLeftBig = 65;
		private static int boxLeftSmall = 105;

		private System.Windows.Forms.Label pDevice;
		private System.Windows.Forms.Label lblDevice;
		private CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer pWIV2;
		private CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer pWIV3;
		private CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer pWIV4;
		private Renvaren.Controls.OutlookControls.ImageButton pOK;
		private System.Windows.Forms.Panel pPnlTop;
		private System.Windows.Forms.Panel panel1;


		/// <summary>
		/// Each member maps to one image in setSignalStatus.
		/// </summary>
		private enum SignalStatus
		{
			OK,
			ERROR,
			UNKNOW,
		}

		private void setSignalStatus(System.Windows.Forms.PictureBox signal, SignalStatus status)
		{
			switch (status)
			{
				case SignalStatus.OK:
					signal.Image = Images.OK;
					break;
				case SignalStatus.ERROR:
					signal.Image = Images.ERROR;
					break;
				case SignalStatus.UNKNOW:
					signal.Image = Images.UNKNOW;
					break;
			}
		}
		/// <summary>
		/// Places viewer at prevPosition and returns the y where the next box may start; a null
		/// info or one with an empty Scale hides the box and returns prevPosition unchanged, so
		/// hidden boxes take no space. Example: a box with tares at top 0 and height 80 returns 80,
		/// the caller passes 81, and a plain box there gets height 55 and returns 136.
		/// </summary>
		private int showWeightInfo(EVDELIXWeightInfo info, WeightInfoViewer viewer, int prevPosition)
		{
			int viewerTop = 0;
			int int1X = 0;
			int int2X = 0;
			int int3X = 0;

			if (info == null || string.IsNullOrEmpty(info.Scale))
			{
				viewer.Visible = false;
				viewerTop = prevPosition;
			}
			else
			{
				// Only Tare1 and Tare2 need the tall box, because their row starts at y3=52 and
				// ends at 77; the Tare row ends at 52 and fits in 55.
				bool doTare = info.Tare1 != string.Empty || info.Tare2 != string.Empty;
				if (doTare)
					viewer.Height = boxHeightBig;
				else
					viewer.Height = boxHeightSmall;

				// Narrow layout only when every weight string is under 12 characters. Narrow
				// columns: label 15 (width 65), value 80 (135), second label 215 (65), second
				// value 280 (135), ending at 415 inside 430; wide columns end at 495 inside 510.
				int maxSizeTotal = 12;
				if (info.Brute.Length < maxSizeTotal && info.Net.Length < maxSizeTotal
					&& info.Tare.Length < maxSizeTotal && info.Tare1.Length < maxSizeTotal
					&& info.Tare2.Length < maxSizeTotal)
				{
					viewer.Left = boxLeftSmall;
					viewer.Width = boxWidthSmall;
					int1X = 10;
					int2X = 15;
					int3X = 20;
				}
				else
				{
					viewer.Left = boxLeftBig;
					viewer.Width = boxWidthBig;
					int1X = 0;
					int2X = 0;
					int3X = 0;
				}
				// Each row is chained left to right from its own label's computed edge; pScale
				// keeps its designer position.
				viewer.pLNet.Left = size0x - int1X;
				viewer.pLNet.Width = size1x - int2X;

				viewer.pNet.Left = viewer.pLNet.Left + viewer.pLNet.Width;
				viewer.pNet.Width = size2x - int3X;

				viewer.pLBrute.Left = viewer.pNet.Left + viewer.pNet.Width;
				viewer.pLBrute.Width = size3x - int2X;

				viewer.pBrute.Left = viewer.pLBrute.Left + viewer.pLBrute.Width;
				viewer.pBrute.Width = size4x - int3X;

				viewer.pLTare.Left = size0x - int1X;
				viewer.pLTare.Width = size1x - int2X;

				viewer.pTare.Left = viewer.pLTare.Left + viewer.pLTare.Width;
				viewer.pTare.Width = size2x - int3X;

				viewer.pLTare1.Left = size0x - int1X;
				viewer.pLTare1.Width = size1x - int2X;

				viewer.pTare1.Left = viewer.pLTare1.Left + viewer.pLTare1.Width;
				viewer.pTare1.Width = size2x - int3X;

				viewer.pLTare2.Left = viewer.pTare1.Left + viewer.pTare1.Width;
				viewer.pLTare2.Width = size3x - int2X;

				viewer.pTare2.Left = viewer.pLTare2.Left + viewer.pLTare2.Width;
				viewer.pTare2.Width = size4x - int3X;

				// Labels are filled after the geometry is set.
				viewer.Info = info;

				viewer.BringToFront();
				viewer.Visible = true;
				// Top is set after Height so the returned bottom edge uses this call's height.
				viewer.Top = prevPosition;
				viewerTop = viewer.Top + viewer.Height;
			}
			return viewerTop;
		}

		/// <summary>
		/// Constructor estándar.
		/// </summary>
		public ShowEVDELIX()
		{
			InitializeComponent();
		}

		public ShowEVDELIX(int id)
		{
			InitializeComponent();
			Id = id;

		}

		public ShowEVDELIX(EVDELIXWeight info)
		{
			InitializeComponent();
			Info = info;
		}

		#endregion

		#region Self Usage Information Method

		/// <summary>
		/// Resets icons and hides every box before reading value, so a record whose Status is not
		/// OK never shows boxes left over from the previous record.
		/// </summary>
		private EVDELIXWeight Info
		{
			set
			{
				setSignalStatus(pSearch, SignalStatus.OK);
				setSignalStatus(pGloChk, SignalStatus.OK);
				setSignalStatus(pDataChk, SignalStatus.OK);

				pDate.Text = "";
				pDevice.Text = "";

				int lastPosition = boxFirstTop;
				lastPosition = showWeightInfo(null, pWIV1, lastPosition);
				lastPosition = showWeightInfo(null, pWIV2, lastPosition + 1);
				lastPosition = showWeightInfo(null, pWIV3, lastPosition + 1);
				lastPosition = showWeightInfo(null, pWIV4, lastPosition + 1);

				pEVDELIXWeight = value;

				if (pEVDELIXWeight == null)
				{
					setSignalStatus(pSearch, SignalStatus.ERROR);
					setSignalStatus(pGloChk, SignalStatus.UNKNOW);
					setSignalStatus(pDataChk, SignalStatus.UNKNOW);
					return;
				}

				pID.Text = pEVDELIXWeight.ID.ToString();

				switch (pEVDELIXWeight.Status)
				{
					case EVDELIXWeightStatus.OK:

						// Falls back to the current time if both parses fail; the exact
						// invariant-culture pattern is tried first, then a culture-dependent
						// Parse, whose failure is logged.
						DateTime date = DateTime.Now;
						try
						{
							CultureInfo provider = CultureInfo.InvariantCulture;
							date = DateTime.ParseExact(value.TimeString, "yyyy/MM/dd HH:mm:ss", provider);
						}
						catch
						{
							try
							{
								date = DateTime.Parse(value.TimeString);
							}
							catch (Exception error) { LogFile.ReportError(error); }
						}
						// Shown as day, abbreviated month name, year and 24-hour time, formatted
						// with the current culture.
						pDate.Text = date.ToString("dd MMM yyyy HH:mm:ss");

						pDevice.Text = pEVDELIXWeight.Device;
						lastPosition = boxFirstTop;
						lastPosition = showWeightInfo(pEVDELIXWeight.Weight1, pWIV1, lastPosition);
						lastPosition = showWeightInfo(pEVDELIXWeight.Weight2, pWIV2, lastPosition + 1);
						lastPosition = showWeightInfo(pEVDELIXWeight.Weight3, pWIV3, lastPosition + 1);
						lastPosition = showWeightInfo(pEVDELIXWeight.Weight4, pWIV4, lastPosition + 1);

						break;
					// Search stays OK; each checksum flag that is false turns only its own icon to
					// ERROR, and the boxes stay hidden.
					case EVDELIXWeightStatus.DataCheckSum:
					case EVDELIXWeightStatus.GlobalCheckSum:
						if (!pEVDELIXWeight.CheckSumInfo)
							setSignalStatus(pGloChk, SignalStatus.ERROR);
						if (!pEVDELIXWeight.CheckSumData)
						{
							setSignalStatus(pDataChk, SignalStatus.ERROR);
							break;
						}
						break;
					// Any of these statuses marks the search failed and both checksums as not
					// evaluated.
					case EVDELIXWeightStatus.CriticalError1:
					case EVDELIXWeightStatus.CriticalError2:
					case EVDELIXWeightStatus.CriticalError3:
					case EVDELIXWeightStatus.SearchError:
					case EVDELIXWeightStatus.IDError:
						setSignalStatus(pSearch, SignalStatus.ERROR);
						setSignalStatus(pGloChk, SignalStatus.UNKNOW);
						setSignalStatus(pDataChk, SignalStatus.UNKNOW);
						break;
					case EVDELIXWeightStatus.Unidentified3rdFrame:
						setSignalStatus(pSearch, SignalStatus.OK);
						setSignalStatus(pGloChk, SignalStatus.ERROR);
						setSignalStatus(pDataChk, SignalStatus.ERROR);
						break;

					// Statuses not listed above set all three icons to UNKNOW.
					default:
						setSignalStatus(pSearch, SignalStatus.UNKNOW);
						setSignalStatus(pGloChk, SignalStatus.UNKNOW);
						setSignalStatus(pDataChk, SignalStatus.UNKNOW);
						break;
				}
			}
		}
		/// <summary>
		/// Write-only. Loads the record through EVDELIXWeightManager and shows it through Info, so a
		/// failed lookup returning null shows the search error.
		/// </summary>
		public int Id
		{
			set
			{
				EVDELIXWeightManager evdelix = new EVDELIXWeightManager();
				Info = evdelix.EvdelixShowEvdelix(value);
			}
		}
		#endregion

		#region Dispose Method
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		/// <summary>
		/// Wired to pOK.Click in InitializeComponent; closes the form.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Designer generated code
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowEVDELIX));
			this.lblID = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblSearch = new System.Windows.Forms.Label();
			this.lblGloChk = new System.Windows.Forms.Label();
			this.lblDatachk = new System.Windows.Forms.Label();
			this.pID = new System.Windows.Forms.Label();
			this.pDate = new System.Windows.Forms.Label();
			this.pDevice = new System.Windows.Forms.Label();
			this.lblDevice = new System.Windows.Forms.Label();
			this.pOK = new Renvaren.Controls.OutlookControls.ImageButton();
			this.pDataChk = new System.Windows.Forms.PictureBox();
			this.pGloChk = new System.Windows.Forms.PictureBox();
			this.pSearch = new System.Windows.Forms.PictureBox();
			this.pPnlTop = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pWIV1 = new CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer();
			this.pWIV2 = new CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer();
			this.pWIV3 = new CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer();
			this.pWIV4 = new CbWeightViewer.Graphic.ShowEVDELIX.WeightInfoViewer();
			((System.ComponentModel.ISupportInitialize)(this.pOK)).BeginInit();
			this.pPnlTop.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblID
			// 
			this.lblID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblID.BackColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblID.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblID.Location = new System.Drawing.Point(106, 7);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(80, 21);
			this.lblID.Text = "ID";
			// 
			// lblDate
			// 
			this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDate.BackColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblDate.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDate.Location = new System.Drawing.Point(106, 32);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(80, 21);
			this.lblDate.Text = "Date";
			// 
			// lblSearch
			// 
			this.lblSearch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblSearch.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblSearch.Location = new System.Drawing.Point(105, 95);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(280, 21);
			this.lblSearch.Text = "Search";
			// 
			// lblGloChk
			// 
			this.lblGloChk.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblGloChk.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblGloChk.ForeColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblGloChk.Location = new System.Drawing.Point(105, 123);
			this.lblGloChk.Name = "lblGloChk";
			this.lblGloChk.Size = new System.Drawing.Size(280, 21);
			this.lblGloChk.Text = "Global Checksum";
			// 
			// lblDatachk
			// 
			this.lblDatachk.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblDatachk.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblDatachk.ForeColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblDatachk.Location = new System.Drawing.Point(105, 151);
			this.lblDatachk.Name = "lblDatachk";
			this.lblDatachk.Size = new System.Drawing.Size(280, 21);
			this.lblDatachk.Text = "Data Checksum";
			// 
			// pID
			// 
			this.pID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pID.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.pID.ForeColor = System.Drawing.Color.Black;
			this.pID.Location = new System.Drawing.Point(298, 7);
			this.pID.Name = "pID";
			this.pID.Size = new System.Drawing.Size(240, 21);
			this.pID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pDate
			// 
			this.pDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pDate.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pDate.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.pDate.ForeColor = System.Drawing.Color.Black;
			this.pDate.Location = new System.Drawing.Point(298, 32);
			this.pDate.Name = "pDate";
			this.pDate.Size = new System.Drawing.Size(240, 21);
			this.pDate.Text = "---";
			this.pDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pDevice
			// 
			this.pDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pDevice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pDevice.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.pDevice.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.pDevice.Location = new System.Drawing.Point(298, 57);
			this.pDevice.Name = "pDevice";
			this.pDevice.Size = new System.Drawing.Size(240, 21);
			this.pDevice.Text = "---";
			this.pDevice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDevice
			// 
			this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDevice.BackColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.lblDevice.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblDevice.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDevice.Location = new System.Drawing.Point(106, 57);
			this.lblDevice.Name = "lblDevice";
			this.lblDevice.Size = new System.Drawing.Size(80, 21);
			this.lblDevice.Text = "Device";
			// 
			// pOK
			// 
			this.pOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pOK.BackColor = System.Drawing.Color.Silver;
			this.pOK.BorderColor = System.Drawing.SystemColors.InactiveBorder;
			this.pOK.FocusedBackColor = System.Drawing.SystemColors.Control;
			this.pOK.FocusedBorderColor = System.Drawing.SystemColors.InactiveBorder;
			this.pOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.pOK.ImageDefault = ((System.Drawing.Image)(resources.GetObject("pOK.ImageDefault")));
			this.pOK.Location = new System.Drawing.Point(592, 432);
			this.pOK.Name = "pOK";
			this.pOK.PressedBackColor = System.Drawing.SystemColors.Menu;
			this.pOK.PressedBorderColor = System.Drawing.SystemColors.InactiveBorder;
			this.pOK.PressedForeColor = System.Drawing.SystemColors.MenuText;
			this.pOK.Size = new System.Drawing.Size(48, 48);
			this.pOK.TabIndex = 27;
			this.pOK.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.pOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pDataChk
			// 
			this.pDataChk.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pDataChk.Location = new System.Drawing.Point(459, 151);
			this.pDataChk.Name = "pDataChk";
			this.pDataChk.Size = new System.Drawing.Size(25, 25);
			this.pDataChk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pGloChk
			// 
			this.pGloChk.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pGloChk.Location = new System.Drawing.Point(459, 123);
			this.pGloChk.Name = "pGloChk";
			this.pGloChk.Size = new System.Drawing.Size(25, 25);
			this.pGloChk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pSearch
			// 
			this.pSearch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pSearch.Location = new System.Drawing.Point(459, 95);
			this.pSearch.Name = "pSearch";
			this.pSearch.Size = new System.Drawing.Size(25, 25);
			this.pSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pPnlTop
			// 
			this.pPnlTop.BackColor = System.Drawing.Color.FromArgb(64, 108, 143);
			this.pPnlTop.Controls.Add(this.lblDevice);
			this.pPnlTop.Controls.Add(this.lblID);
			this.pPnlTop.Controls.Add(this.pDevice);
			this.pPnlTop.Controls.Add(this.lblDate);
			this.pPnlTop.Controls.Add(this.pID);
			this.pPnlTop.Controls.Add(this.pDate);
			this.pPnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pPnlTop.Location = new System.Drawing.Point(0, 0);
			this.pPnlTop.Name = "pPnlTop";
			this.pPnlTop.Size = new System.Drawing.Size(640, 86);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.pWIV1);
			this.panel1.Controls.Add(this.pWIV2);
			this.panel1.Controls.Add(this.pWIV3);
			this.panel1.Controls.Add(this.pWIV4);
			this.panel1.Location = new System.Drawing.Point(0, 182);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(637, 240);
			// 
			// pWIV1
			// 
			this.pWIV1.Location = new System.Drawing.Point(70, 0);
			this.pWIV1.Name = "pWIV1";
			this.pWIV1.Size = new System.Drawing.Size(500, 55);
			this.pWIV1.TabIndex = 38;
			this.pWIV1.Visible = false;
			// 
			// pWIV2
			// 
			this.pWIV2.Location = new System.Drawing.Point(70, 56);
			this.pWIV2.Name = "pWIV2";
			this.pWIV2.Size = new System.Drawing.Size(500, 55);
			this.pWIV2.TabIndex = 39;
			this.pWIV2.Visible = false;
			// 
			// pWIV3
			// 
			this.pWIV3.Location = new System.Drawing.Point(70, 112);
			this.pWIV3.Name = "pWIV3";
			this.pWIV3.Size = new System.Drawing.Size(500, 55);
			this.pWIV3.TabIndex = 40;
			this.pWIV3.Visible = false;
			// 
			// pWIV4
			// 
			this.pWIV4.Location = new System.Drawing.Point(70, 165);
			this.pWIV4.Name = "pWIV4";
			this.pWIV4.Size = new System.Drawing.Size(500, 55);
			this.pWIV4.TabIndex = 41;
			this.pWIV4.Visible = false;
			// 
			// ShowEVDELIX
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.pOK);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pPnlTop);
			this.Controls.Add(this.pDataChk);
			this.Controls.Add(this.pGloChk);
			this.Controls.Add(this.lblDatachk);
			this.Controls.Add(this.lblGloChk);
			this.Controls.Add(this.lblSearch);
			this.Controls.Add(this.pSearch);
			this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular);
			this.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ShowEVDELIX";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.pOK)).EndInit();
			this.pPnlTop.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// One weight box: scale name on the left, net and brute on the first row, tare on the
		/// second, tare 1 and tare 2 on the third; its labels are internal so showWeightInfo can
		/// move them.
		/// </summary>
		private class WeightInfoViewer : System.Windows.Forms.UserControl
		{
			/// <summary> 
			/// Variable del diseñador requerida.
			/// </summary>
			private System.ComponentModel.IContainer components;
			internal System.Windows.Forms.Label pScale;
			internal System.Windows.Forms.Label pNet;
			internal System.Windows.Forms.Label pLNet;
			internal System.Windows.Forms.Label pBrute;
			internal System.Windows.Forms.Label pLBrute;
			internal System.Windows.Forms.Label pTare;
			internal System.Windows.Forms.Label pLTare;
			internal System.Windows.Forms.Label pTare1;
			internal System.Windows.Forms.Label pLTare1;
			internal System.Windows.Forms.Label pTare2;
			internal System.Windows.Forms.Label pLTare2;

			/// <summary>
			/// Limpiar los recursos que se estén utilizando.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			#region Designer generated code
			/// <summary>
			/// Método necesario para admitir el Diseñador. No se puede modificar
			/// el contenido de este método con el editor de código.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightInfoViewer));
				this.pScale = new System.Windows.Forms.Label();
				this.pNet = new System.Windows.Forms.Label();
				this.pLNet = new System.Windows.Forms.Label();
				this.pBrute = new System.Windows.Forms.Label();
				this.pLBrute = new System.Windows.Forms.Label();
				this.pTare = new System.Windows.Forms.Label();
				this.pTare1 = new System.Windows.Forms.Label();
				this.pLTare = new System.Windows.Forms.Label();
				this.pLTare1 = new System.Windows.Forms.Label();
				this.pTare2 = new System.Windows.Forms.Label();
				this.pLTare2 = new System.Windows.Forms.Label();
				this.SuspendLayout();
				// 
				// pScale
				// 
				this.pScale.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pScale.ForeColor = System.Drawing.Color.Black;
				this.pScale.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
				this.pScale.Location = new System.Drawing.Point(x0, y0);
				this.pScale.Name = "pScale";
				this.pScale.Size = new System.Drawing.Size(size0x, 30);
				this.pScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
				// 
				// pLNet
				// 
				this.pLNet.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pLNet.ForeColor = System.Drawing.Color.Black;
				this.pLNet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pLNet.Location = new System.Drawing.Point(x0 + size0x, y1);
				this.pLNet.Name = "pLNet";
				this.pLNet.Size = new System.Drawing.Size(size1x, 25);
				this.pLNet.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pLBrute
				// 
				this.pLBrute.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pLBrute.ForeColor = System.Drawing.Color.Black;
				this.pLBrute.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pLBrute.Location = new System.Drawing.Point(x0 + size0x + size1x + size2x + sizeSx, y1);
				this.pLBrute.Name = "pLBrute";
				this.pLBrute.Size = new System.Drawing.Size(size3x, 25);
				this.pLBrute.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pNet
				// 
				this.pNet.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pNet.ForeColor = System.Drawing.Color.Black;
				this.pNet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pNet.Location = new System.Drawing.Point(x0 + size0x + size1x, y1);
				this.pNet.Name = "pNet";
				this.pNet.Size = new System.Drawing.Size(size2x, 25);
				this.pNet.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pBrute
				// 
				this.pBrute.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pBrute.ForeColor = System.Drawing.Color.Black;
				this.pBrute.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pBrute.Location = new System.Drawing.Point(x0 + size0x + size1x + size2x + sizeSx + size3x, y1);
				this.pBrute.Name = "pBrute";
				this.pBrute.Size = new System.Drawing.Size(size4x, 25);
				this.pBrute.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pLTare
				// 
				this.pLTare.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pLTare.ForeColor = System.Drawing.Color.Black;
				this.pLTare.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pLTare.Location = new System.Drawing.Point(x0 + size0x, y2);
				this.pLTare.Name = "pLTare";
				this.pLTare.Size = new System.Drawing.Size(size1x, 25);
				this.pLTare.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pTare
				// 
				this.pTare.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pTare.ForeColor = System.Drawing.Color.Black;
				this.pTare.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pTare.Location = new System.Drawing.Point(x0 + size0x + size1x, y2);
				this.pTare.Name = "pTare";
				this.pTare.Size = new System.Drawing.Size(size2x, 25);
				this.pTare.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pLTare1
				// 
				this.pLTare1.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pLTare1.ForeColor = System.Drawing.Color.Black;
				this.pLTare1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pLTare1.Location = new System.Drawing.Point(x0 + size0x, y3);
				this.pLTare1.Name = "pLTare1";
				this.pLTare1.Size = new System.Drawing.Size(size1x, 25);
				this.pLTare1.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pLTare2
				// 
				this.pLTare2.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pLTare2.ForeColor = System.Drawing.Color.Black;
				this.pLTare2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pLTare2.Location = new System.Drawing.Point(x0 + size0x + size1x + size2x + sizeSx, y3);
				this.pLTare2.Name = "pLTare2";
				this.pLTare2.Size = new System.Drawing.Size(size3x, 25);
				this.pLTare2.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pTare1
				// 
				this.pTare1.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pTare1.ForeColor = System.Drawing.Color.Black;
				this.pTare1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pTare1.Location = new System.Drawing.Point(x0 + size0x + size1x, y3);
				this.pTare1.Name = "pTare1";
				this.pTare1.Size = new System.Drawing.Size(size2x, 25);
				this.pTare1.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// pTare2
				// 
				this.pTare2.BackColor = System.Drawing.Color.WhiteSmoke;
				this.pTare2.ForeColor = System.Drawing.Color.Black;
				this.pTare2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
				this.pTare2.Location = new System.Drawing.Point(x0 + size0x + size1x + size2x + sizeSx + size3x, y3);
				this.pTare2.Name = "pTare2";
				this.pTare2.Size = new System.Drawing.Size(size4x, 25);
				this.pTare2.TextAlign = System.Drawing.ContentAlignment.TopRight;
				// 
				// WeightInfoViewer
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.BackColor = System.Drawing.Color.WhiteSmoke;
				this.ForeColor = System.Drawing.Color.Black;
				this.Controls.Add(this.pScale);
				this.Controls.Add(this.pBrute);
				this.Controls.Add(this.pLBrute);
				this.Controls.Add(this.pNet);
				this.Controls.Add(this.pLNet);
				this.Controls.Add(this.pTare);
				this.Controls.Add(this.pLTare);
				this.Controls.Add(this.pTare1);
				this.Controls.Add(this.pLTare1);
				this.Controls.Add(this.pTare2);
				this.Controls.Add(this.pLTare2);
				this.Name = "WeightInfoViewer";
				this.Size = new System.Drawing.Size(boxWidthBig, boxHeightBig);
				this.Location = new System.Drawing.Point(boxLeftBig, 0);
				this.ResumeLayout(false);
			}
			#endregion

			#region Contructor

			public WeightInfoViewer()
			{
				InitializeComponent();
			}

			#endregion

			#region Property

			/// <summary>
			/// Write-only. Builds all label texts, then sets visibility per tare field; any
			/// exception is logged, and as the texts are assigned only after all parsing, a failed
			/// parse leaves the labels as they were.
			/// </summary>
			public EVDELIXWeightInfo Info
			{
				set
				{
					try
					{
						// A field counts as present when it is not the empty string; visibility of
						// each tare row follows its own flag.
						bool doTare = value.Tare != string.Empty;
						bool doTare1 = value.Tare1 != string.Empty;
						bool doTare2 = value.Tare2 != string.Empty;
						bool doTare_1_2 = doTare || doTare1 || doTare2;

						string brute = Resource.Brute;
						string net = Resource.Net;
						string tare = Resource.Tare;
						string weight = Resource.Weight;
						string newNet = string.Empty;
						string newBrute = string.Empty;
						string newTare = string.Empty;
						string newTare1 = string.Empty;
						string newTare2 = string.Empty;


						// Keeps the text from the first space on, space included, dropping the
						// leading token: "N 1.250" gives " 1.250"; a value with no space makes
						// IndexOf return -1 and Substring throw into the catch.
						newNet = value.Net.Substring(value.Net.IndexOf(" "));
						newBrute = value.Brute.Substring(value.Brute.IndexOf(" "));


						if (value.Tare != string.Empty)
						{
							// Tare gets a "(P)" prefix only when it contains "PT"; Tare1 and Tare2
							// always get it.
							if (value.Tare.IndexOf("PT") >= 0)
								newTare = "(P)" + value.Tare.Substring(value.Tare.IndexOf(" "));
							else
								newTare = value.Tare.Substring(value.Tare.IndexOf(" "));
						}

						if (value.Tare1 != string.Empty)
							newTare1 = "(P)" + value.Tare1.Substring(value.Tare1.IndexOf(" "));
						if (value.Tare2 != string.Empty)
							newTare2 = "(P)" + value.Tare2.Substring(value.Tare2.IndexOf(" "));

						this.pScale.Text = value.Scale;
						// Without any tare the first row is labelled Weight and shows the brute
						// value, and the separate brute column is hidden below.
						if (doTare_1_2)
							this.pLNet.Text = net + ":";
						else
							this.pLNet.Text = weight + ":";
						this.pLBrute.Text = brute + ":";
						this.pLTare.Text = tare + ":";
						this.pLTare1.Text = tare + "1:";
						this.pLTare2.Text = tare + "2:";
						if (doTare_1_2)
							this.pNet.Text = newNet;
						else
							this.pNet.Text = newBrute;
						this.pBrute.Text = newBrute;
						this.pTare.Text = newTare;
						this.pTare1.Text = newTare1;
						this.pTare2.Text = newTare2;


						this.pLBrute.Visible = doTare_1_2;
						this.pBrute.Visible = doTare_1_2;

						this.pLTare.Visible = doTare;
						this.pTare.Visible = doTare;

						this.pLTare1.Visible = doTare1;
						this.pTare1.Visible = doTare1;

						this.pLTare2.Visible = doTare2;
						this.pTare2.Visible = doTare2;
					}
					catch (Exception error)
					{
						LogFile.StoreError(error);
					}
				}
			}
			#endregion
		}


	}
}
