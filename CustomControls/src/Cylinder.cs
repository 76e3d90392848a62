using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomControls
{
	/// <summary>
	/// Simulate a glass cylinder filled with water
	/// </summary>
	public class Cylinder : System.Windows.Forms.UserControl
	{
		private Color cylinderfirstshade;
		private Color cylindersecondshade;
		private Color waterfirstshade;
		private Color watersecondshade;
		private double currentvalue;
		private double maxvalue;
		private double targetvalue;
		private System.ComponentModel.IContainer components;
		private Color basecolour;

		public double TargetValue
		{
			get
			{
				return targetvalue;
			}
			set
			{
				// Values are rounded to one decimal before comparing, so only a change of 0.05 or
				// more repaints: setting 42.04 after 42.0 keeps 42.0 and does nothing.
				if (targetvalue != Math.Round(value, 1))
				{
					targetvalue = Math.Round(value, 1);
					Refresh();
				}
			}
		}

		public Color BaseColor
		{
			set
			{
				this.basecolour = value;
				this.Refresh();
            }
			get
			{
				return basecolour;
			}
		}

		public double CurrentValue
		{
			set
			{
				if (currentvalue != Math.Round(value, 1))
				{
					currentvalue = Math.Round(value, 1);
					Refresh();
				}
			}
			get
			{
				return currentvalue;
			}
		}

        /// <summary>
        /// Maximum value we can set the cylinder to
        /// </summary>
        public double MaxValue
		{
			set
			{
				if (maxvalue != Math.Round(value, 1))
				{
					maxvalue = Math.Round(value, 1);
					Refresh();
				}
			}
			get
			{
				return maxvalue;
			}
		}

		/// <summary>
		/// First gradient shade of the water.
		/// </summary>
		public Color WaterFirstShade
		{
			set
			{
				waterfirstshade = value;
				Refresh();

			}
			get
			{
				return waterfirstshade;
			}
		}
		/// <summary>
		/// Second gradient shade of the water.
		/// </summary>
		public Color WaterSecondShade
		{
			set
			{
				watersecondshade = value;
				this.Refresh();

			}
			get
			{
				return watersecondshade;
			}
		}
		/// <summary>
		/// First gradient shade of the cylinder shell.
		/// </summary>
		public Color CylinderFirstShade
		{
			set
			{
				cylinderfirstshade = value;
				this.Refresh();
			}
			get
			{
				return cylinderfirstshade;
			}
		}
		/// <summary>
		/// Second gradient shade of the cylinder shell.
		/// </summary>
		public Color CylinderSecondShade
		{
			set
			{
				cylindersecondshade = value;
				this.Refresh();
			}
			get
			{
				return cylindersecondshade;
			}
		}

		/// <summary>
		/// Starts empty on a 0 to 100 scale. Each property change repaints, and double buffering
		/// hides the flicker.
		/// </summary>
		public Cylinder()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			currentvalue = 0;
			maxvalue = 100;
			this.DoubleBuffered = true;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			int TargetRingTop;

			// Draw a cylinder of our value
			double ratio;

			// Fraction of the tank that is full: 25 of 100 gives 0.25. A MaxValue of zero gives
			// Infinity or NaN here, because double division does not throw.
			ratio = currentvalue / maxvalue;

			//cut the rim off both ends
			int lidheight = 3;

			//top
			Rectangle top = new Rectangle(0, 0, Width, lidheight);
			
			//bottom
			Rectangle bottom = new Rectangle(0, Height - (lidheight + 1), Width, lidheight);

			//outline pen
			using Pen linePen = new Pen(Color.Black);

			//Create a gradient brush to fill the rectangle
			using LinearGradientBrush br = new LinearGradientBrush(ClientRectangle
			, cylinderfirstshade, cylindersecondshade,
			 0F, false);
			br.SetSigmaBellShape(.5f, 1f);

			//Create a gradient brush to fill the rectangle
			using LinearGradientBrush waterbr = new LinearGradientBrush(ClientRectangle
			, waterfirstshade, watersecondshade,
			 0F, false);
			waterbr.SetSigmaBellShape(.5f, 1f);

			
			//create a middle chunk
			Rectangle middle = new Rectangle(0, 5, Width - 1, Height - (lidheight + 2));
				
			using SolidBrush background = new SolidBrush(Color.Transparent);
			//Paint the background transparent
			pe.Graphics.FillRectangle(background, ClientRectangle);

			//paint the water rim
			pe.Graphics.FillEllipse(waterbr, top);
			//paint the water section
			pe.Graphics.FillEllipse(waterbr, bottom);
			//paint the water middle
			pe.Graphics.FillRectangle(waterbr, middle);

			//vertical position of the value provided
			middle = new Rectangle(0, top.Height / 2, Width - 1, Height - lidheight);

			//create a top rim figure
			Rectangle valuepoint = new Rectangle(0, 0, Width - 1, lidheight);


			//if there is a value, draw a water surface
			if (currentvalue < maxvalue && currentvalue > 0)
			{
				//paint the top of the lid
				pe.Graphics.FillEllipse(br, top);


				//lower the middle a little
				middle.Height = Convert.ToInt16(middle.Height - (middle.Height * ratio));

				//place the water surface at the bottom of the empty area
				valuepoint.Y = middle.Height - 1;

				//paint the full grey cylinder in the grey area
				pe.Graphics.FillRectangle(br, middle);

				//paint the water surface
				pe.Graphics.FillEllipse(waterbr, valuepoint);

				//draw the black edge to the surface for contrast
				pe.Graphics.DrawEllipse(linePen, valuepoint);

			}

			//if no value then draw a simple grey cylinder
			else if (currentvalue == 0)
			{
				//paint the top of the lid
				pe.Graphics.FillEllipse(br, top);
				//paint the middle
				pe.Graphics.FillRectangle(br, middle);
				//paint the bottom of the lid
				pe.Graphics.FillEllipse(br, bottom);
				pe.Graphics.DrawEllipse(linePen, bottom);
			}

			//draw the cylinder shell edge
			pe.Graphics.DrawEllipse(linePen, top);
			//draw the bottom shell edge
			pe.Graphics.DrawArc(linePen, bottom, 0, 180);
			//draw the left edge of the cylinder
			pe.Graphics.DrawLine(linePen, 0, lidheight, 0, Height - (lidheight + 1));
			//draw the right edge of the cylinder
			pe.Graphics.DrawLine(linePen, Width - 1, lidheight, Width - 1, Height - lidheight);

			//Draw the max reading line
			try
			{
				// Height 100, max 100 and target 80 give 100 * 0.2 - 3 = 17. If MaxValue is zero
				// the result is not finite, ToInt32 throws, and the ring goes to the top.
				TargetRingTop = Convert.ToInt32((Height * ((maxvalue - targetvalue) / maxvalue)) - lidheight);
			}
			catch
			{
				TargetRingTop = 0;
			}
			// The base ellipse rectangle is reused, so the ring matches the base in size.
			bottom.Y = TargetRingTop;

			pe.Graphics.DrawEllipse(linePen, bottom);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
