/*
 * Collects the editor's named option sets as public enums nested in EnumsChart, so callers reach
 * them as EnumsChart.AccessLevel and so on. No member holds state or logic; what matters to
 * callers is the integer behind each name.
 */
namespace HCDatabaseEditor
{
    public class EnumsChart
    {
        /// <summary>
        /// Numeric values matter: the export overloads compare a raw int against 2, the value of
        /// Dalvevio, to decide whether protected columns are written.
        /// </summary>
        public enum AccessLevel
        {
            Basic = 0,
            Engineer = 1,
            Dalvevio = 2,
        }

        public enum COntrolMethod
        {
            Preset = 0,
            Calculation = 1,
            Auto = 2
        }

        public enum FileType
        {
            Text = 0,
            CSV = 1,
            TSV = 2
        }

        public enum Language
        {
            /// <summary>
            /// Numbering starts at 1, so the later members count on from it: French is 2, SPanish 5
            /// and Russian 7, and no Language has the value 0.
            /// </summary>
            English = 1,
            French,
            German,
            Italian,
            SPanish,
            Dutch,
            Russian,
        }

        public enum MeasurementMode
        {
            /// <summary>
            /// Legacy is the only negative value; F is pinned at 0 and the rest follow as A 1, V 2,
            /// E 3 and I 4.
            /// </summary>
            Legacy = -1,
            F = 0,
            A,
            V,
            E,
            I,
        }

        public enum MixLogDisplayGroup
        {
            All,
            SensorValues,
            Water,
            /// <summary>
            /// Mix is set to 3, the value it would get anyway after All 0, SensorValues 1 and Water
            /// 2; Control, Alarm and CalibrationMixes then follow as 4, 5 and 6.
            /// </summary>
            Mix = 3,
            Control,
            Alarm,
            CalibrationMixes

        }

        public enum SensorOutput
        {
            Unscaled = 0,
            Moisture = 1
        }

        public enum WaterMode
        {
            Metered = 0,
            Timed = 1,
            Weighed = 2
        }

        public enum chartSeries
        {
            CoarseAndFineValve = 0,
            ValvesClosed = 1,
            FineValveOpen = 2,
            PreWetWater = 3,
            Trimming = 4,
            PrewetCoarseAndFine = 5,
            PreWetFine = 6,
            PreWetNoWaterAdded = 7,
        }
    }
}
