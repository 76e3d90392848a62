/*
 * Draws a square check box with a diagonal light-grey-to-white gradient, a ForeColor border and,
 * when checked, a thick blue tick. Each click toggles Checked through its setter, which repaints
 * every time but raises CheckChanged only when the value actually changes. OnPaint forces the
 * control to SideLength by SideLength every time it paints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
                   

namespace CustomControls
{
    /// <summary>
    /// Check box drawn with a gradient and a tick.
    /// </summary>
    public class DalvevioCheckBox : System.Windows.Forms.UserControl
    {
        public delegate void CheckChangedDelegate(object sender, EventArgs e);
        public event CheckChangedDelegate CheckChanged;

        /// <summary>
        /// Side of the square in pixels, 20 unless set. The setter does not resize the control, so
        /// the new size takes effect at the next paint.
        /// </summary>
        private int sidelength = 20;
        private bool check = false;
        private System.ComponentModel.IContainer components;

        public int SideLength
        {
            get
            {
                return sidelength;
            }
            set
            {
                sidelength = value;
            }
        }

        public bool Checked
        {
            get
            {
                return check;
            }
            set
            {
                // Assigning the current value again still repaints but does not raise
                // CheckChanged.
                bool changed = check != value;
                check = value;
                Refresh();
                if (changed)
                    CheckChanged?.Invoke(this, EventArgs.Empty);
            }
        }


        public DalvevioCheckBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            BackColor = Color.White;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            //Create a gradient brush to fill the rectangle
            using LinearGradientBrush br = new LinearGradientBrush(ClientRectangle
                , Color.LightGray, Color.White, 45F, true);

            // Because the size is set here, any other Width or Height given from outside goes back
            // to SideLength at the next paint.
            Width = sidelength;
            Height = sidelength;


            //Points in clockwise order
            using GraphicsPath rectanglepath = new GraphicsPath();
            rectanglepath.AddLine(0, 0, Width - 1, 0);
            rectanglepath.AddLine(Width - 1, 0, Width - 1, Height - 1);
            rectanglepath.AddLine(Width - 1, Height - 1, 0, Height - 1);
            rectanglepath.AddLine(0, Height - 1, 0, 0);

            pe.Graphics.FillPath(br, rectanglepath);

            using Pen p = new Pen(ForeColor);
            pe.Graphics.DrawPath(p, rectanglepath);

            //draw the tick

            if (check == true)
            {
                using GraphicsPath lines = new GraphicsPath();
                // The tick is two strokes: from (W/8, 5H/8) down to (3W/8, 6H/8), then up to
                // (5W/6, 2H/8). At side 20 the points are (2,10), (6,12) and (15,4).
                lines.AddLine(Width / 8, (Height / 8) * 5, (Width / 8) * 3, (Height / 8) * 6);
                lines.AddLine((Width / 8) * 3, (Height / 8) * 6, (Width / 6) * 5, (Height / 8) * 2);
                using Pen p2 = new Pen(Color.DodgerBlue, 3);

                pe.Graphics.DrawPath(p2, lines);
            }
        }
        private void FancyCheckBox_Click(object sender, System.EventArgs e)
        {
            // Toggles through the property, so CheckChanged also fires for clicks.
            Checked = !Checked;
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
            this.Name = "FancyCheckBox";
            this.Click += new System.EventHandler(this.FancyCheckBox_Click);
            this.ResumeLayout(false);
        }
    }
}
