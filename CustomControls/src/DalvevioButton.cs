/*
 * Draws a rounded, gradient-shaded button that shows either centred text or a filled triangle
 * arrow, and can keep raising Click while it is held down. Mouse down and mouse up each swap the
 * two gradient shades and repaint, so the button looks pressed while held and gets its own colours
 * back on release. When HoldDownRepeatAction is on, mouse down starts RepeatTimer at
 * RepeatActionSpeed, each tick calls OnClick, and mouse up stops the timer. OnPaint builds one
 * rounded outline path from four corner arcs joined by straight edges, fills it according to
 * Enabled, strokes it in BorderColor, then adds the text or the arrow chosen by ScrollDirection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomControls
{
    /// <summary>
    /// Shaded rounded button that can show a scroll arrow or text.
    /// </summary>
    [DefaultEvent("Click")]
    public class DalvevioButton : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shading style of the button
        /// </summary>
        public enum ShadeStyle
        {
            Dome,
            Pimple
        }

        /// <summary>
        /// Direction of the arrow to show on the button
        /// </summary>
        public enum ScrollType
        {
            /// <summary>
            /// UP scroll button type
            /// </summary>
            Up,
            /// <summary>
            /// Down scroll button type
            /// </summary>
            Down,
            /// <summary>
            /// Left scroll button type
            /// </summary>
            Left,
            /// <summary>
            /// Right scroll button type
            /// </summary>
            Right,
            /// <summary>
            /// No icon normal button
            /// </summary>
            None
        }

        /// <summary>
        /// The two gradient colours. The mouse handlers swap these fields in place, so while the
        /// button is held, FirstShade returns the colour that was set as SecondShade.
        /// </summary>
        private System.Drawing.Color firstshade;
        private System.Drawing.Color secondshade;
        /// <summary>
        /// Width and height of each corner ellipse, 50 by 50 unless set. OnPaint places one at each
        /// corner, so a value over half the control's width or height makes opposite corners
        /// overlap.
        /// </summary>
        private System.Drawing.Size cornersize;
        private System.Drawing.Color bordercolor;
        /// <summary>
        /// Created in InitializeComponent with components as its container, so disposing components
        /// also disposes the timer.
        /// </summary>
        private System.Windows.Forms.Timer RepeatTimer;
        private System.Drawing.Color basecolour;
        private bool holddownrepeataction = false;
        private int repeatactionspeed = 200;
        private ScrollType scrolldirection = ScrollType.None;
        /// <summary>
        /// Sweep of each corner arc in degrees. The constructor sets it to 90, so the four arcs
        /// together make one full turn.
        /// </summary>
        private float SweepAngle;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Button graphics back color
        /// </summary>
        public Color BaseColor
        {
            get
            {
                return basecolour;
            }
            set
            {
                basecolour = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Color of the outline border
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return bordercolor;
            }
            set
            {
                bordercolor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Size of the radius of the buttons border
        /// </summary>
        public Size CornerSize
        {
            get
            {
                return cornersize;
            }
            // Stores the size without repainting, so the new corners appear at the next paint.
            set
            {
                cornersize = value;
            }
        }

        /// <summary>
        /// Highlight shades of the button
        /// </summary>
        public Color FirstShade
        {
            set
            {
                firstshade = value;
                this.Refresh();
            }
            get
            {
                return firstshade;
            }
        }

        /// <summary>
        /// Button shading 
        /// </summary>
        public Color SecondShade
        {
            set
            {
                secondshade = value;
                this.Refresh();
            }
            get
            {
                return secondshade;
            }
        }

        /// <summary>
        /// Select the scrollDirection to show you graphical buttons
        /// </summary>
        public ScrollType ScrollDirection
        {
            // Stores the direction without repainting, so the new arrow or text appears at the
            // next paint.
            set
            {
                scrolldirection = value;
            }
            get
            {
                return scrolldirection;
            }
        }

        /// <summary>
        /// Allow the holddown option on the buttons
        /// </summary>
        public bool HoldDownRepeatAction
        {
            // Read only on mouse down, so changing it while the button is held neither starts nor
            // stops the current repeat.
            set
            {
                holddownrepeataction = value;
            }
            get
            {
                return holddownrepeataction;
            }
        }

        /// <summary>
        /// The time between click events being sent in hold down mode
        /// </summary>
        public int RepeatActionSpeed
        {
            // In milliseconds, 200 unless set. This must be above zero when HoldDownRepeatAction is
            // on, because it goes straight into Timer.Interval on mouse down, and the timer rejects
            // zero or less.
            set
            {
                repeatactionspeed = value;
            }
            get
            {
                return repeatactionspeed;
            }
        }

        /// <summary>
        /// Allow text to be added into the button
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // Browsable(true) shows the inherited Text in the designer's property grid.
            // TextChanged is wired to a repaint in InitializeComponent.
            set
            {
                base.Text = value;
            }
        }

        public DalvevioButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            cornersize = new Size(50, 50);
            SweepAngle = 90F;

            // These handlers must stay attached as a pair, because each one swaps the shades and
            // only the second swap puts them back.
            this.MouseDown += new MouseEventHandler(FancyButton_MouseDown);
            this.MouseUp += new MouseEventHandler(FancyButton_MouseUp);
        }

        /// <summary>
        /// Reads FirstShade through the property but writes the fields directly, so the swap
        /// repaints once here and does not also trigger the setters' own Refresh calls.
        /// </summary>
        private void FancyButton_MouseDown(object sender, MouseEventArgs e)
        {
            Color fshade;

            fshade = FirstShade;
            firstshade = secondshade;
            secondshade = fshade;

            this.Refresh();

            // The interval is copied from repeatactionspeed on every press, so a changed speed
            // applies from the next press. The first repeated Click comes one interval after the
            // press.
            if (holddownrepeataction == true)
            {
                RepeatTimer.Interval = repeatactionspeed;
                RepeatTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Swaps the shades back and disables the timer whether or not hold-down mode started it.
        /// </summary>
        private void FancyButton_MouseUp(object sender, MouseEventArgs e)
        {
            Color fshade;

            fshade = FirstShade;
            firstshade = secondshade;
            secondshade = fshade;

            this.Refresh();
            RepeatTimer.Enabled = false;
        }
        /// <summary>
        /// Paints in layers: the transparent background, the filled rounded outline, its border,
        /// and then the text or arrow on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            //Create a gradient brush to fill the rectangle
            LinearGradientBrush br = new LinearGradientBrush(ClientRectangle
            , firstshade, secondshade,
             0F, false);
            // With a 0 degree angle, SetSigmaBellShape(.5f, 1f) puts SecondShade at the horizontal
            // centre and fades to FirstShade at both side edges.
            br.SetSigmaBellShape(.5f, 1f);

            

            // corner1 is top-left, corner2 top-right, corner3 bottom-left and corner4
            // bottom-right, each the size of cornersize.
            Rectangle corner1 = new Rectangle(0, 0, cornersize.Width, cornersize.Height);
            Rectangle corner2 = new Rectangle(this.Width - cornersize.Width, 0, cornersize.Width, cornersize.Height);
            Rectangle corner3 = new Rectangle(0, this.Height - cornersize.Height, cornersize.Width, cornersize.Height);
            Rectangle corner4 = new Rectangle(this.Width - cornersize.Width, this.Height - cornersize.Height, cornersize.Width, cornersize.Height);
            Rectangle EntireRectangle = ClientRectangle;
           

            using GraphicsPath gp = new GraphicsPath();
            // The path runs clockwise: the top-left arc from 180 degrees, the top edge, the
            // top-right arc from 270, the right edge, the bottom-right arc from 360, the bottom
            // edge, the bottom-left arc from 90, then the left edge. GraphicsPath joins each piece
            // to the end of the one before. For a 200 by 100 button with 50 by 50 corners, the top
            // edge runs from x 50 to 150 and the right edge from y 16 to 84.
            gp.AddArc(corner1, 180, SweepAngle);
            gp.AddLine(corner1.Width, 0, this.Width - corner2.Width, 0);
            gp.AddArc(corner2, 270, SweepAngle);
            gp.AddLine(this.Width - 1, cornersize.Height / 3, this.Width - 1, this.Height - cornersize.Height / 3);
            gp.AddArc(corner4, 360, SweepAngle);
            gp.AddLine(this.Width - (cornersize.Width / 3), this.Height - 1, cornersize.Width / 3, this.Height - 1);
            gp.AddArc(corner3, 90, SweepAngle);
            gp.AddLine(0, this.Height - cornersize.Height, 0, (cornersize.Height / 2));

            // back holds the transparent brush through the fill step. Each arrow case disposes it
            // and replaces it with a black one, and the last statement disposes whichever brush it
            // holds by then.
            SolidBrush back = new SolidBrush(Color.Transparent);
            //Paint the background transparent
            pe.Graphics.FillRectangle(back, EntireRectangle);

            // A disabled button is filled with the transparent brush, so only its border and its
            // grey text or black arrow show.
            if (this.Enabled == true)
                pe.Graphics.FillPath(br, gp);
            else
                pe.Graphics.FillPath(back, gp);

            using Pen p = new Pen(bordercolor, 1f);
            pe.Graphics.DrawPath(p, gp);

            using GraphicsPath iconpath = new GraphicsPath();

            // Text is drawn only for ScrollType.None, and the arrow types ignore Text. The arrows
            // are black whether or not the button is enabled.
            switch (scrolldirection)
            {
                case ScrollType.None:
                    // An empty Text draws nothing and leaves a blank button.
                    if (this.Text.Length > 0)
                    {
                        SolidBrush holdtext = new SolidBrush(this.ForeColor);
                        SolidBrush greytext = new SolidBrush(SystemColors.ControlDark);
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        // Text is centred both ways in the whole client area, and text that does
                        // not fit is cut off with an ellipsis.
                        sf.Trimming = StringTrimming.EllipsisCharacter;
                        sf.LineAlignment = StringAlignment.Center;

                        if (this.Enabled == true)
                            pe.Graphics.DrawString(this.Text, this.Font, holdtext, EntireRectangle, sf);
                        else
                            pe.Graphics.DrawString(this.Text, this.Font, greytext, EntireRectangle, sf);

                        holdtext.Dispose();
                        greytext.Dispose();
                        sf.Dispose();
                    }
                    break;

                case ScrollType.Up:

                    // Up arrow: the apex is at the top middle and the base lies at three quarters
                    // of the height. For a 40 by 40 button the points are (20,10), (30,30) and
                    // (10,30). Integer division drops remainders, so sizes that are not multiples
                    // of 4 move the points slightly.
                    iconpath.AddLine(this.Width / 2, this.Height / 4, (this.Width / 4) * 3, (this.Height / 4) * 3);
                    iconpath.AddLine((this.Width / 4) * 3, (this.Height / 4) * 3, this.Width / 4, (this.Height / 4) * 3);
                    iconpath.AddLine(this.Width / 4, (this.Height / 4) * 3, this.Width / 2, (this.Height / 4));

                    back.Dispose();
                    back = new SolidBrush(Color.Black);
                    pe.Graphics.FillPath(back, iconpath);

                    break;

                case ScrollType.Down:
                    // Down arrow, the mirror of Up: the apex is at the bottom middle and the base
                    // lies at a quarter of the height.
                    iconpath.AddLine(this.Width / 2, (this.Height / 4) * 3, (this.Width / 4) * 3, (this.Height / 4));
                    iconpath.AddLine((this.Width / 4) * 3, (this.Height / 4), this.Width / 4, (this.Height / 4));
                    iconpath.AddLine(this.Width / 4, (this.Height / 4), this.Width / 2, (this.Height / 4) * 3);

                    back.Dispose();
                    back = new SolidBrush(Color.Black);
                    pe.Graphics.FillPath(back, iconpath);

                    break;

                case ScrollType.Left:
                    // Left arrow: a vertical base at three quarters of the width and the apex at
                    // the left quarter, at mid height.
                    iconpath.AddLine((this.Width / 4) * 3, this.Height / 4, (this.Width / 4) * 3, (this.Height / 4) * 3);
                    iconpath.AddLine((this.Width / 4) * 3, (this.Height / 4) * 3, this.Width / 4, this.Height / 2);
                    iconpath.AddLine(this.Width / 4, this.Height / 2, (this.Width / 4) * 3, this.Height / 4);

                    back.Dispose();
                    back = new SolidBrush(Color.Black);
                    pe.Graphics.FillPath(back, iconpath);

                    break;

                case ScrollType.Right:
                    // Right arrow: a vertical base at a quarter of the width and the apex at three
                    // quarters of the width, at mid height.
                    iconpath.AddLine(this.Width / 4, this.Height / 4, (this.Width / 4) * 3, this.Height / 2);
                    iconpath.AddLine((this.Width / 4) * 3, this.Height / 2, this.Width / 4, (this.Height / 4) * 3);
                    iconpath.AddLine(this.Width / 4, (this.Height / 4) * 3, this.Width / 4, this.Height / 4);

                    back.Dispose();
                    back = new SolidBrush(Color.Black);
                    pe.Graphics.FillPath(back, iconpath);

                    break;
            }
            // br is not in a using declaration, so it is disposed here by hand.
            br.Dispose();
            back.Dispose();
        }
        /// <summary>
        /// Repaints so the fill and the text colour follow the Enabled state.
        /// </summary>
        private void FancyButton_EnabledChanged(object sender, System.EventArgs e)
        {
            this.Refresh();
        }
        private void FancyButton_TextChanged(object sender, System.EventArgs e)
        {
            this.Refresh();
        }
        /// <summary>
        /// Each tick raises Click through OnClick, so Click handlers see repeats the same way as
        /// ordinary clicks.
        /// </summary>
        private void RepeatTimer_Tick(object sender, System.EventArgs e)
        {
            this.OnClick(System.EventArgs.Empty);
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
        /// Only the timer goes into components. Its 200 ms interval is replaced from
        /// RepeatActionSpeed at each press.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RepeatTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.RepeatTimer.Interval = 200;
            this.RepeatTimer.Tick += new System.EventHandler(this.RepeatTimer_Tick);
            this.Name = "FancyButton";
            this.TextChanged += new System.EventHandler(this.FancyButton_TextChanged);
            this.EnabledChanged += new System.EventHandler(this.FancyButton_EnabledChanged);
            this.ResumeLayout(false);
        }
    }
}
