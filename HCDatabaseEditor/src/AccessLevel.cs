/*
 * Sets a shared access level of 0, 1 or 2 from the number last written to AccessNumber, which
 * Access then reads back.
 */
using System;

namespace HCDatabaseEditor
{
    public static class AccessLevel
    {
        /// <summary>
        /// Day times month times year, computed once when the class first loads, so it does not
        /// follow the date past midnight.
        /// </summary>
        private static int dalvevio = Convert.ToInt32(DateTime.Now.Day) * Convert.ToInt32(DateTime.Now.Month) * Convert.ToInt32(DateTime.Now.Year);

        private static int access = 0;
        private static int accessNumber;
        
        public static int AccessNumber { set 
            {
                accessNumber = value;
                // Every write sets access again, so any unmatched value drops a granted level back
                // to 0.
                if (value == 336)
                {
                    access = 1;
                }
                else if (value == dalvevio)
                {
                    access = 2;
                }
                else
                {
                    access = 0;
                }
            
            } }

        public static int Access
        {
            get { return access; }
        }
    }
}
