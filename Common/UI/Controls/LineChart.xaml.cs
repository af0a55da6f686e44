/*
 * Plots a sequence of doubles as a filled area (aPolygon) under a line (aPolyline), with white
 * dots on Canva marking each point. A ValuesSource change redraws with ActualWidth and
 * ActualHeight, and a resize redraws with the new size. Convert spaces the values evenly across
 * the width and scales them against the largest value, so the maximum touches the top.
 * ToPointCollection feeds both shapes from the same points. Hovering a dot grows it by 30 pixels
 * around its center, and leaving shrinks it back by the same amount.
 */
using Windows.UI.Xaml.Controls;
using System.Linq;
using Common.UI.Controls.Utils;
using Common.Extensions;
using Windows.UI.Xaml;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;

namespace Common.UI.Controls
{
    public sealed partial class LineChart : UserControl
    {
        public LineChart()
        {
            this.InitializeComponent();
        }

        public static readonly DependencyProperty ValuesSourceProperty =
			DependencyProperty.Register(
				"ValuesSource",
				typeof(DoubleSource),
				typeof(LineChart),
                new PropertyMetadata(null, OnValuesSourceChanged));

        public DoubleSource ValuesSource
        {
			get { return (DoubleSource)GetValue (ValuesSourceProperty); }
			set { SetValue (ValuesSourceProperty, value); }
		}

        static void OnValuesSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as LineChart).UpdateChart();
        }

        private void UpdateChart ()
		{
            this.UpdateChart (ActualWidth, ActualHeight);
        }

        private void UpdateChart(double canvasWidth, double canvasHeight)
        {
            // The early return clears nothing, so the previous polygon, polyline and dots stay on
            // screen.
            if (null == ValuesSource || ValuesSource.Items.IsNullOrEmpty() || (canvasHeight == 0 && canvasWidth == 0))
            {
                return;
            }

            // Convert returns a lazy Select, so ToList evaluates it once for the three uses below.
            var points = Convert(ValuesSource.Items, canvasWidth, canvasHeight).ToList();

            // The polygon gets extra corners at the bottom edge so the fill closes down to the
            // baseline.
            this.aPolygon.Points = this.ToPointCollection(points, true, canvasWidth, canvasHeight);
            this.aPolyline.Points = this.ToPointCollection(points);

            DrawPoints(points, canvasWidth);
        }

        void DrawPoints(List<Point> points, double canvasWidth)
        {
            Canva.Children.Clear();

            // The dot diameter is 15% of the per-point share of width, capped at 10: 300 pixels
            // over 10 points gives 4.5, while 40 points gives 1.125.
            var elWidth = System.Math.Min(canvasWidth / points.Count * 0.15, 10);

            // Below 4 pixels no dots are drawn; the canvas was already cleared above.
            if (elWidth < 4)
            {
                return;
            }

            foreach (var point in points)
            {
                var el = new Windows.UI.Xaml.Shapes.Ellipse()
                {
                    Width = elWidth,
                    Height = elWidth,
                    Fill = new SolidColorBrush(Windows.UI.Colors.White),
                };
                el.PointerEntered += el_PointerEntered;
                el.PointerExited += el_PointerExited;

                // Offsetting by half the diameter centers the dot on its point.
                Canvas.SetLeft(el, point.X - elWidth / 2);
                Canvas.SetTop(el, point.Y - elWidth / 2);

                this.Canva.Children.Add(el);
            }
        }

        void el_PointerExited(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            ChangeSize(sender as Ellipse, 30, false);
        }

        void el_PointerEntered(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            ChangeSize(sender as Ellipse, 30, true);
        }

        /// <summary>
        /// Width and height change by delta, and left and top shift by half of it so the center
        /// stays put: a 10-pixel dot at left 95 becomes 40 pixels at left 80.
        /// </summary>
        static private void ChangeSize(Ellipse el, double delta, bool increase)
        {
            if (increase)
            {
                el.Width = el.Width + delta;
                el.Height = el.Height + delta;

                Canvas.SetLeft(el, Canvas.GetLeft(el) - delta / 2);
                Canvas.SetTop(el, Canvas.GetTop(el) - delta / 2);

                return;
            }

            el.Width = el.Width - delta;
            el.Height = el.Height - delta;

            Canvas.SetLeft(el, Canvas.GetLeft(el) + delta / 2);
            Canvas.SetTop(el, Canvas.GetTop(el) + delta / 2);
        }

        private IEnumerable<Point> Convert(IEnumerable<double> values, double canvasWidth, double canvasHeight)
        {
            // Dividing by Count-1 puts the first value at x=0 and the last at x=canvasWidth; a
            // single value sits at x=0.
            var dx = canvasWidth / (values.Count() > 1 ? values.Count() - 1 : 1);
            var maxValue = values.Max();
            return values.Select((double value, int i) => {
                // Y is inverted so the maximum maps to 0 (top); height 100, max 50 and value 25
                // give y=50. A maximum of 0 puts every point on the bottom.
                var y = canvasHeight - canvasHeight * (maxValue == 0 ? 0 : value / maxValue);
                return new Windows.Foundation.Point(dx * i, y);
            }
            );
        }

        /// <summary>
        /// With addBottom, First and Last need a non-empty sequence, which UpdateChart's empty
        /// check guarantees.
        /// </summary>
        private PointCollection ToPointCollection(IEnumerable<Windows.Foundation.Point> points, bool addBottom = false, double canvasWidth = 0, double canvasHeight = 0)
        {
            var pointCollection = new PointCollection();

            if (addBottom)
            {
                pointCollection.Add(new Windows.Foundation.Point(points.First().X, canvasHeight));
            }

            foreach (var p in points)
            {
                pointCollection.Add(p);
            }

            if (addBottom)
            {
                pointCollection.Add(new Windows.Foundation.Point(points.Last().X, canvasHeight));
            }

            return pointCollection;
        }

        void UserControl_SizeChanged(object sender, Windows.UI.Xaml.SizeChangedEventArgs e)
        {
            // Uses the size from the event rather than reading ActualWidth and ActualHeight.
            this.UpdateChart (e.NewSize.Width, e.NewSize.Height);
        }
    }
}
