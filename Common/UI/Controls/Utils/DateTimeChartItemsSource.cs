/*
 * Sorts dated values and turns dates and values into 0–1 proportions for DateTimeChart. The
 * constructor copies the items in date order and, when there are any, records the largest value
 * and the first and last dates.
 */
using System;
using System.Collections.Generic;
using Common.Extensions;
using System.Linq;
using Common.Utils;

namespace Common.UI.Controls.Utils
{
	public class DateTimeChartItemsSource
	{
		public IDictionary<DateTime, double> Items { get; private set; }

		public double MaxValue { get; private set; }
		public DateTime MinDate { get; private set; }
		public DateTime MaxDate { get; private set; }

		public DateTimeChartItemsSource(IDictionary<DateTime, double> items)
		{
			Items = items
                .OrderBy(x => x.Key)
                .ToDictionary(x => x.Key, x =>x.Value) ?? new Dictionary<DateTime, double> ();

			if (!Items.IsNullOrEmpty ()) {
				var values = Items.Values;
				var dates = Items.Keys;

				MaxValue = values.Max ();
				MinDate = dates.First ();

				MaxDate = dates.Last ();
			}
		}

        public double DateProportion(DateTime date, double def = 0)
		{
			if (Items.IsNullOrEmpty())
            {
				return def;
			}
            
            // If the last date is within an hour of now, the axis ends at the current time.
            // Example: first 10:00, last 11:30, now 12:00 gives a 2-hour span, so 11:00 maps to
            // 0.5.
            var max = DateTimeHelper.Now - MaxDate < TimeSpan.FromHours(1) ? DateTime.Now : MaxDate;

			var total = max - MinDate;
			// A span under one second, such as a single old item, returns def.
			if (total.TotalSeconds < 1) {
				return def;
			}

			var prop = date - MinDate;

			return prop.TotalSeconds / total.TotalSeconds;
		}

		public double ValueProportion(double value, double def)// MinValue = 0; (value - MinValue)/(MaxValue - MinValue)
		{
			if (Items.IsNullOrEmpty ()) {
				return def;
			}
            
            // The minimum is fixed at 0, so the result is value/MaxValue, and a MaxValue of 0
            // gives 0.
            var minValue = 0;

			return MaxValue == minValue ? 0 : (value - minValue) / (MaxValue - minValue);
		}
	}
}
