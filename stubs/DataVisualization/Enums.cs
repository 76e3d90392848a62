// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a broken shell of
// it and no package serves it): the enumerations the editor uses, with only the values it names
// plus the default each property starts from.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// FastLine is drawn as a line through the points, Point and FastPoint as dots.
    /// </summary>
    public enum SeriesChartType
    {
        Point,
        FastPoint,
        FastLine,
    }

    /// <summary>
    /// DateTime and Time make the X axis a time axis: values are OLE automation dates.
    /// </summary>
    public enum ChartValueType
    {
        Auto,
        Double,
        DateTime,
        Time,
    }

    /// <summary>
    /// Kept on the series; Point and FastPoint series are drawn as dots whatever it says.
    /// </summary>
    public enum MarkerStyle
    {
        None,
    }

    public enum ChartColorPalette
    {
        Bright,
        Light,
    }

    public enum ChartElementType
    {
        Nothing,
        DataPoint,
    }

    public enum DateTimeIntervalType
    {
        Auto,
        Seconds,
    }

    /// <summary>
    /// Titles are drawn at the top.
    /// </summary>
    public enum Docking
    {
        Top,
    }
}
