/*
 * Lays out one centred text label per item of the bound source in equal-width grid columns,
 * forming an axis row. Both a change of Source and a resize of the control rebuild the grid from
 * scratch: columns and children are cleared first, then recreated from the current items. Labels
 * copy the control's Foreground and FontSize at build time, so a later change to those shows only
 * after the next rebuild.
 */
using Common.UI.Controls.Utils;
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Common.UI.Controls
{
    public sealed partial class Absciss : UserControl
    {

        /// <summary>
        /// Данные для элементов UI
        /// </summary>
        public ObjectSource Source
        {
            get { return (ObjectSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register(nameof(Source), typeof(ObjectSource), typeof(Absciss), new PropertyMetadata(null, OnSourceChanged));

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Absciss).Update();
            
        }

        #region ~


        public Absciss()
        {
            this.InitializeComponent();
        }



        private void Update()
        {
            Update(ActualHeight, ActualWidth);
        }

        private void Update(double ActualHeight, double ActualWidth)
        {
            // Clearing before the null and empty checks means a null or empty source leaves an
            // empty grid instead of stale labels.
            MainGrid.ColumnDefinitions.Clear();
            MainGrid.Children.Clear();

            if (Source == null)
            {
                return;
            }
            var items = Source.Items;
            if (items == null || items.Count() == 0)
            {
                return;
            }

            int colIndex = 0;

            foreach (var item in items)
            {
                // A star width of 1 on every column splits the width equally: with 4 items each
                // label gets a quarter.
                var column = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
                MainGrid.ColumnDefinitions.Add(column);
                var text = new TextBlock
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Center,
                    Foreground = Foreground,
                    FontSize = FontSize,
                    Text=item.ToString()
                };
                MainGrid.Children.Add(text);

                // colIndex matches the column just added, so item order decides left-to-right
                // position.
                Grid.SetColumn(text, colIndex++);
            }
        }


        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
           Update();
        } 
        #endregion
    }
}
