/*
 * Draws a paired bar chart from a DoubleBarChartItemsSource: each entry becomes a back and a front
 * rectangle scaled against a rounded-up maximum, over a grid of horizontal scale lines with value
 * labels. A change of Values or of the control size goes through Update, which returns early when
 * width and height are both zero or when the source Id and size match the last draw, then clears
 * and rebuilds both the bars and the scale. The MAP_ITEMS table picks both the rounded maximum and
 * how many scale rows to draw. Tapping or right-tapping any bar passes the Id stored in its Tag to
 * the Clicked command.
 */
using Common.UI.Controls.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;



namespace Common.UI.Controls
{
    public sealed partial class BarChart : UserControl
    {
        #region ~
        /// <summary>
        /// Half of the upper limit for a bar pair: RelativeBars caps the pair's group width at 2.2
        /// times this.
        /// </summary>
        private double MIN_BAR_WIDTH = 40;
        /// <summary>
        /// Thresholds must stay in ascending Value order, since lookups take the first entry whose
        /// Value is at least the chart maximum.
        /// </summary>
        private List<MapItem> MAP_ITEMS;
        public BarChart()
        {
            MAP_ITEMS = new List<MapItem>
            {
                MapItem.Create(2.5, 3),
                MapItem.Create(5, 3),
                MapItem.Create(10, 4),
                MapItem.Create(15, 3),
                MapItem.Create(20, 4),
                MapItem.Create(25, 5),
                MapItem.Create(30, 3),
                MapItem.Create(40, 4),
                MapItem.Create(50, 5),
                MapItem.Create(60, 3),
                MapItem.Create(100, 4),
                MapItem.Create(125, 5),
                MapItem.Create(150, 3),
                MapItem.Create(200, 4),
                MapItem.Create(250, 5),
                MapItem.Create(300, 6),
                MapItem.Create(10000, 5)
            };
            this.InitializeComponent();
        }

        public DoubleBarChartItemsSource Values
        {
            get { return (DoubleBarChartItemsSource)GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        public static readonly DependencyProperty ValuesProperty =
            DependencyProperty.Register("Values", typeof(DoubleBarChartItemsSource), typeof(BarChart), new PropertyMetadata(null, OnValuesChanged));

        private static void OnValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BarChart).Update();
        }

        public Common.Utils.GuidRelayCommand Clicked
        {
            get { return (Common.Utils.GuidRelayCommand)GetValue(ClickedProperty); }
            set { SetValue(ClickedProperty, value); }
        }

        public static readonly DependencyProperty ClickedProperty =
            DependencyProperty.Register("Clicked", typeof(Common.Utils.GuidRelayCommand), typeof(BarChart), new PropertyMetadata(null));
        #endregion




        #region ~
        /// <summary>
        /// Id and size of the last drawn state; an equal Id at an equal size is taken as nothing to
        /// redraw, so a source changed in place without a new Id is not redrawn.
        /// </summary>
        Guid _lastUpdatedSourceId;
        double _lastUpdatedHeight;
        double _lastUpdatedWidth;

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Update(ActualWidth, ActualHeight);
        }

        private void Update()
        {
            Update(ActualWidth, ActualHeight);
        }

        private void Update(double canvasWidth, double canvasHeight)
        {
            if (canvasWidth == 0 && canvasHeight == 0)
            {
                return;
            }

            var valuesSource = this.Values;

            if (valuesSource == null)
            {
                return;
            }

            if (valuesSource.Id == _lastUpdatedSourceId && canvasHeight == _lastUpdatedHeight && canvasWidth == _lastUpdatedWidth)
            {
                return;
            }


            this.Update(this.Values, canvasWidth, canvasHeight);

            _lastUpdatedSourceId = valuesSource.Id;
            _lastUpdatedHeight = canvasHeight;
            _lastUpdatedWidth = canvasWidth;
        }

        private void Update(DoubleBarChartItemsSource valuesSource, double canvasWidth, double canvasHeight)
        {
            Bars.Children.Clear();

            if (valuesSource.Count == 0)
            {
                return;
            }

            // Example: a maximum of 37 maps to the 40 entry, giving a top of 40 and 4 scale rows
            // labelled 40, 30, 20 and 10.
            UpdateScale(MapValue(valuesSource.Max), GetStepsCount(valuesSource.Max));

            foreach (var bar in RelativeBars(valuesSource, canvasWidth, canvasHeight, Background, Foreground).ToList())
            {
                Bars.Children.Add(bar);
            }
        }

        private int GetStepsCount(double v)
        {
            // Values above every threshold fall back to the last entry's step count.
            return MAP_ITEMS.FirstOrDefault(x => v <= x.Value)?.StepsCount ?? MAP_ITEMS.Last().StepsCount;
        }

        private IEnumerable<UIElement> RelativeBars
        (
            DoubleBarChartItemsSource valuesSource,
            double canvasWidth, double canvasHeight, Brush backColor, Brush topColor, double barRate = 0.5
        )
        {
            // Each entry gets an equal slot. Example: width 800 and 4 entries give panelWidth 200,
            // groupWidth min(100, 88) = 88, left 56, barWidth 35.2 and middle 17.6.
            double panelWidth = canvasWidth / valuesSource.Count;
            double groupWidth = Math.Min(panelWidth * barRate, MIN_BAR_WIDTH * 2.2);
            double left = (panelWidth - groupWidth) * 0.5;
            
            double barWidth = groupWidth * 0.4;
            double middle = groupWidth * 0.2;

            // Heights divide by the mapped maximum: with a top of 40 and a height of 300, a value
            // of 20 draws 150 high.
            return valuesSource.ForEach<UIElement>((res, frontItem, backItem, i, isLast) =>
            {
                // Margins of a non-last pair add up to the slot, 56 + 35.2 + 17.6 + 35.2 + 56 =
                // 200, so each pair with its margins spans exactly one slot; the last pair drops
                // its right margins.
                var backBar = new Rectangle
                {
                    Height = backItem.Value / MapValue(valuesSource.Max) * canvasHeight,
                    Width = barWidth,
                    Margin = new Thickness(left, 0, isLast ? 0 : middle , 0),
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Fill = backColor,
                    StrokeThickness=0,
                    RadiusX=2,RadiusY=2
                };
                // The Tag carries the entry Id that the tap handlers cast back to Guid.
                backBar.Tag = backItem.Id;
                backBar.Tapped += this.OnBarTapped;
                backBar.RightTapped += this.OnBarRightTapped;
                res.Add(backBar);

                var topBar = new Rectangle
                {
                    Height = frontItem.Value / MapValue(valuesSource.Max) * canvasHeight,
                    Width = barWidth,
                    Margin = new Thickness(0, 0, isLast ? 0 : left, 0),
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Fill = topColor,
                    StrokeThickness = 0,
                    RadiusX = 2,RadiusY=2
                };
                topBar.Tag = frontItem.Id;
                
                topBar.Tapped += this.OnBarTapped;
                topBar.RightTapped += this.OnBarRightTapped;
                
                res.Add(topBar);
            });
        }

        private void OnBarRightTapped(object sender, RightTappedRoutedEventArgs e)
        {
            var id = (Guid)(sender as Rectangle).Tag;
            this.InvokeClicked(id);

        }

        /// <summary>
        /// Does nothing while no command is bound; otherwise the tapped entry's Id is the command
        /// parameter.
        /// </summary>
        private void InvokeClicked(Guid id)
        {
            if (Clicked != null)
            {
                Clicked.Execute(id);
            }
        }

        private void OnBarTapped(object sender, TappedRoutedEventArgs e)
        {
            var id = (Guid)(sender as Rectangle).Tag;

            this.InvokeClicked(id);
        }

        private double MapValue(double v)
        {
            // Returns the smallest threshold not below v, or v itself when v exceeds all of them,
            // so values above 10000 are not rounded.
            return MAP_ITEMS.FirstOrDefault(x => v <= x.Value)?.Value ?? v;
        }

        private void UpdateScale(double maxValue, int count)
        {
            this.BackGrid.RowDefinitions.Clear();
            this.BackGrid.Children.Clear();

            // Every table entry has at least 3 steps, so count is never zero here.
            double part = maxValue / count;

            for (int i = 0; i < count; i++)
            {
                var row = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };
                this.BackGrid.RowDefinitions.Add(row);

                var line = new Rectangle
                {
                    Height = 1,
                    StrokeThickness = 0,
                    VerticalAlignment = VerticalAlignment.Top,
                    Fill = this.Background
                };
                Grid.SetRow(line, i);

                // Row 0 is the top, so labels count down: with a top of 40 and 4 rows, row i shows
                // (4 - i) * 10.
                var text = new TextBlock
                {
                    Text = string.Format("{0:N0}", (count - i) * part),
                    FontSize = this.FontSize,
                    Margin = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Foreground = this.Foreground
                };
                Grid.SetRow(text, i);

                this.BackGrid.Children.Add(line);
                this.BackGrid.Children.Add(text);
            }


            // Each row's line sits at its top edge, so this extra line at the bottom of the last
            // row draws the zero baseline.
            var lastLine = new Rectangle
            {
                Height = 1,
                StrokeThickness = 0,
                VerticalAlignment = VerticalAlignment.Bottom,
                Fill = new SolidColorBrush(Windows.UI.Color.FromArgb(127, 255, 255, 255))
            };
            Grid.SetRow(lastLine, count - 1);

            this.BackGrid.Children.Add(lastLine);
        }
        #endregion

    }
}
