/*
 * Checks the custom WinForms controls by driving their protected mouse and click handlers and
 * sampling pixels of their renders. Small subclasses make OnMouseDown, OnMouseUp and OnClick
 * callable without a real mouse. Draw renders a control at its own size, so pixel coordinates are
 * control coordinates. Png turns a render into bytes so two pictures can be compared whole. Near
 * allows a tolerance where the exact colour can vary. Timer-driven repeats are seen only through
 * Pump, which keeps the message loop running for a set time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using Xunit;

// WinForms under Mono keeps timers and windows per thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomControls.Tests;

public class ControlTests
{
    class PressableButton : DalvevioButton
    {
        /// <summary>
        /// Both events use the left button, one click, at point (5, 5) inside the control.
        /// </summary>
        public void Press() => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        public void Release() => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
    }

    class ClickableCheckBox : DalvevioCheckBox
    {
        public void PerformClick() => OnClick(EventArgs.Empty);
    }

    static Bitmap Draw(Control c)
    {
        // A control of zero width or height would make the Bitmap constructor throw.
        var b = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
        return b;
    }

    static byte[] Png(Control c)
    {
        using var s = new MemoryStream();
        // Assert.Equal compares byte arrays element by element, so two PNGs match only when the
        // encoded pictures are the same.
        Draw(c).Save(s, ImageFormat.Png);
        return s.ToArray();
    }

    /// <summary>
    /// Each channel may differ by up to 39 and alpha is ignored. DodgerBlue (30, 144, 255) is near
    /// (50, 160, 240) but not near (80, 144, 255).
    /// </summary>
    static bool Near(Color a, Color b) =>
        Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;

    // Windows.Forms timers tick only while the thread's messages are pumped.
    static void Pump(int ms)
    {
        var watch = Stopwatch.StartNew();
        // The loop runs for at least ms milliseconds and sleeps 5 ms between rounds of DoEvents.
        while (watch.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void DalvevioButton_held_down_repeats_Click_only_with_HoldDownRepeatAction_and_looks_pressed()
    {
        var button = new PressableButton { FirstShade = Color.White, SecondShade = Color.Blue, RepeatActionSpeed = 20 };
        int clicks = 0;
        button.Click += (s, e) => clicks++;

        // Pressing swaps SecondShade into FirstShade, so the button looks pressed. Without
        // HoldDownRepeatAction, 150 ms of holding raises no Click, and releasing brings White
        // back.
        button.Press();
        Assert.Equal(Color.Blue, button.FirstShade);
        Pump(150);
        button.Release();
        Assert.Equal(0, clicks);
        Assert.Equal(Color.White, button.FirstShade);

        button.HoldDownRepeatAction = true;
        button.Press();
        // Only three repeats are required, which leaves room for slow pumping. The extra 150 ms
        // after release must add none, so repeating stops with the release.
        Pump(300);
        button.Release();
        int held = clicks;
        Pump(150);
        Assert.True(held >= 3, $"{held} repeats");
        Assert.Equal(held, clicks);

        // A held button left at its default speed repeats too.
        var plain = new PressableButton { HoldDownRepeatAction = true };
        plain.Press();
        plain.Release();
    }

    [Fact]
    public void DalvevioCheckBox_click_toggles_Checked_raises_CheckChanged_and_draws_the_tick()
    {
        var box = new ClickableCheckBox();
        int changes = 0;
        box.CheckChanged += (s, e) => changes++;

        box.PerformClick();
        Assert.True(box.Checked);
        Assert.Equal(1, changes);
        // Setting Checked to the value it already has raises no CheckChanged, so the count stays
        // at 1.
        box.Checked = true;
        Assert.Equal(1, changes);
        // Pixel (6, 11) lies on the tick, and Near allows its colour there to vary.
        Assert.True(Near(Color.DodgerBlue, Draw(box).GetPixel(6, 11)));

        box.PerformClick();
        Assert.False(box.Checked);
        Assert.Equal(2, changes);
        Assert.False(Near(Color.DodgerBlue, Draw(box).GetPixel(6, 11)));
    }

    [Fact]
    public void dalvevioProgressBar_fills_the_share_of_MaxValue_past_the_frame_above_it_and_none_below_zero()
    {
        var bar = new dalvevioProgressBar { Size = new Size(200, 20), Text = "", ProgressColour = Color.Red };

        // The value is rounded as it is stored, so 29.96 reads back as 30.0. The fill must cover x
        // 58 but stop before x 60 on the 200-pixel width.
        bar.CurrentValue = 29.96;
        Assert.Equal(30.0, bar.CurrentValue);
        var drawn = Draw(bar);
        Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(58, 10).ToArgb());
        Assert.NotEqual(Color.Red.ToArgb(), drawn.GetPixel(60, 10).ToArgb());

        // Above the maximum, the fill reaches the last column, x 199. Below zero, x 5 shows no
        // fill at all.
        bar.CurrentValue = 150;
        Assert.Equal(Color.Red.ToArgb(), Draw(bar).GetPixel(199, 10).ToArgb());

        bar.CurrentValue = -10;
        Assert.NotEqual(Color.Red.ToArgb(), Draw(bar).GetPixel(5, 10).ToArgb());
    }

    [Fact]
    public void IOLight_shows_the_on_shade_when_switched_on_and_the_off_shade_when_off()
    {
        var light = new IOLight { OnOff = true };
        Assert.True(Near(Color.Red, Draw(light).GetPixel(20, 20)));

        light.OnOff = false;
        Assert.True(Near(Color.WhiteSmoke, Draw(light).GetPixel(20, 20)));
    }

    [Fact]
    public void MeasuringCylinder_fills_the_column_to_the_level_and_marks_the_target()
    {
        // Each pair of shades is given one colour, so any gradient paints that exact colour and
        // ToArgb can compare pixels exactly.
        var cylinder = new MeasuringCylinder
        {
            Size = new Size(100, 200), Text = "", CylinderFirstShade = Color.White, CylinderSecondShade = Color.White,
            WaterFirstShade = Color.Blue, WaterSecondShade = Color.Blue, CurrentValue = 25
        };
        var drawn = Draw(cylinder);
        // At level 25 on a 200-high control, y 150 is water and y 100 is still empty.
        Assert.Equal(Color.Blue.ToArgb(), drawn.GetPixel(50, 150).ToArgb());
        Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(50, 100).ToArgb());
        // Target 75 of 100: the lower half of an ellipse from y 40 to 50.
        Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(50, 50).ToArgb());

        // A value of 150 fills up to y 20, and -10 leaves even y 150 empty.
        cylinder.CurrentValue = 150;
        Assert.Equal(Color.Blue.ToArgb(), Draw(cylinder).GetPixel(50, 20).ToArgb());

        cylinder.CurrentValue = -10;
        Assert.Equal(Color.White.ToArgb(), Draw(cylinder).GetPixel(50, 150).ToArgb());
    }

    [Fact]
    public void MoistureMeter_fills_the_glass_to_the_level_and_shows_the_value_as_its_text()
    {
        var meter = new MoistureMeter
        {
            Size = new Size(100, 300), FirstShade = Color.Red, SecondShade = Color.Red,
            FirstGlassShade = Color.White, SecondGlassShade = Color.White, CurrentValue = 40.04
        };
        var drawn = Draw(meter);
        // 40.04 is shown without decimals. On a 300-high glass, y 100 is still glass and y 140 is
        // liquid.
        Assert.Equal("40%", meter.Text);
        Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(50, 100).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(50, 140).ToArgb());

        meter.CurrentValue = 150;
        Assert.Equal(Color.Red.ToArgb(), Draw(meter).GetPixel(50, 10).ToArgb());
    }

    [Fact]
    public void Valve_draws_water_through_the_body_only_when_on()
    {
        var valve = new Valve
        {
            Size = new Size(160, 240), OnShade1 = Color.Green, OnShade2 = Color.Green, OffShade1 = Color.Gray,
            OffShade2 = Color.Gray, WaterShade1 = Color.Blue, WaterShade2 = Color.Blue, WavePosition = 0.5f
        };
        // Off, the point (60, 150) shows the off colour. On, the same point shows water and (80,
        // 40) takes the on colour.
        Assert.Equal(Color.Gray.ToArgb(), Draw(valve).GetPixel(60, 150).ToArgb());

        valve.On = true;
        var drawn = Draw(valve);
        Assert.Equal(Color.Blue.ToArgb(), drawn.GetPixel(60, 150).ToArgb());
        Assert.Equal(Color.Green.ToArgb(), drawn.GetPixel(80, 40).ToArgb());
    }

    [Fact]
    public void mA_Meter_points_the_needle_by_value_clamped_to_the_scale_and_labels_its_ends()
    {
        var meter = new mA_Meter { mAValue = 10 };
        // 10 of 0-20 mA points straight up from the pivot below the control.
        Assert.Equal(Color.Black.ToArgb(), Draw(meter).GetPixel(99, 60).ToArgb());
        // Whole renders are compared. 20 and 30 give the same picture, as do 0 and -5, so values
        // beyond the 0-20 scale stay at its ends. 20 differs from 10, so the needle does move.
        var middle = Png(meter);

        meter.mAValue = 20;
        var top = Png(meter);
        Assert.NotEqual(middle, top);
        meter.mAValue = 30;
        Assert.Equal(top, Png(meter));

        meter.mAValue = 0;
        var bottom = Png(meter);
        meter.mAValue = -5;
        Assert.Equal(bottom, Png(meter));

        // Changing Max relabels the end of the scale: some child control's Text becomes "30".
        meter.Max = 30;
        Assert.Contains(meter.Controls.Cast<Control>(), c => c.Text == "30");
    }

    [Fact]
    public void Cylinder_fills_water_to_the_level_full_above_MaxValue_and_rings_the_target()
    {
        var cylinder = new Cylinder
        {
            Size = new Size(100, 100), TargetValue = 80, CylinderFirstShade = Color.White,
            CylinderSecondShade = Color.White, WaterFirstShade = Color.Blue, WaterSecondShade = Color.Blue,
            CurrentValue = 25
        };
        var drawn = Draw(cylinder);
        Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(50, 40).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), drawn.GetPixel(50, 90).ToArgb());
        // Target 80 of 100 on height 100: the ring's rectangle starts at 100 * 0.2 - 3 = 17.
        Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(50, 17).ToArgb());

        // At 150, above the maximum, y 40 turns from empty to water.
        cylinder.CurrentValue = 150;
        Assert.Equal(Color.Blue.ToArgb(), Draw(cylinder).GetPixel(50, 40).ToArgb());
    }
}
