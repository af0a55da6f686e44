/*
 * Code-behind for the start page. On load it starts the rotation storyboard, then sets the markup
 * key frames K1 and K2 to 60 seconds before starting the fill storyboard. The button click
 * navigates to the dashboard by view model type. GetFillSB builds a storyboard in code that moves
 * offsets 1 and 2 of a shape's gradient fill from 1 to 0 over a given number of seconds.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace GYMm.UI.Views
{
    public sealed partial class StartView
    {
        public StartView()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Resolves the navigation service from the Caliburn.Micro IoC container on each click.
            Caliburn.Micro.IoC.Get<Caliburn.Micro.INavigationService>().NavigateToViewModel<ViewModels.DashboardViewModel>();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            RotateStoryboard.Begin();

            int fillSeconds = 60;
            // Both key times are assigned before FillStoryboard.Begin so that both frames are
            // reached 60 seconds after the fill starts.
            K1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(fillSeconds));
            K2.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(fillSeconds));

            FillStoryboard.Begin();
        }


        private static Storyboard GetFillSB(int sec, FrameworkElement elementToFill)
        {
            var sb = new Storyboard();

            var animation1 = new DoubleAnimationUsingKeyFrames() { EnableDependentAnimation = true };
            // The path assumes the element's Fill is a gradient brush with at least three stops.
            // EnableDependentAnimation is needed because animating a stop offset is a dependent
            // animation, which does not run otherwise.
            Storyboard.SetTargetProperty(animation1, "(Shape.Fill).(GradientBrush.GradientStops)[1].(GradientStop.Offset)");
            Storyboard.SetTarget(animation1, elementToFill);

            animation1.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0)), Value = 1});
            // With sec = 60, the offset goes from 1 at 0 s to 0 at 60 s.
            animation1.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(sec)), Value = 0 });

            var animation2 = new DoubleAnimationUsingKeyFrames() { EnableDependentAnimation = true };
            // Stop 2 uses the same frames as stop 1, so both stops share one offset throughout.
            Storyboard.SetTargetProperty(animation2, "(Shape.Fill).(GradientBrush.GradientStops)[2].(GradientStop.Offset)");
            Storyboard.SetTarget(animation2, elementToFill);


            animation2.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0)), Value = 1 });
            animation2.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(sec)), Value = 0 });


            sb.Children.Add(animation1);
            sb.Children.Add(animation2);

            return sb;
        }

    }
}
