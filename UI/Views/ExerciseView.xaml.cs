/*
 * Code-behind for an exercise page that turns touch gestures and button events into calls on the
 * view model taken from DataContext. A vertical drag on the reps input raises or lowers its value
 * one step at a time. A horizontal swipe over the page moves to the next or previous item.
 * Clicking a bar opens the add-set-log dialog and its flyout. Save hides the flyout and then
 * stores the current weight and reps.
 */
using Common.Extensions;
using GYMm.UI.ViewModels;
using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace GYMm.UI.Views
{
    public sealed partial class ExerciseView
    {
        private ExerciseViewModel ViewModel
        {
            get
            {
                // The view model is read from DataContext on each access rather than being stored.
                return DataContext as ExerciseViewModel;
            }
        }

        public ExerciseView()
        {
            InitializeComponent();
            // The bars report which one was clicked by its Guid, and OnBarClicked passes that Guid
            // on.
            Bars.Clicked = new Common.Utils.GuidRelayCommand(OnBarClicked);
        }

        /// <summary>
        /// Vertical drag distance gathered on the reps input; it is reset after each step change
        /// and when the gesture ends.
        /// </summary>
        private double _yDeltaAcc = 0;

        private void RepsInput_ManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            _yDeltaAcc = 0;
        }

        private void RepsInput_ManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            var input = sender as UI.Controls.Input;
            _yDeltaAcc += e.Delta.Translation.Y;

            // For example, ten deltas of 12 px downward add up to 120, which passes 100; a
            // downward drag (positive Y) lowers the value by one Step, and the result is clamped
            // at 0.
            if (Math.Abs(_yDeltaAcc) > 100)
            {
                var i = _yDeltaAcc > 0 ? input.Value - input.Step : input.Value + input.Step;
                input.Value = Math.Max(0, i);
                _yDeltaAcc = 0;
            }
        }

        private void OnBarClicked(Guid id)
        {
            ViewModel.ShowAddSetLogDialog(id);
            LogBtn.Flyout.ShowAt(this);
        }

        private async void OnSaveClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            LogBtn.Flyout.Hide();
            // The cast truncates the reps value, so 7.9 becomes 7.
            await ViewModel.SaveSetLog(WeightInput.Value, (int)RepsInput.Value);
        }

        public static double ToDouble(string str)
        {
            double result;
            // If parsing fails, TryParse leaves result at 0, so text that cannot be parsed gives
            // 0.
            Double.TryParse(str, out result);
            return result;
        }

        public static int ToInt(string str)
        {
            int result;
            Int32.TryParse(str, out result);
            return result;
        }

        private async void OnRemoveClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            await ViewModel.RemoveSelectedSetLogAsync();
        }

        private void OnNewClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            ViewModel.ShowAddSetLogDialog();
        }

        private void OnCloseClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            LogBtn.Flyout.Hide();
            ViewModel.HideAddSetLogDialog();
        }

        /// <summary>
        /// Sign of the horizontal translation so far: -1, 0 or 1.
        /// </summary>
        int _lastScrollingDirection;

        protected override void OnManipulationCompleted(ManipulationCompletedRoutedEventArgs e)
        {
            var lastScrollingDirection = _lastScrollingDirection;
            // Cleared first, so each new gesture starts with no direction.
            _lastScrollingDirection = 0;

            if (lastScrollingDirection < 0)
            {
                ViewModel.GoToNext();
            }
            else if (lastScrollingDirection > 0)
            {
                ViewModel.GoToPrev();
            }

            base.OnManipulationCompleted(e);
        }

        protected override void OnManipulationDelta(ManipulationDeltaRoutedEventArgs e)
        {
            // Cumulative translation is used, so only where the gesture ends up counts; a drag 30
            // px right and then 50 px left ends at -20 and goes to the next item.
            _lastScrollingDirection = Math.Sign(e.Cumulative.Translation.X);
            base.OnManipulationDelta(e);
        }

        private void RadioButton_Checked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // This guard skips the event when WeightInput has not been set yet.
            if (WeightInput == null)
                return;

            var radioButton = sender as RadioButton;
            if (radioButton.IsChecked != true)
                return;

            var number = (string)radioButton.Content;
            WeightInput.Step = number.ToDouble(2.5);
        }

        private void DialogBackTapped(object sender, TappedRoutedEventArgs e)
        {
            // Like OnCloseClick, tapping the dialog background closes both the flyout and the
            // dialog.
            LogBtn.Flyout.Hide();
            ViewModel.HideAddSetLogDialog();
        }
    }
}
