// One window holding one of each control of CustomControls, set to values that show them working.
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "CustomControls", ClientSize = new Size(760, 330) };
        // Captured by the click handler below, so the count carries over from click to click.
        var clicks = 0;
        var button = new DalvevioButton
        {
            Text = "Hold me", HoldDownRepeatAction = true, RepeatActionSpeed = 100,
            FirstShade = Color.White, SecondShade = Color.SteelBlue, BorderColor = Color.Black,
            CornerSize = new Size(20, 20), Bounds = new Rectangle(20, 20, 110, 40)
        };
        var checkBox = new DalvevioCheckBox { Checked = true, Location = new Point(20, 80) };
        var progress = new dalvevioProgressBar
        {
            ProgressColour = Color.LimeGreen, CurrentValue = 60, Bounds = new Rectangle(20, 120, 200, 30)
        };
        // Reads as (clicks++ % 11) * 10: the first eleven clicks give 0, 10, ... 100, and the
        // twelfth wraps back to 0.
        button.Click += (s, e) => progress.CurrentValue = clicks++ % 11 * 10;
        var light = new IOLight { OnOff = true, Location = new Point(150, 20) };
        // The light follows the check box on every change.
        checkBox.CheckChanged += (s, e) => light.OnOff = checkBox.Checked;
        var meter = new mA_Meter { mAValue = 12, Location = new Point(20, 180) };
        var measuring = new MeasuringCylinder
        {
            CurrentValue = 40, TargetValue = 75, Text = "40%", Bounds = new Rectangle(250, 20, 120, 290)
        };
        var moisture = new MoistureMeter
        {
            CurrentValue = 55, FirstShade = Color.SaddleBrown, SecondShade = Color.BurlyWood,
            FirstGlassShade = Color.DimGray, SecondGlassShade = Color.White, Bounds = new Rectangle(390, 20, 80, 290)
        };
        var valve = new Valve
        {
            On = true, WavePosition = 0.3f, OnShade1 = Color.DarkGreen, OnShade2 = Color.LightGreen,
            OffShade1 = Color.DimGray, OffShade2 = Color.White, WaterShade1 = Color.RoyalBlue,
            WaterShade2 = Color.LightSkyBlue, Bounds = new Rectangle(490, 20, 120, 180)
        };
        var cylinder = new Cylinder
        {
            CurrentValue = 30, TargetValue = 80, CylinderFirstShade = Color.DimGray, CylinderSecondShade = Color.White,
            WaterFirstShade = Color.RoyalBlue, WaterSecondShade = Color.LightSkyBlue, Bounds = new Rectangle(630, 20, 100, 290)
        };
        // There is no layout panel, so each control stays at the Bounds or Location set above.
        form.Controls.AddRange(new Control[] { button, checkBox, progress, light, meter, measuring, moisture, valve, cylinder });
        // Shows the form and runs the message loop until the form is closed.
        Application.Run(form);
    }
}
