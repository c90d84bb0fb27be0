/*
 * A vertical slider control made of a bar picture box and a thumb picture box, which the user
 * drags with the left mouse button. The value's 0 to 100 place between Minimum and Maximum is kept
 * in PercentValue. Value, Minimum, Maximum and the drag handler update it, and setSlideMarker and
 * the Paint handler turn it back into thumb and progress positions. The control paints the bar,
 * the progress fill and the rounded thumb with gradient brushes. It raises ValueChanged whenever
 * Value is set or a drag moves the thumb.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Webradio2
{
	/// <summary>
	/// Summary description for MyTrackBar.
	/// </summary>
	public class MyTrackBar : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox pbBar;
		private System.Windows.Forms.PictureBox pbSlider;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Culture number format, used only to write PercentValue into the hidden text box.
		/// </summary>
		private System.Globalization.NumberFormatInfo nfi;
		private Point newLocation;
		/// <summary>
		/// The value's place in the range as 0 to 100, with 100 at the top; shared by the drag
		/// handler, the property setters, setSlideMarker and the Paint handler.
		/// </summary>
		private decimal PercentValue;
		/// <summary>
		/// Scratch fraction from 0 to 1, derived from PercentValue before each thumb or progress
		/// position is computed.
		/// </summary>
		private decimal startY;
		private Point aLoc;
		/// <summary>
		/// Backing delegate for the ValueChanged event.
		/// </summary>
		private EventHandler valueChanged;
		/// <summary>
		/// Created and disposed within each Paint call; brush below is likewise created and
		/// disposed twice in each applyVerBevel call.
		/// </summary>
		private LinearGradientBrush paintBrush;
		private Rectangle rec;
		private Rectangle thumbRect;
		private LinearGradientBrush brush;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pbSlider = new System.Windows.Forms.PictureBox();
			this.pbBar = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBar)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 76);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(40, 20);
			this.textBox1.TabIndex = 2;
			this.textBox1.Visible = false;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 0;
			this.toolTip1.ShowAlways = true;
			// 
			// pbSlider
			// 
			this.pbSlider.BackColor = System.Drawing.Color.Transparent;
			this.pbSlider.Location = new System.Drawing.Point(0, 30);
			this.pbSlider.Name = "pbSlider";
			this.pbSlider.Size = new System.Drawing.Size(40, 20);
			this.pbSlider.TabIndex = 1;
			this.pbSlider.TabStop = false;
			this.pbSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSlider_MouseMove);
			// 
			// pbBar
			// 
			this.pbBar.BackColor = System.Drawing.Color.Transparent;
			this.pbBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBar.Location = new System.Drawing.Point(15, 0);
			this.pbBar.Name = "pbBar";
			this.pbBar.Size = new System.Drawing.Size(10, 120);
			this.pbBar.TabIndex = 0;
			this.pbBar.TabStop = false;
			// 
			// MyTrackBar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.pbSlider);
			this.Controls.Add(this.pbBar);
			this.Name = "MyTrackBar";
			this.Size = new System.Drawing.Size(40, 120);
			this.Resize += new System.EventHandler(this.MyTrackBar_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyTrackBar_Paint);
			this.SizeChanged += new System.EventHandler(this.MyTrackBar_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pbSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Holds toolTip1, so Dispose releases it through this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Extra pixels added to the thumb's travel limit and to the progress height; at 0 the
		/// thumb stops flush with the bar's bottom.
		/// </summary>
		private int dist = 0;
		/// <summary>
		/// Screen Y of the cursor at the previous drag step; each step moves the thumb by the
		/// difference to the current screen Y.
		/// </summary>
		private int oldY = 0;
		private int newY = 0;
		/// <summary>
		/// Backing field of Value, kept within Minimum..Maximum by the setters.
		/// </summary>
		private int trackerValue = 50;
		/// <summary>
		/// Control width and thumb width in pixels; UpdateTracker makes the thumb's height half of
		/// this.
		/// </summary>
		private int trackerSize = 20;
		private Color outerColor = Color.DodgerBlue;
		private Color innerColor = Color.LightBlue;
		private Color progressOuterColor = Color.OliveDrab;
		private Color progressInnerColor = Color.LightGreen;
		private bool showProgress = true;
		private int minValue = 0;
		private int maxValue = 100;

		public MyTrackBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

			// UpdateTracker must run before Value so that setSlideMarker works with the final bar
			// and thumb heights.
			UpdateTracker();
			// The default value is never set by a designer, so the thumb is placed for it here.
			Value = trackerValue;

		}

		/// <summary>
		/// Forces the control's width to the thumb width and its height to the bar's, then centres
		/// both parts. With the defaults (thumb 20, bar 10) the thumb gets height 10 and x = -1,
		/// and the bar gets x = 5.
		/// </summary>
		private void UpdateTracker()
		{
			pbSlider.Width = trackerSize;
			this.Width = TrackerSize;
			this.Height = pbBar.Height;
			pbSlider.Height = pbSlider.Width/2;
			pbSlider.Location = new Point((this.Width - pbSlider.Width)/2 - 1, pbSlider.Location.Y);
			pbBar.Location = new Point((this.Width - pbBar.Width)/2, 0);
		}

		/// <summary>
		/// Moves the thumb by the cursor's vertical screen movement since the last event, then
		/// converts its new top edge into PercentValue and Value.
		/// </summary>
		private void pbSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{
				newY = Cursor.Position.Y;

				newLocation = new Point(pbSlider.Location.X, pbSlider.Location.Y + (newY - oldY));
				// Accepts only tops from 0 up to the bar height minus the thumb height plus dist;
				// a move outside that range is dropped and the thumb stays put.
				if (newLocation.Y <= (pbBar.Height + (dist - pbSlider.Height)) && newLocation.Y > -1)
				{
					pbSlider.Location = newLocation;
					// A top edge of 0 gives 100 and the lowest top gives 0; with bar 120 and thumb
					// 10, a top of 55 gives 100 - 55/110*100 = 50.
					PercentValue = 100 - (decimal)newLocation.Y/(decimal)(pbBar.Height - pbSlider.Height) * 100;
					textBox1.Text = PercentValue.ToString(nfi);
					// Maps the percent back into Minimum..Maximum and truncates; with range 0..100
					// and 37.5 percent the value becomes 37.
					trackerValue = (int)(maxValue - ((100 - PercentValue)/100 * (maxValue - minValue)));
					if (valueChanged != null)
						valueChanged(this, new EventArgs());
				}
				// Taken even when the move was rejected, so the next delta is measured from where
				// the cursor is now.
				oldY = Cursor.Position.Y;
				this.Invalidate();
			}

		}

		/// <summary>
		/// Inverse of the drag formula: 100 percent puts the thumb's top at 0, and 0 percent puts
		/// it at the bar height minus the thumb height. With bar 120, thumb 10 and 50 percent, the
		/// top is 120 - 55 - 10 = 55.
		/// </summary>
		private void setSlideMarker()
		{
			startY = PercentValue / 100;
			aLoc = new Point(pbSlider.Location.X, pbBar.Height - (int)((pbBar.Height - pbSlider.Height) * startY) - pbSlider.Height);
            pbSlider.Location = aLoc;
		}

		///////////////////////////////////////////////////////////////////////

		[Category("Behavior"),
		DefaultValue(50),
		Description("Gets or sets the Value of the slider.")]
		public int Value
		{
			get 
			{
				return trackerValue;
			}
			set
			{
				// Both ends are inclusive, and an out-of-range value throws without changing
				// state. An in-range set fires ValueChanged even when the value is unchanged.
				if (value >= minValue & value <= maxValue)
				{
					trackerValue = value;
					// Range 20..220 with value 70 gives (70-20)/200*100 = 25 percent; the Minimum
					// and Maximum setters keep the divisor above zero.
					PercentValue = ((decimal)trackerValue - (decimal)minValue)/((decimal)maxValue - (decimal)minValue) * 100;
					setSlideMarker();
					if (valueChanged != null)
						valueChanged(this, new EventArgs());
                    this.Invalidate();
				}
				else
					throw (new ArgumentOutOfRangeException("Value is outside appropriate range (min, max)"));
			}
		}

		[Category("Behavior"),
		DefaultValue(20),
		Description("Gets or sets the size of the tracker.")]
		public int TrackerSize
		{
			get
			{
				return trackerSize;
			}
			set
			{
				// Any int is accepted; through UpdateTracker it also becomes the control's width.
				trackerSize = value;
				UpdateTracker();
				this.Refresh();
			}
		}

		[Category("Behavior"),
		DefaultValue(10),
		Description("Gets or sets the width of the tracker.")]
		public int BarWidth
		{
			get
			{
				return pbBar.Width;
			}
			set
			{
				// Widths of 1 or less throw; otherwise the bar is resized and re-centred.
				if (value > 1)
				{
					pbBar.Width = value;
					UpdateTracker();
					this.Refresh();
				}
				else
					throw (new ArgumentOutOfRangeException("Value is outside appropriate range, make it > 1"));
			}
		}

		[Category("ColorSlider"),
		DefaultValue(typeof(Color), "DodgerBlue"),
		Description("Set Slider thumb outer color")]
		public Color OuterColor
		{
			get
			{
				return outerColor;
			}
			set
			{
				outerColor = value;
				this.Invalidate();
			}
		}

		[Category("ColorSlider"),
		DefaultValue(typeof(Color), "LightBlue"),
		Description("Set Slider thumb inner color")]
		public Color InnerColor
		{
			get
			{
				return innerColor;
			}
			set
			{
				innerColor = value;
				this.Invalidate();
			}
		}

		[Category("ColorSlider"),
		DefaultValue(typeof(Color), "OliveDrab"),
		Description("Set Slider thumb outer color")]
		public Color ProgressOuterColor
		{
			get
			{
				return progressOuterColor;
			}
			set
			{
				progressOuterColor = value;
				this.Invalidate();
			}
		}

		[Category("ColorSlider"),
		DefaultValue(typeof(Color), "LightGreen"),
		Description("Set Slider thumb inner color")]
		public Color ProgressInnerColor
		{
			get
			{
				return progressInnerColor;
			}
			set
			{
				progressInnerColor = value;
				this.Invalidate();
			}
		}

		[Category("ColorSlider"),
		DefaultValue(true),
		Description("Show the progress?")]
		public bool ShowProgress
		{
			get
			{
				return showProgress;
			}
			set
			{
				showProgress = value;
				this.Invalidate();
			}
		}

		[Category("ColorSlider"),
		DefaultValue(0),
		Description("Set Slider minimal point")]
		public int Minimum
		{
			get
			{
				return minValue;
			}
			set
			{
				// Must stay below Maximum. If the current value falls below the new minimum, it is
				// clamped through the Value setter, which fires ValueChanged. The percent is
				// recomputed either way because the range changed.
				if (value < maxValue)
				{
					minValue = value;
					if (Value < minValue)
						Value = minValue;
					// The thumb shows the value's place in the new range.
					PercentValue = ((decimal)trackerValue - (decimal)minValue)/((decimal)maxValue - (decimal)minValue) * 100;
					setSlideMarker();
					this.Invalidate();
				}
				else
					throw (new ArgumentOutOfRangeException("Minimal value is greather than maximal one"));
			}
		}

		[Category("ColorSlider"),
		DefaultValue(100),
		Description("Set Slider maximal point")]
		public int Maximum
		{
			get
			{
				return maxValue;
			}
			set
			{
				// Mirror of Minimum: must stay above it, and a current value above the new maximum
				// is clamped through Value.
				if (value > minValue)
				{
					maxValue = value;
					if (Value > maxValue)
						Value = maxValue;
					// The thumb shows the value's place in the new range.
					PercentValue = ((decimal)trackerValue - (decimal)minValue)/((decimal)maxValue - (decimal)minValue) * 100;
					setSlideMarker();
					this.Invalidate();
				}
				else
					throw (new ArgumentOutOfRangeException("Maximal value is lower than minimal one"));
			}
		}

		[Category("Action"),	Description("Event fires when the Value property changes")]
		public event EventHandler ValueChanged
		{
			// Both accessors are marked synchronized, so adding and removing handlers lock on the
			// control instance.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { valueChanged += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { valueChanged -= value; }
		}

		///////////////////////////////////////////////////////////////////////

		private void MyTrackBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            //Change the distance of the slider if you want it to not go over the end of the trackbar.
            Graphics g = e.Graphics;

			// The progress top is the bar height minus half the thumb height minus the percent's
			// share of the bar; with bar 120, thumb 10 and 50 percent it is 120 - 5 - 60 = 55.
			startY = PercentValue / 100;
			aLoc = new Point(pbSlider.Location.X, pbBar.Height + (dist - pbSlider.Height/2) - (int)(pbBar.Height*startY));


			rec = pbBar.Bounds;
			// The full bar is painted first, so the progress fill drawn next overlays its lower
			// part.
			applyVerBevel(g, rec, OuterColor, InnerColor); 

			if (ShowProgress)
			{
                // Runs from that top to the bar's bottom plus dist; a top of 55 in a 120-pixel bar
                // gives height 65.
                rec = new Rectangle(pbBar.Bounds.X, aLoc.Y, pbBar.Width, ((pbBar.Height - aLoc.Y) + dist));
				applyVerBevel(g, rec, ProgressOuterColor, ProgressInnerColor);
			}

			//Draws the slide thumb picturebox control.
			thumbRect = pbSlider.Bounds;
			// The thumb is painted last so it lies over both fills; the using blocks release the
			// path and pen, and paintBrush is disposed after them.
			paintBrush = new LinearGradientBrush(thumbRect, Color.DarkGray, Color.LightGray, LinearGradientMode.Horizontal);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Radius 2 and line weight 1 give 4-pixel corner arcs, inset one pixel from the
			// thumb's sides and bottom.
			using (GraphicsPath thumb = RoundRect(thumbRect.X, thumbRect.Y, pbSlider.Bounds.Width, pbSlider.Bounds.Height, 2, 1))
			using (Pen pen = new Pen(Color.Black, 1.0f))
			{
				g.FillPath(paintBrush, thumb);
				g.DrawPath(pen, thumb);
			}
			paintBrush.Dispose();
		}

		/// <summary>
		/// Each half gets a mirrored horizontal gradient. The right half starts 2 pixels left of
		/// centre so the two overlap at the seam, and is 2 pixels wider to reach the right edge.
		/// </summary>
		public Graphics applyVerBevel(Graphics g, Rectangle rect, Color sColor, Color bColor)
		{
			// For width 10 at x 0, the left fill covers 0..5 from sColor to bColor and the right
			// covers 3..10 from bColor to sColor. The passed Graphics is returned as is.
			brush = new LinearGradientBrush(new Rectangle(rect.X, rect.Y, rect.Width/2, rect.Height), sColor, bColor, LinearGradientMode.Horizontal);
			brush.GammaCorrection = true;
			g.FillRectangle(brush, new Rectangle(rect.X, rect.Y, rect.Width/2, rect.Height));
			brush.Dispose();
			brush = new LinearGradientBrush(new Rectangle(rect.X + (rect.Width/2)-2, rect.Y, rect.Width/2 + 2, rect.Height), bColor, sColor, LinearGradientMode.Horizontal);
			brush.GammaCorrection = true;
			g.FillRectangle(brush, new Rectangle(rect.X + (rect.Width/2)-2, rect.Y, rect.Width/2 + 2, rect.Height));
			brush.Dispose();

			return g;
		}

		/// <summary>
		/// Traces four corner arcs clockwise from the top left, each in a box twice the radius. lw
		/// pulls the left, right and bottom edges inward while the top stays at y. The caller owns
		/// the returned path and must dispose it.
		/// </summary>
		public static System.Drawing.Drawing2D.GraphicsPath RoundRect(int x, int y, int width, int height, int radius, int lw)
		{
			// lw - Line Weight - Border Thickness 
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			int cornerSize = radius * 2;
			gp.AddArc(x + lw, y, cornerSize, cornerSize, 180, 90);
			gp.AddArc((x + width) - cornerSize - lw, y, cornerSize, cornerSize, 270, 90);
			gp.AddArc((x + width) - cornerSize - lw, (y + height) - cornerSize - lw, cornerSize, cornerSize, 360, 90);
			gp.AddArc(x + lw, (y + height) - cornerSize - lw, cornerSize, cornerSize, 90, 90);
			gp.CloseFigure();
			return gp;
		}

		private void MyTrackBar_Resize(object sender, System.EventArgs e)
		{
			// The bar takes the new height first, because UpdateTracker sets the control's height
			// from the bar and forces its width back to TrackerSize. The thumb is then re-placed
			// from the unchanged PercentValue.
			pbBar.Height = this.Height;
			UpdateTracker();
			setSlideMarker();
			this.Invalidate();
		}

		private void MyTrackBar_SizeChanged(object sender, System.EventArgs e)
		{
		}
	}
}
