/*
 * Simple holders of a settable item sequence; DoubleSource is the type LineChart's ValuesSource
 * takes.
 */
using System.Collections.Generic;

namespace Common.UI.Controls.Utils
{
	public class ItemsSourceBase<T>
	{
		public IEnumerable<T> Items { get; set; }	
	}


	public class DoubleSource : ItemsSourceBase<double>
	{
	}

	public class ObjectSource : ItemsSourceBase<object>
	{
	}
}
