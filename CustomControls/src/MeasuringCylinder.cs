/*
 * Draws a measuring-cylinder gauge. OnPaint fills a shaded vessel outline and colours the column
 * below a level set by CurrentValue/MaxValue with the water gradient. It marks TargetValue with an
 * arc and prints Text just under the surface. Every public setter stores its value and calls
 * Refresh, so a change repaints at once; the three value setters skip the repaint when the stored
 * value is unchanged. All drawing goes to an off-screen bitmap that is copied to the control in
 * one call.
 */
using System.Drawing.Drawing2D;

namespace CustomControls
{
    public partial class MeasuringCylinder : UserControl
    {
        Color cylinderfirstshade, cylindersecondshade, waterfirstshade, watersecondshade;
        double currentvalue, maxvalue, targetvalue;
        Color basecolour;
        public double TargetValue
        {
            get { return targetvalue; }
            set
            {
                // The setter compares against the rounded value, so changes finer than one decimal
                // place repaint nothing: with targetvalue 75.0, setting 75.04 rounds to 75.0 and
                // is ignored.
                if (targetvalue != Math.Round(value, 1))
                {
                    targetvalue = Math.Round(value, 1);
                    Refresh();
                }
            }
        }
        public Color BaseColor
        {
            get { return basecolour; }
            set
            {
                basecolour = value;
                Refresh();
            }
        }
        public double CurrentValue
        {
            get { return currentvalue; }
            set
            {
                if (currentvalue != Math.Round(value, 1))
                {
                    currentvalue = Math.Round(value, 1);
                    Refresh();
                }
            }
        }
        public double MaxValue
        {
            get { return maxvalue; }
            set
            {
                // MaxValue is not rounded, so any change at all repaints.
                if (maxvalue != value)
                {
                    maxvalue = value;
                    Refresh();
                }
            }
        }
        public Color WaterFirstShade
        {
            get { return waterfirstshade; }
            set
            {
                waterfirstshade = value;
                Refresh();
            }
        }
        public Color WaterSecondShade
        {
            get { return watersecondshade; }
            set
            {
                watersecondshade = value;
                Refresh();
            }
        }
        public Color CylinderFirstShade
        {
            get { return cylinderfirstshade; }
            set
            {
                cylinderfirstshade = value;
                Refresh();
            }
        }
        public Color CylinderSecondShade
        {
            get { return cylindersecondshade; }
            set
            {
                cylindersecondshade = value;
                Refresh();
            }
        }
        public MeasuringCylinder() : base()
        {
            InitializeComponent();
            currentvalue = 0;
            // These defaults give an empty cylinder with the target mark at three quarters of full
            // scale.
            targetvalue = 75;
            maxvalue = 100;
            cylinderfirstshade = Color.DimGray;
            cylindersecondshade = Color.White;
            waterfirstshade = Color.RoyalBlue;
            watersecondshade = Color.LightSkyBlue;
            DoubleBuffered = true;
            Text = "99.9%";
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // This is the filled fraction of the column; the geometry below expects it between 0
            // and 1.
            double ratio = currentvalue / maxvalue;
            int height, y;

            using Bitmap b = new(Width, Height);
            using Graphics g = Graphics.FromImage(b);

            Rectangle cylinderrect = new (21, 11, Width - 41, Height - 31);
            // The height becomes the depth of empty space above the water: with Height 151 and
            // ratio 0.25, 100 - 25 gives 75 pixels.
            height = Height - 51;
            height = Convert.ToInt16(height - (height * ratio));
            // The waterrect spans from the column top down to the surface and is later painted in
            // cylinder colours, covering the water fill there.
            Rectangle waterrect = new (21, 11, Width - 41, height);
            // The target y is measured from the top: Height 141, target 75 and max 100 give 100 *
            // 0.25 = 25.
            y = Convert.ToInt32((Height - 41) * ((maxvalue - targetvalue) / maxvalue));
            Rectangle topellipserect = new (21, waterrect.Height + 5, waterrect.Width, 10);
            Rectangle targetline = new (21, y, waterrect.Width, 10);

            using GraphicsPath path = new (); //create a path first
            // The path traces the outer outline clockwise from top-left, with a lip at top right
            // and a flared foot; its last point meets the first, so the outline closes.
            path.AddLine(20, 0, Width - 11, 0); // add a flat line for the top
            path.AddLine(Width - 11, 0, Width - 20, 10); //add angled line to outer right corner
            path.AddLine(Width - 20, 10, Width - 20, Height - 20);//add line down from outer right til just before the bottom right bend
            path.AddLine(Width - 20, Height - 20, Width - 1, Height - 1); //Create bottom-right bend
            path.AddLine(Width - 1, Height - 1, 0, Height - 1); //Create bottom line
            path.AddLine(0, Height - 1, 20, Height - 20);//Create bottom-left bend
            path.AddLine(20, Height - 20, 20, 0); //Draw the inner left line

            using LinearGradientBrush brush = new (ClientRectangle, cylinderfirstshade, cylindersecondshade, 0F, false);
            using LinearGradientBrush waterbrush = new (ClientRectangle, waterfirstshade, watersecondshade, 0F, false);
            // Angle 0 makes both gradients horizontal, and the bell shape puts the second shade at
            // the centre, fading to the first at the sides, which gives the rounded look.
            brush.SetSigmaBellShape(0.5f, 1f);
            waterbrush.SetSigmaBellShape(0.5f, 1f);

            using SolidBrush background = new (Color.Transparent);
            using Pen p = new (Color.Black, 1f);
            g.FillRectangle(background, ClientRectangle);
            g.FillPath(brush, path); //Draw the outer area

            // The order matters here. A water ellipse goes at the column foot and water over the
            // whole column, then cylinder colour covers the empty upper part. Finally a
            // cylinder-coloured ellipse straddles the surface so the water top looks curved.
            topellipserect.Y = cylinderrect.Height + 5;
            g.FillEllipse(waterbrush, topellipserect); //Draw the topmost part of the elliptical area under water
            g.FillRectangle(waterbrush, cylinderrect); //Fill top part of column with water colour
            g.FillRectangle(brush, waterrect); //Fill bottom part of column with cylinder colour 
            topellipserect.Y = waterrect.Height + 5;
            g.FillEllipse(brush, topellipserect); //Draw the topmost part of the elliptical area over water
            topellipserect.Y = Convert.ToInt32(Height - 22 - cylinderrect.Height * ratio);
            // A sweep from 0 to 180 degrees draws the lower half of the 10-pixel ellipse at y, an
            // arc marking the target level.
            g.DrawArc(p, targetline, 0, 180);

            g.DrawPath(p, path); //Outline the area
            if (Text.Length > 0)
            {
                SolidBrush textbrush = new (ForeColor);
                StringFormat sf = new ()
                {
                    Alignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter,
                    LineAlignment = StringAlignment.Center
                };
                // The text box starts at the surface height and is 50 pixels tall, so the label
                // follows the water level.
                Rectangle textrect = new (waterrect.X, waterrect.Height, waterrect.Width, 50);
                //Draw the text
                g.DrawString(Text, Font, textbrush, textrect, sf);
                //Clean up objects
                textbrush.Dispose();
                sf.Dispose();
            }
            // The finished bitmap is copied in one call, so the layered fills never appear half
            // drawn.
            pe.Graphics.DrawImage(b, 0, 0);
        }
    }
}
