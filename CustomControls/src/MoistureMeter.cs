/*
 * Draws a bulb-and-column meter. A column rectangle sits on a circle as wide as the control, and
 * both are painted in the First/Second shades. The part of the column above the level given by
 * CurrentValue/MaxValue is then overpainted in the glass shades. OnPaint also rewrites Text as the
 * current value with a percent sign and centres it in the bulb. Setters store values and call
 * Refresh, and the two value setters skip the repaint when nothing changes.
 */
using System.Drawing.Drawing2D;

namespace CustomControls
{
    public partial class MoistureMeter : UserControl
    {
        Color firstshade, secondshade, firstglassshade, secondglassshade;
        double currentvalue, maxvalue;
        Color basecolour;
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
                // The value is rounded to one decimal, so 42.34 is stored as 42.3 and a later
                // 42.31 causes no repaint.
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
                if (maxvalue != value)
                {
                    maxvalue = value;
                    Refresh();
                }
            }
        }
        public Color FirstShade
        {
            get { return firstshade; }
            set
            {
                firstshade = value;
                Refresh();
            }
        }
        public Color SecondShade
        {
            get { return secondshade; }
            set
            {
                secondshade = value;
                Refresh();
            }
        }

        public Color FirstGlassShade
        {
            get { return firstglassshade; }
            set
            {
                firstglassshade = value;
                Refresh();
            }
        }
        public Color SecondGlassShade
        {
            get { return secondglassshade; }
            set
            {
                secondglassshade = value;
                Refresh();
            }
        }
        public MoistureMeter() : base()
        {
            InitializeComponent();
            maxvalue = 100;
            currentvalue = 0;
            Text = $"{currentvalue}%";
            DoubleBuffered = true;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            double ratio = currentvalue / maxvalue;
            int height;

            // The column runs down to the circle's centre, so its lower end is hidden in the bulb;
            // with Width 100 and Height 200 it is 50 wide and 150 tall.
            Rectangle rect = new(25, 0, Width-50, Height - (Width / 2));
            Rectangle ellipserect = new Rectangle(0, Height-Width, Width, Width);
            // Only the span above the circle is the scale: in that example 200 - 100 = 100 pixels,
            // and a ratio of 0.4 leaves 60 pixels unfilled at the top.
            height = Height - ellipserect.Height;
            height = Convert.ToInt16(height - (height * ratio));
            Rectangle rect2 = new(25, 0, Width - 50,height);

            using LinearGradientBrush brush = new(ClientRectangle, firstshade, secondshade, 0F, false);
            // The gradient is horizontal, and its bell peak of 0.95 keeps the centre just short of
            // the full second shade.
            brush.SetSigmaBellShape(0.5f, 0.95f);
            pe.Graphics.FillRectangle(brush, rect); //Fill the upper part of the graphic (overlaps the circle)
            pe.Graphics.FillEllipse(brush, ellipserect); //Fill the lower part of the  glass, with a circle

            using LinearGradientBrush brush2 = new(ClientRectangle, firstglassshade, secondglassshade, 0F, false);
            brush2.SetSigmaBellShape(0.5f, 0.95f);
            pe.Graphics.FillRectangle(brush2, rect2); //Fill in the unfilled section

            // A 10-pixel ellipse centred on the boundary rounds the level line in the glass
            // colours.
            Rectangle ellipserect2 = new(rect.Left, rect2.Height - 5, rect.Width, 10);
            pe.Graphics.FillEllipse(brush2, ellipserect2); //Draw the ellipse half-filled if required.

            // Text is overwritten on every paint, so any Text set from outside is replaced by the
            // value and a percent sign.
            Text = $"{currentvalue}%";

            if (Text.Length > 0)
            {
                // The label is centred in the bulb circle rather than at the level.
                SolidBrush textbrush = new(ForeColor);
                StringFormat sf = new()
                {
                    Alignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter,
                    LineAlignment = StringAlignment.Center
                };
                //Draw the text
                pe.Graphics.DrawString(Text, Font, textbrush, ellipserect, sf);
                //Clean up objects
                textbrush.Dispose();
                sf.Dispose();
            }
        }
    }
}
