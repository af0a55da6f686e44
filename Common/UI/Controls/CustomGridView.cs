/*
 * Keeps every item container of a grid view square, sized to half the smaller of the view's actual
 * width and height. New containers are sized as they are prepared, and a size change of the view
 * resizes those already in the items panel.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Common.UI.Controls
{
    public class CustomGridView : GridView
    {
        public CustomGridView()
        {
            SizeChanged += CustomGridView_SizeChanged;
        }

        private void CustomGridView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ItemsPanelRoot != null&&this.ItemsPanelRoot.Children!=null)
            {
                foreach (var cont in this.ItemsPanelRoot.Children)
                {
                    this.Update(cont);
                }
            }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            Update(element);
        }

        /// <summary>
        /// params lets a single container be passed; entries that are not FrameworkElements are
        /// skipped.
        /// </summary>
        private void Update(params object[] elements)
        {
            if (elements == null)
            {
                return;
            }

            foreach (var item in elements)
            {
                var element = item as FrameworkElement;
                if (element != null)
                {
                    var size = GetSize();
                    element.Width = size;
                    element.Height = size;
                }
            }

        }

        private double GetSize()
        {
            // Before the view has a measured size a fixed fallback size is used.
            if(ActualHeight<1 || ActualWidth < 1)
            {
                return 170;
            }
            // Example: a 600 by 400 view gives 200 by 200 items.
            double size = Math.Min(ActualHeight,ActualWidth)/2;
            return size;
        }
    }
}
