using System;

namespace Common.Utils
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// minutes after a workout's last set when that workout is over
        /// </summary>
        public const int MAX_EXERCISE_INTERVAL_IN_MINUTES = 30;

        /// <summary>
        /// Local time. DateTimeChartItemsSource compares its last date with this.
        /// </summary>
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static DateTime Yesterday
        {
            get { return Now.AddDays(-1); }
        }
    }
}
