/*
 * Reports whether any row of a trace or mix-log table holds a nonzero mode-E value, stopping at
 * the first one found. Each method resets the shared flag before scanning, so results never carry
 * over between calls.
 */
namespace HCDatabaseEditor
{
    using System;
    using System.Data;

    public class MeasurementModeCheck
    {
        #region Private Variables

        /// <summary>
        /// Cleared at the start of each check, so each result covers only the table just checked.
        /// </summary>
        private Boolean MultiMode;

        #endregion

        #region Public Methods
        public Boolean ModeCheckMixTrace(DataTable[] MixTrace)
        {
            MultiMode = false;
            // Only the first table of the array is scanned, and an empty array throws
            // IndexOutOfRangeException.
            foreach (DataRow eachPoint in MixTrace[0].Rows)
            {
                if (Convert.ToDouble(eachPoint["SensorValueModeE"]) != 0)
                {
                    MultiMode = true;
                    break;
                }
            }
            return (MultiMode);
        }

        public Boolean ModeCheckMixTrace(DataTable SingleTrace)
        {
            MultiMode = false;
            // A table with no rows returns false.
            foreach (DataRow eachPoint in SingleTrace.Rows)
            {
                if (Convert.ToDouble(eachPoint["SensorValueModeE"]) != 0)
                {
                    MultiMode = true;
                    break;
                }
            }
            return (MultiMode);
        }

        public Boolean ModeCheckMixLog(DataTable MixLogDataSet)
        {
            MultiMode = false;
            foreach (DataRow eachPoint in MixLogDataSet.Rows)
            {
                // Mix logs are judged by the DryMixValueModeE column instead of SensorValueModeE.
                if (Convert.ToDouble(eachPoint["DryMixValueModeE"]) != 0)
                {
                    MultiMode = true;
                    break;
                }
            }
            return MultiMode;
        }

        #endregion
    }
}
