/*
 * Draws a valve from a top block, a narrow stem under it, a full-width body and two side slots,
 * each filled by its own gradient brush. On selects the OnShade or OffShade pair. When On is true
 * it also repaints the stem in the body's gradient and fills a water band inside the body whose
 * bright spot sits at WavePosition. Every setter calls Refresh, and On repaints only when it
 * changes, so stepping WavePosition repeatedly moves the band across the body.
 */
using System.Drawing.Drawing2D;

namespace CustomControls
{
    public partial class Valve : UserControl
    {
        Color onshade1, onshade2,offshade1,offshade2,watershade1,watershade2;
        float waveposition;
        int numberofwaves;
        bool on;

        public bool On
        {
            get { return on; }
            set
            {
                if (on != value)
                {
                    on = value;
                    Refresh();
                }
            }
        }
        public Color WaterShade1
        {
            get { return watershade1; }
            set
            {
                watershade1 = value;
                Refresh();
            }
        }
        public Color WaterShade2
        {
            get { return watershade2; }
            set
            {
                watershade2 = value;
                Refresh();
            }
        }
        public Color OnShade1
        {
            get { return onshade1; }
            set
            {
                onshade1 = value;
                Refresh();
            }
        }
        public Color OnShade2
        {
            get { return onshade2; }
            set
            {
                onshade2 = value;
                Refresh();
            }
        }
        public Color OffShade1
        {
            get { return offshade1; }
            set
            {
                offshade1 = value;
                Refresh();
            }
        }
        public Color OffShade2
        {
            get { return offshade2; }
            set
            {
                offshade2 = value;
                Refresh();
            }
        }
        public float WavePosition
        {
            get { return waveposition; }
            set
            {
                waveposition = value;
                Refresh();
            }
        }
        public int NumberOfWaves
        {
            get { return numberofwaves; }
            set
            {
                numberofwaves = value;
                Refresh();
            }
        }

        public Valve() : base()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            Color shade1, shade2;
            if (on)
            {
                shade1 = onshade1;
                shade2 = onshade2;
            }
            else
            {
                shade1 = offshade1;
                shade2 = offshade2;
            }

            // With Width 160 and Height 240, using integer division throughout, the block is
            // (40,0,80,80) and the stem is (70,80,20,30), centred under it. The body starts at y
            // 110 and is 80 tall, and the slots sit at x 25 and 125, each 140 tall and reaching y
            // 220.
            Rectangle mainridge = new(Width / 4, 0, Width / 2, Height / 3);
            Rectangle liftridge = new(Width / 4+mainridge.Width/2-mainridge.Width/8, mainridge.Height, mainridge.Width / 4, Height / 8);
            Rectangle body = new(0, liftridge.Height + mainridge.Height, Width, Height / 3);
            Rectangle leftslot = new(Width / 4 -15, mainridge.Height, 10, liftridge.Height *2+ body.Height);
            Rectangle rightslot = new(Width / 4 *3+5, mainridge.Height, 10, liftridge.Height*2 + body.Height);
            // The water band is inset 5 pixels top and bottom inside the body.
            Rectangle waterbody = new(0, liftridge.Height + mainridge.Height + 5, Width, body.Height - 10);
            // Each part gets a new brush sized to its own rectangle, so the gradient spans that
            // part alone rather than the whole control.
            LinearGradientBrush brush = new(mainridge, shade1, shade2, 0F, false);
            brush.SetSigmaBellShape(0.5f, 1f);
            pe.Graphics.FillRectangle(brush, mainridge); //Draw valve mainridge
            brush.Dispose();
            brush = new LinearGradientBrush(liftridge, shade1, shade2, 0F, false);
            brush.SetSigmaBellShape(0.5f, 1f);
            pe.Graphics.FillRectangle(brush, liftridge);//Draw liftridge
            brush.Dispose();
            // Angle 90 runs the body gradient vertically, unlike the horizontal block and stem.
            brush = new LinearGradientBrush(body, shade1, shade2, 90F, true);
            brush.SetSigmaBellShape(0.5f, 1f);
            pe.Graphics.FillRectangle(brush, body); //Draw valve body
            if (on)
            {
                // While open, the stem is repainted with the body's vertical gradient, which sets
                // it apart from the closed look.
                pe.Graphics.FillRectangle(brush, liftridge);//Draw liftridge
                brush.Dispose();
                brush = new LinearGradientBrush(body, watershade2, watershade1, 0F, true);
                // The water gradient is horizontal, and its end-colour peak sits at fraction
                // WavePosition of the body width; SetSigmaBellShape accepts only values from 0 to
                // 1.
                brush.SetSigmaBellShape(waveposition, 1f);
                pe.Graphics.FillRectangle(brush, waterbody);
            }
            // This disposes whichever brush is current: the body brush, or the water brush when
            // on.
            brush.Dispose();
            brush = new LinearGradientBrush(leftslot, shade1, shade2, 90F, true);
            brush.SetSigmaBellShape(0.5f, 1f);
            // The slots are painted last so they lie over the body edges.
            pe.Graphics.FillRectangle(brush, leftslot);
            brush.Dispose();
            // The right slot starts 5 pixels past the three-quarter mark, mirroring the left
            // slot's gap of 15 pixels before the quarter mark minus its 10-pixel width.
            brush = new LinearGradientBrush(rightslot, shade1, shade2, 90F, true);
            brush.SetSigmaBellShape(0.5f, 1f);
            pe.Graphics.FillRectangle(brush, rightslot);
            brush.Dispose();
        }
    }
}
