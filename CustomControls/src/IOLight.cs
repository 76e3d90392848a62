/*
 * Draws a round indicator lamp as an ellipse that fills the control with a black outline. The
 * ellipse is shaded with one gradient pair when OnOff is false and with another when it is true.
 * Every setter stores its value and repaints straight away. The defaults are dim grey to white
 * smoke when off and dark red to red when on, and InitializeComponent sets a 40 by 40 default
 * size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomControls
{
    /// <summary>
    /// Emulate a round L.E.D
    /// </summary>
    public class IOLight : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private bool onoff;
        private System.Drawing.Color offshade1;
        private System.Drawing.Color offshade2;
        private System.Drawing.Color onshade1;
        private System.Drawing.Color onshade2;

        /// <summary>
        /// on and off state for the L.E.D
        /// </summary>
        public bool OnOff
        {
            set
            {
                onoff = value;
                Refresh();
            }
            get
            {
                return onoff;
            }
        }

        /// <summary>
        /// Highlight of color when led is off
        /// </summary>
        public Color OffShade1
        {
            set
            {
                offshade1 = value;
                Refresh();
            }
            get
            {
                return offshade1;
            }
        }

        /// <summary>
        /// Shaded area of color when led is off
        /// </summary>
        public Color OffShade2
        {
            set
            {
                offshade2 = value;
                Refresh();
            }
            get
            {
                return offshade2;
            }
        }

        /// <summary>
        /// Highlight of color when led is on
        /// </summary>
        public Color OnShade1
        {
            set
            {
                onshade1 = value;
                Refresh();
            }
            get
            {
                return onshade1;
            }
        }

        /// <summary>
        /// Shaded area of color when led is on
        /// </summary>
        public Color OnShade2
        {
            set
            {
                onshade2 = value;
                Refresh();
            }
            get
            {
                return onshade2;
            }
        }

        public IOLight()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            onoff = false;
            offshade1 = Color.DimGray;
            offshade2 = Color.WhiteSmoke;

            onshade1 = Color.DarkRed;
            onshade2 = Color.Red;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            //Create a gradient brush to fill the rectangle
            using LinearGradientBrush offbrush = new LinearGradientBrush(ClientRectangle
                    , offshade1, offshade2,
                    0F, false);
            // With a 0 degree angle, SetSigmaBellShape(.5f, 1f) puts the second shade in the
            // horizontal middle and the first shade at the left and right edges, which gives the
            // lamp a rounded look.
            offbrush.SetSigmaBellShape(.5f, 1f);

            using LinearGradientBrush onbrush = new LinearGradientBrush(ClientRectangle
                    , onshade1, onshade2,
                    0F, false);
            onbrush.SetSigmaBellShape(.5f, 1f);

            // One pixel narrower and shorter than the client area, so the outline drawn with
            // DrawEllipse stays fully inside it. At the default 40 by 40 size, the ellipse is 39
            // by 39.
            Rectangle dimensions = new Rectangle(ClientRectangle.X, ClientRectangle.Y, Width - 1, ClientRectangle.Height - 1);

            // OnOff only chooses the brush. The shape and the outline are the same in both states.
            if (onoff == false)
                pe.Graphics.FillEllipse(offbrush, dimensions);
            else
                pe.Graphics.FillEllipse(onbrush, dimensions);

            using Pen p = new Pen(Color.Black, 1);
            pe.Graphics.DrawEllipse(p, dimensions);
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

        /// <summary>
        /// Double buffering and the 40 by 40 default size are set here, before the constructor
        /// assigns the state and the colours.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "IOLight";
            this.Size = new System.Drawing.Size(40, 40);
            this.ResumeLayout(false);
        }
    }
}
