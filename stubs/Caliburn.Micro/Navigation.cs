// Caliburn.Micro replacement (no registry serves Caliburn.Micro): only the members GYMm calls.
// Without the phone's frame, the screen shown is its view model; the service prints its name.
using System;

namespace Caliburn.Micro
{
    public interface INavigationService
    {
        object CurrentViewModel { get; }

        void NavigateToViewModel(Type viewModelType, object parameter = null);
    }

    public static class NavigationExtensions
    {
        public static void NavigateToViewModel<TViewModel>(this INavigationService navigationService, object parameter = null)
        {
            navigationService.NavigateToViewModel(typeof(TViewModel), parameter);
        }
    }

    public class NavigationService : INavigationService
    {
        public object CurrentViewModel { get; private set; }

        public void NavigateToViewModel(Type viewModelType, object parameter = null)
        {
            var viewModel = IoC.GetInstance(viewModelType, null);
            if (parameter != null)
            {
                viewModelType.GetProperty("Parameter").SetValue(viewModel, parameter);
            }

            (CurrentViewModel as Screen)?.Deactivate(false);
            CurrentViewModel = viewModel;
            // Caliburn.Micro's navigation service writes nothing to the console; this stub prints
            // each screen name.
            Console.WriteLine("screen: " + viewModelType.Name);
            (viewModel as Screen)?.Activate();
        }
    }
}
