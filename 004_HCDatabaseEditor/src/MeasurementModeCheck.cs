namespace HCDatabaseEditor
{
    using System;
    using System.Data;

    public class MeasurementModeCheck
    {
        #region Private Variables

        /// <summary>
        /// Set only to true and never cleared, so after one hit every later check on this instance
        /// returns true.
        /// </summary>
        private Boolean MultiMode;

        #endregion

        #region Public Methods
        public Boolean ModeCheckMixTrace(DataTable[] MixTrace)
        {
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
            foreach (DataRow eachPoint in MixLogDataSet.Rows)
            {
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
