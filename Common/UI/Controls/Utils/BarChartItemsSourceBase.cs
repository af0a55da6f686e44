/*
 * Holds two bar lists, front and back, drawn against one scale. The constructor turns null lists
 * into empty ones, records the larger of the two list maxima as Max, records the longer length as
 * Count, and assigns a fresh Id. Subclasses supply GetMax. ForEach walks indexes 0 to Count-1,
 * pairs the bars at each index, and passes the callback the shared result list, both bars, the
 * index and a flag for the final index.
 */
using System;
using Common.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Common.UI.Controls.Utils
{
	public abstract class BarChartItemsSourceBase<T>
	{
		public Guid Id { get; private set; }

		public IList<BarItem<T>> FrontItems { get; private set; }
		public IList<BarItem<T>> BackItems { get; private set; }
		public T Max { get; private set; }
		public int Count { get; private set; }

		public BarChartItemsSourceBase (IList<BarItem<T>> frontItems, IList<BarItem<T>> backItems)
		{
			FrontItems = frontItems ?? new List<BarItem<T>> ();
			BackItems = backItems ?? new List<BarItem<T>> ();

			// GetMax runs on each list separately, and the two results are combined with the
			// two-value overload.
			Max = GetMax (GetMax (FrontItems.ToArray ()), GetMax (BackItems.ToArray ()));
			Count = Math.Max(FrontItems.IsNullOrEmpty() ? 0 : FrontItems.Count, BackItems.IsNullOrEmpty() ? 0 : BackItems.Count);

			Id = Guid.NewGuid ();
		}

		public abstract T GetMax(params BarItem<T>[] values);

		public abstract T GetMax (T item1, T item2);

		public IList<TRes> ForEach<TRes>(Action<IList<TRes>, BarItem<T>, BarItem<T>, int, bool> act)
		{
			var frontItem = default(BarItem<T>);
			var backItem = default(BarItem<T>);

			var res = new List<TRes>();
			for (int i = 0; i < Count; i++) {
				
				// A shorter list is padded with placeholder bars carrying Guid.Empty and
				// default(T), such as 0.
				frontItem = FrontItems.IsAvailableIndex (i) ? FrontItems [i] : new BarItem<T>(Guid.Empty, default(T));
				backItem = BackItems.IsAvailableIndex (i) ? BackItems [i] : new BarItem<T>(Guid.Empty, default(T));

				act.Invoke (res, frontItem, backItem, i, i == Count - 1);
			}

			return res;
		}
	}

    public class BarItem<T>
	{
		public BarItem(Guid id, T value)
		{
			this.Id = id;
			this.Value = value;
		}

		public Guid Id { get; set; }
		public T Value { get; set; }
	}
}
