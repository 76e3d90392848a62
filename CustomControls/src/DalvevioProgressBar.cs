/*
 * Draws a horizontal progress bar: a sunken frame, a filled rectangle whose width is CurrentValue
 * divided by MaxValue times the control width, and Text centred over everything. Each property
 * setter stores its value and repaints at once. The constructor turns on double buffering, which
 * stops those repeated repaints from flickering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomControls
{
    /// <summary>
    /// Display progress 
    /// </summary>
    public class dalvevioProgressBar : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private double currentvalue;
        private double maxvalue;
        private Color progresscolour;

        /// <summary>
        /// Progress area colours
        /// </summary>
        public Color ProgressColour
        {
            set
            {
                progresscolour = value;
                Refresh();
            }
            get
            {
                return progresscolour;
            }
        }

        /// <summary>
        /// Current value for the progress bar
        /// </summary>
        public double CurrentValue
        {
            set
            {
                // Rounded to one decimal place, and it repaints even when the value is unchanged.
                // MaxValue is stored as given.
                currentvalue = Math.Round(value, 1);
                Refresh();
            }
            get
            {
                return currentvalue;
            }
        }

        /// <summary>
        /// Top value for the progress bar
        /// </summary>
        public double MaxValue
        {
            set
            {
                maxvalue = value;
                Refresh();
            }
            get
            {
                return maxvalue;
            }
        }
        public dalvevioProgressBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            currentvalue = 0;
            maxvalue = 100;
            // Text defaults to the word Progress, so the bar shows that label until Text is set to
            // an empty string.
            this.Text = "Progress";
            this.DoubleBuffered = true;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            using Pen p = new Pen(Color.DimGray, 1);

            // Dark top and left edges with white bottom and right edges give a sunken look. The
            // pen is 1 wide, so the far edges lie on the last pixel row and column.
            pe.Graphics.DrawLine(p, 0, Height - p.Width, 0, 0);
            pe.Graphics.DrawLine(p, 0, 0, Width - p.Width, 0);

            p.Color = Color.White;

            pe.Graphics.DrawLine(p, Width - p.Width, 0, Width - p.Width, Height - p.Width);
            pe.Graphics.DrawLine(p, Width - p.Width, Height - p.Width, 0, Height - p.Width);

            double percentagevalue;

            //Create a new rectangle that represents the area to fill
            percentagevalue = currentvalue / maxvalue;
            // The fill starts one pen width in from the left and top, and is two pen widths
            // narrower than its share and shorter than the control, which keeps it inside the
            // frame. For Width 200, Height 20 and 50 out of 100, the fill is at (1,1) with a size
            // of 98 by 18.
            Rectangle valuerectangle = new Rectangle(Convert.ToInt32(p.Width), Convert.ToInt32(p.Width), Convert.ToInt32((Width * percentagevalue)) - Convert.ToInt32(p.Width * 2), Height - Convert.ToInt32(p.Width * 2));

            //create a brush to fill it
            using SolidBrush colourin = new SolidBrush(progresscolour);

            //paint it.
            pe.Graphics.FillRectangle(colourin, valuerectangle);


            //add text if we have it
            if (this.Text.Length > 0)
            {
                // Text is drawn after the fill, in ForeColor and centred over the whole control,
                // so it shows on top of both the filled and the empty parts.
                SolidBrush holdtext = new SolidBrush(ForeColor);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.LineAlignment = StringAlignment.Center;

                Rectangle rect = new Rectangle(0, 0, Width, Height);

                //paint the text centred over the whole control
                pe.Graphics.DrawString(Text, Font, holdtext, rect, sf);

                holdtext.Dispose();
                sf.Dispose();
            }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FancyProgressBar";
            this.ResumeLayout(false);
        }
    }
}
