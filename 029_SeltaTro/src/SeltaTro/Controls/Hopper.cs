/*
 * Draws a hopper outline whose upper three quarters has straight sides and whose bottom tapers. It
 * fills the shape to the level given by Progress as a percentage and shows two indicator dots, lit
 * by HighLevel and LowLevel. Each property setter invalidates the control only when the value
 * actually changes. OnPaint rebuilds the whole picture in an off-screen bitmap, using
 * CalculateDistance and CalculatePoint to place points along the slanted edges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
	/// <summary>
	/// A user control mimicing a hopper on a scale
	/// </summary>
	public class Hopper : UserControl
	{
		private bool _HighLevel;
		private bool _LowLevel;
		private double _Progress;

		private Color _BorderColor = Color.Black;
		private Color _FillColor = Color.LightGreen;
		private Color _IndicatorOff = Color.DarkRed;
		private Color _IndicatorOn = Color.Red;

		#region " Auto Generated Code "

		private System.ComponentModel.IContainer components = null;

		public Hopper()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public Color BorderColor
		{
			set
			{
				if (value != _BorderColor)
				{
					_BorderColor = value;
					this.Invalidate();
				}
			}
			get
			{
				return _BorderColor;
			}
		}

		public Color FillColor
		{
			set
			{
				if (value != FillColor)
				{
					_FillColor = value;
					this.Invalidate();
				}
			}
			get
			{
				return _FillColor;
			}

		}

		public Color IndicatorOff
		{
			set
			{
				if (value != _IndicatorOff)
				{
					_IndicatorOff = value;
					this.Invalidate();
				}
			}
			get
			{
				return _IndicatorOff;
			}
		}

		public Color IndicatorOn
		{
			set
			{
				if (value != _IndicatorOn)
				{
					_IndicatorOn = value;
					this.Invalidate();
				}
			}
			get
			{
				return _IndicatorOn;
			}
		}

		public bool HighLevel
		{
			set
			{
				if (value != _HighLevel)
				{
					_HighLevel = value;
					this.Invalidate();
				}
			}

			get
			{
				return _HighLevel;
			}
		}

		public bool LowLevel
		{
			set
			{
				if (value != _LowLevel)
				{
					_LowLevel = value;
					this.Invalidate();
				}
			}

			get
			{
				return _LowLevel;
			}
		}

		public double Progress
		{
			set
			{
				if (value != _Progress)
				{
					_Progress = value;
					this.Invalidate();
				}
			}
			get
			{
				return _Progress;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			this.Invalidate();
		}

		/// <summary>
		/// Returns the point the given distance from p1 toward p2. It scales the p1-to-p2 vector by
		/// distance over its length and truncates to whole pixels: from (0,0) toward (6,8),
		/// distance 5 gives (3,4).
		/// </summary>
		private Point CalculatePoint(Point p1, Point p2, double distance)
		{
			double x1, y1, dx, dy, r, x2;
			x1 = p1.X;
			y1 = p1.Y;
			dx = p2.X - p1.X;
			dy = p2.Y - p1.Y;
			r = distance / Math.Sqrt(dx * dx + dy * dy);
			dx *= r;
			dy *= r;
			x2 = x1 + dx;

			return new Point((int)x2, (int)(p1.Y + dy));
		}

		/// <summary>
		/// Straight-line length between two points, used to scale positions along the tapered
		/// edges.
		/// </summary>
		private double CalculateDistance(Point p1, Point p2)
		{
			return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
		}

		/// <summary>
		/// Empty so the background is not erased separately, because OnPaint clears and covers the
		/// whole control from its bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			int margin = 2;
			// The taper starts at three quarters of the height and narrows from three quarters to
			// half the width. For a 100 by 200 control, level1 is 148, width1 71, width2 46 and
			// height2 50.
			double level1 = (this.Height * .75) - margin;
			double width1 = (this.Width * .75) - (margin * 2);
			double width2 = (this.Width * .50) - (margin * 2);
			double height2 = (this.Height - level1) - margin;
			double percent = Progress / 100;
			// Y of the fill surface, measured down from the top: Progress 50 on a 200-pixel-high
			// control gives 100.
			double fill = this.Height - (this.Height * percent);
			// Writes the taper height to the trace output on every paint.
			System.Diagnostics.Trace.WriteLine(string.Format("{0} * .75 - {1} = {2}", this.Height, margin, level1));

			Pen w = new Pen(BorderColor, 2);
			Brush fillBrush = new SolidBrush(FillColor);

			try
			{
				using (Bitmap bitmap = new Bitmap(this.Width, this.Height))
				{
					using (Graphics gfx = Graphics.FromImage(bitmap))
					{
						gfx.Clear(this.BackColor);

						// Closed outline: down the left side, in along the shoulder, down the
						// taper, across the bottom, back up and out to the right side, up to the
						// top and across to the start.
						Point[] stone = new Point[9];
						stone[0] = new Point(margin, margin);
						stone[1] = new Point(margin, (int)level1);
						stone[2] = new Point((int)(this.Width / 2 - width1 / 2), (int)level1);
						stone[3] = new Point((int)(this.Width / 2 - width2 / 2), (int)(level1 + height2));
						stone[4] = new Point((int)(this.Width / 2 + width2 / 2), (int)(level1 + height2));
						stone[5] = new Point((int)(this.Width / 2 + width1 / 2), (int)level1);
						stone[6] = new Point(this.Width - margin, (int)level1);
						stone[7] = new Point(this.Width - margin, margin);
						stone[8] = new Point(margin, margin);

						//fill the the hopper if there is stuff in it.
						if (Progress > 0)
						{
							//do some magic for this if the calculation puts it in the tapered section
							if (percent < .26)
							{
								// Below about a quarter full, the fill sits only in the taper. Its
								// top corners slide down both slanted edges, a fraction 1 -
								// percent/.25 of the edge length from the shoulder. At 10% that is
								// 60% of the way down, and at 25% the top is the shoulder itself.
								double distance = CalculateDistance(stone[2], stone[3]) * (1 - percent / .25);
								Point fillStone1 = CalculatePoint(stone[2], stone[3], distance);
								Point fillStone2 = new Point((int)(this.Width / 2 - width2 / 2), (int)(level1 + height2));
								Point fillStone3 = new Point((int)(this.Width / 2 + width2 / 2), (int)(level1 + height2));
								Point fillStone4 = CalculatePoint(stone[5], stone[4], distance);

								Point[] fillStone = new Point[] { fillStone1, fillStone2, fillStone3, fillStone4, fillStone1 };

								gfx.FillPolygon(fillBrush, fillStone);
							}
							else
							{
								// Otherwise the fill covers the whole taper plus the
								// straight-sided part from the fill line down to level1.
								Point[] fillStone = new Point[9];
								fillStone[0] = new Point(margin, (int)fill);
								fillStone[1] = new Point(margin, (int)level1);
								fillStone[2] = new Point((int)(this.Width / 2 - width1 / 2), (int)level1);
								fillStone[3] = new Point((int)(this.Width / 2 - width2 / 2), (int)(level1 + height2));
								fillStone[4] = new Point((int)(this.Width / 2 + width2 / 2), (int)(level1 + height2));
								fillStone[5] = new Point((int)(this.Width / 2 + width1 / 2), (int)level1);
								fillStone[6] = new Point(this.Width - margin, (int)level1);
								fillStone[7] = new Point(this.Width - margin, (int)fill);
								fillStone[8] = new Point(margin, (int)fill);
								gfx.FillPolygon(fillBrush, fillStone);
							}
						}

						// The outline is drawn after the fill, so the border stays on top.
						gfx.DrawPolygon(w, stone);
						Brush b;
						if (HighLevel)
						{
							// The high-level dot is fixed near the top-left corner at (10,10), 8
							// pixels across.
							b = new SolidBrush(IndicatorOn);
							try
							{
								gfx.FillEllipse(b, 10, 10, 8, 8);
							}
							finally
							{
								if (b != null) b.Dispose();
							}
						}
						else
						{
							b = new SolidBrush(IndicatorOff);
							try
							{
								gfx.FillEllipse(b, 10, 10, 8, 8);
							}
							finally
							{
								if (b != null) b.Dispose();
							}
						}

						// The low-level dot sits 15% of the way down the left slanted edge,
						// shifted 10 pixels to the right.
						Point p = CalculatePoint(stone[2], stone[3], CalculateDistance(stone[2], stone[3]) * .15);

						if (LowLevel)
						{
							b = new SolidBrush(IndicatorOn);
							try
							{
								gfx.FillEllipse(b, p.X + 10, p.Y, 8, 8);
							}
							finally
							{
								if (b != null) b.Dispose();
							}
						}
						else
						{
							b = new SolidBrush(IndicatorOff);
							try
							{
								gfx.FillEllipse(b, p.X + 10, p.Y, 8, 8);
							}
							finally
							{
								if (b != null) b.Dispose();
							}
						}
					}

					pe.Graphics.DrawImage(bitmap, 0, 0);
				}
			}
			catch (Exception ex)
			{
				// Paint errors are shown in a message box instead of being thrown. The pen and
				// brush are disposed either way.
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				w.Dispose();
				fillBrush.Dispose();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		}
		#endregion

	}
}
