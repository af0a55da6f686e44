/*
 * Int32 bar source: an empty array's maximum is 0, so with either list empty the combined Max
 * never drops below 0.
 */
using System;
using System.Linq;
using Common.Extensions;
using System.Collections.Generic;

namespace Common.UI.Controls.Utils
{
	public class IntBarChartItemsSource : BarChartItemsSourceBase<Int32>
	{
		public IntBarChartItemsSource(IList<BarItem<Int32>> frontItems, IList<BarItem<Int32>> backItems) : base(frontItems, backItems) {}				

		public override int GetMax (params BarItem<Int32>[] values)
		{
			if (values.IsNullOrEmpty ()) {
				return 0;
			}

            return values.Max(x => x.Value);
		}

		public override int GetMax (int item1, int item2)
		{
			return Math.Max (item1, item2);
		}
	}
}
