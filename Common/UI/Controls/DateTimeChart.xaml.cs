/*
 * Draws one 2-pixel bar for each dated value onto the Canva canvas, placed across the width by
 * date and sized up the height by value, with the bar holding the source's maximum value filled
 * red. A redraw runs on a 50 ms timer, when Source changes and when the control is resized. Each
 * redraw clears the canvas and rebuilds every rectangle. The timer starts in the constructor,
 * starts again on Loaded and stops on Unloaded.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Common.UI.Controls.Utils;
using Common.Extensions;
using Windows.UI.Xaml;

namespace Common.UI.Controls
{
	public sealed partial class DateTimeChart : UserControl
	{
		public DateTimeChart()
		{
			this.InitializeComponent();

			var timer = new DispatcherTimer();
			// Periodic redraws let bars follow DateProportion, which can stretch the axis end to
			// the current time.
			timer.Interval = TimeSpan.FromMilliseconds(50);
			timer.Tick += timer_Tick;
			timer.Start();
			this.Loaded += (s, e) => timer.Start();
			this.Unloaded += (s, e) => timer.Stop();
		}

		void timer_Tick(object sender, object e)
		{
			this.Update ();
		}

		public static readonly DependencyProperty SourceProperty =
			DependencyProperty.Register(
				"Source",
				typeof(DateTimeChartItemsSource),
				typeof(DateTimeChart),
				new PropertyMetadata(null, OnSourceChanged));

		public DateTimeChartItemsSource Source {
			get { return (DateTimeChartItemsSource)GetValue (SourceProperty); }
			set { SetValue (SourceProperty, value); }
		}

		static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as DateTimeChart).Update ();
		}

		void UserControl_SizeChanged(object sender, Windows.UI.Xaml.SizeChangedEventArgs e)
		{
			this.Update ();
		}

		void Update ()
		{
			lock(this)
			{
				Update (ActualHeight, ActualWidth);
			}
			
		}

		void Update (double ActualHeight, double ActualWidth)
		{
			Canva.Children.Clear ();

            // Drawing is skipped only when both sizes are tiny, so a 0×300 control still gets
            // zero-height bars; the canvas stays cleared.
            if (Source == null || Source.Items.IsNullOrEmpty() || (ActualHeight < 0.1 && ActualWidth < 0.1)) {
				return;
			}

			var barWidth = 2;

			foreach (var item in Source.Items) {
				var value = item.Value;
				var key = item.Key;
                // For example, value 5 with MaxValue 10 on a 200-pixel control gives a height of
                // 100.
                var height = Source.ValueProportion(value, 1) * ActualHeight;
				// Subtracting half the bar width centers it on its date: proportion 0.5 on 300
				// pixels gives left 149.
				var left = Source.DateProportion (key, 0) * ActualWidth - barWidth / 2f;

                var rec = new Windows.UI.Xaml.Shapes.Rectangle()
				{
					Fill = value == Source.MaxValue ? new SolidColorBrush(Windows.UI.Colors.Red) : this.Foreground,
					Width = barWidth,
					Height = height,
				};

				Canvas.SetLeft(rec, left);
				// Canvas Y grows downward, so setting top to ActualHeight minus height stands each
				// bar on the bottom edge.
				Canvas.SetTop(rec, ActualHeight - height);

				Canva.Children.Add (rec);
			}
		}
	}
}
