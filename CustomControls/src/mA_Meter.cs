/*
 * Draws an analogue meter: a thick arc for the scale, a black needle whose angle follows mAValue
 * between Min and Max, and two labels showing the Min and Max numbers near the ends of the arc.
 * The Paint handler lays out everything from the current size, so the arc, the needle and the
 * label positions all follow resizing. The arc is part of a circle whose centre lies below the
 * control, scaled to keep the 200 by 120 proportions of the default size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Emulate a 0-20 Ma meter
    /// </summary>
    public class mA_Meter : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private Color scalecolour = Color.LightBlue;
        private int max = 20;
        private int min;
        private double mAvalue;

        public mA_Meter()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        /// <summary>
        /// The colour of the scale arc
        /// </summary>
        public Color ScaleColour
        {
            get
            {
                return scalecolour;
            }
            // Stores the colour without repainting, so the scale shows the new colour at the next
            // paint.
            set
            {
                scalecolour = value;
            }
        }

        /// <summary>
        /// The bottom of the scale to show
        /// </summary>
        public int Min
        {
            get
            {
                return min;
            }
            // Setting Min or Max also updates the matching label's text before repainting.
            set
            {
                min = value;
                lblMin.Text = min.ToString();
                Refresh();
            }
        }

        /// <summary>
        /// The top of the scale to show
        /// </summary>
        public int Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
                lblMax.Text = max.ToString();
                Refresh();
            }
        }

        /// <summary>
        /// The current value to represent
        /// </summary>
        public double mAValue
        {
            get
            {
                return mAvalue;
            }
            set
            {
                mAvalue = value;
                Refresh();
            }
        }

        private void mA_Meter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Point origin = new Point();
            Point pt1 = new Point();
            Point pt2 = new Point();
            int py;     //spare point between 0 and, y

            //if wider in ratio
            if ((float)Width / 200 >= (float)Height / 120)
                py = Height;
            else
                py = Width * 120 / 200;

            // py is the usable height for a 200 by 120 shape: the full Height when the control is
            // at least that wide in proportion, otherwise Width times 120/200. The centre sits at
            // twice py, below the bottom edge, so only the top of the circle shows. At the default
            // 200 by 120, py is 120, the centre is (100,240) and lengthofarrow is 200.
            origin.X = Width / 2;
            origin.Y = py * 2;

            int border = 10, top;
            int lengthofarrow = (origin.Y * 5) / 6;
            // Both labels sit one label height above the top of the arc, but never above the
            // control's top edge. At the default size with a 16 pixel label, top is 24.
            top = (origin.Y - lengthofarrow) - lblMin.Height;
            if (top < 0)
                top = 0;
            lblMax.Top = lblMin.Top = top;

            int x;
            // x is a point on the circle at a fixed angle, offset from the centre. lblMin is
            // placed with its right edge at x and lblMax with its left edge at the matching point,
            // and each is kept inside the control.
            x = (int)((Math.Cos(4.308777777777778) * lengthofarrow)) + origin.X;
            if ((x - lblMin.Width) < 0)
                lblMin.Left = 0;
            else
                lblMin.Left = x - lblMin.Width;

            x = (int)((Math.Cos(5.1112222222222226) * lengthofarrow)) + origin.X;
            if ((x + lblMax.Width) > Width)
                lblMax.Left = Width - lblMax.Width;
            else
                lblMax.Left = x;




            using Pen scalepen = new Pen(scalecolour, 7);
            // GDI+ angles run clockwise from the positive x axis, so the arc starts at 247 and
            // sweeps 46 degrees to 293. It is centred on 270, which points straight up.
            e.Graphics.DrawArc(scalepen, origin.X - lengthofarrow, origin.Y - lengthofarrow, lengthofarrow * 2, lengthofarrow * 2, 247, 46);

            //draw arrow
            int needleangle;
            // Maps the value linearly onto 0 to 46 degrees and clamps it, so values outside Min to
            // Max pin the needle at one end. With Min 0, Max 20 and 10 mA, the result is 23, which
            // puts the needle at 270 degrees, straight up.
            needleangle = (int)((mAvalue - min) / (max - min) * 46);
            if (needleangle < 0)
                needleangle = 0;
            if (needleangle > 46)
                needleangle = 46;
            needleangle += 247;


            // needleangle / 360 * 6.28 turns degrees into radians. The needle runs from 10 pixels
            // outside the arc to 2 * py / 5 inside it.
            pt1.X = (int)(origin.X + ((lengthofarrow + border) * Math.Cos(needleangle / 360.0 * 6.28)));
            pt1.Y = (int)(origin.Y + ((lengthofarrow + border) * Math.Sin(needleangle / 360.0 * 6.28)));
            // The needle's inner end lies 2 * py / 5 inside the arc radius. At the default size
            // that is 48, so the needle spans radii from 152 to 210.
            pt2.X = (int)(origin.X + ((lengthofarrow - (2 * py) / 5) * Math.Cos(needleangle / 360.0 * 6.28)));
            pt2.Y = (int)(origin.Y + ((lengthofarrow - (2 * py) / 5) * Math.Sin(needleangle / 360.0 * 6.28)));

            // The scale pen is reused for the needle by changing it to a 1 pixel black line.
            scalepen.Color = Color.Black;
            scalepen.Width = 1;
            e.Graphics.DrawLine(scalepen, pt1, pt2);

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
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(3, 36);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(15, 16);
            this.lblMin.TabIndex = 0;
            this.lblMin.Text = "0";
            // 
            // lblMax
            // 
            this.lblMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(175, 36);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(22, 16);
            this.lblMax.TabIndex = 1;
            this.lblMax.Text = "20";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mA_Meter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "mA_Meter";
            this.Size = new System.Drawing.Size(200, 120);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.mA_Meter_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
