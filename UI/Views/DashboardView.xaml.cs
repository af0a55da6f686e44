/*
 * Code-behind for the dashboard page, forwarding list and flyout events to the DashboardViewModel
 * taken from DataContext. Holding an item tells the view model which exercise to edit, then opens
 * the NewExerciseBtn flyout anchored on the page. The flyout's save, remove, close and back-tap
 * handlers hide it before calling the view model. The reorder button switches list reordering and
 * item clicks in opposite directions.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using GYMm.UI.ViewModels;

namespace GYMm.UI.Views
{
    public sealed partial class DashboardView
    {
        public DashboardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses an as-cast, so it returns null if DataContext is not a DashboardViewModel; callers
        /// use the result without checking.
        /// </summary>
        private DashboardViewModel ViewModel()
        {
            return this.DataContext as DashboardViewModel;
        } 

        private void Grid_RightTapped(object sender, RightTappedRoutedEventArgs e)
        {
        }

        private async void OnRemoveClicked(object sender, RoutedEventArgs e)
        {
            await ViewModel().RemoveExerciseAsync();
        }

        private void OnItemClicked(object sender, ItemClickEventArgs e)
        {
            // ClickedItem is cast with as, so an item of another type is passed on as null.
            ViewModel().NavigateToExerciseDetails(e.ClickedItem as ExerciseItemViewModel);
        }


        private async void OnRemoveExerciseClick(object sender, RoutedEventArgs e)
        {
            // The flyout is hidden before awaiting, so it closes at once rather than after the
            // removal finishes.
            NewExerciseBtn.Flyout.Hide();
            await ViewModel().RemoveExerciseAsync();
        }

        private async void OnNewClicked(object sender, RoutedEventArgs e)
        {
            await ViewModel().CreateNewExercise();
        }

        private async void OnSaveClick(object sender, RoutedEventArgs e)
        {
            NewExerciseBtn.Flyout.Hide();
            await ViewModel().UpdateExerciseDisplayNameAsync();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            NewExerciseBtn.Flyout.Hide();
            ViewModel().HideExerciseEditDialog();
        }

        private void OnReorderClicked(object sender, RoutedEventArgs e)
        {
            if(MainGrid.ReorderMode == ListViewReorderMode.Disabled)
            {
                // Item clicks are off while reordering, so dragging an item does not navigate to
                // its details.
                MainGrid.IsItemClickEnabled = false; 
                MainGrid.ReorderMode = ListViewReorderMode.Enabled;
            }
            else
            {
                MainGrid.IsItemClickEnabled = true;
                MainGrid.ReorderMode = ListViewReorderMode.Disabled;
            }
        }

        private void Grid_Holding(object sender, HoldingRoutedEventArgs e)
        {
            // The held grid's DataContext is the exercise under the finger; it is passed before
            // the flyout opens so the flyout edits that item.
            ViewModel().ShowExerciseEditDialog((sender as Grid).DataContext as ExerciseItemViewModel);
            NewExerciseBtn.Flyout.ShowAt(this);
        }

        private void DialogBackTapped(object sender, TappedRoutedEventArgs e)
        {
            NewExerciseBtn.Flyout.Hide();
            ViewModel().HideExerciseEditDialog();
        }

        private async void OnBackupClick(object sender, RoutedEventArgs e)
        {
            // The backup is left entirely to the view model; the page changes no state of its own
            // here.
            await ViewModel().SendDbToEmail();
        }
    }
}
