/*
 * One scale-table row: a threshold the chart maximum rounds up to, and the number of labelled
 * scale rows drawn for it.
 */
namespace Common.UI.Controls
{
    public class MapItem
    {
        public MapItem(double value, int stepsCount)
        {
            this.Value = value;
            this.StepsCount = stepsCount;
        }

        public double Value { set; get; }
        public int StepsCount { set; get; }

        public static MapItem Create(double value, int stepsCount)
        {
            return new MapItem(value, stepsCount);
        }
    }
}
