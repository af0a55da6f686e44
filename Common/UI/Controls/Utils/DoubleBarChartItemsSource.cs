/*
 * Double bar source: GetMax returns 0 for an empty array, so when either list is empty the
 * combined Max is at least 0, even if all values are negative.
 */
using System;
using System.Linq;
using Common.Extensions;
using System.Collections.Generic;

namespace Common.UI.Controls.Utils
{
	public class DoubleBarChartItemsSource : BarChartItemsSourceBase<double>
	{
		public DoubleBarChartItemsSource(IList<BarItem<double>> frontItems, IList<BarItem<double>> backItems) : base(frontItems, backItems) {}				

		public override double GetMax (params BarItem<double>[] values)
		{
			if (values.IsNullOrEmpty ()) {
				return 0;
			}

            return values.Max(x => x.Value);
		}

		public override double GetMax (double item1, double item2)
		{
			return Math.Max (item1, item2);
		}
	}
}
