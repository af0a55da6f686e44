using System;
using System.IO;
using System.Threading.Tasks;
using Caliburn.Micro;
using GYMm.UI.ViewModels;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GYMm.Tests
{
    /// <summary>Each test on its own local folder (database and settings), the app started as the phone does.</summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "gymm-tests", Guid.NewGuid().ToString("N"));
        private readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Printed = new StringWriter();

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("GYMM_LOCAL_FOLDER", Folder);
            MessageDialog.ChosenLabel = null;
            Console.SetOut(Printed);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            MessageDialog.ChosenLabel = null;
        }

        protected static void Launch()
        {
            Application.Start(p => new App());
        }

        protected static void Tap(Func<Task> call)
        {
            Application.Current.Dispatcher.Run(call);
        }

        protected static void Tap(Action action)
        {
            Application.Current.Dispatcher.Run(action);
        }

        protected static T Shown<T>()
        {
            return Assert.IsType<T>(IoC.Get<INavigationService>().CurrentViewModel);
        }

        /// <summary>Launches and taps "start" (StartView.Button_Click).</summary>
        protected static DashboardViewModel LaunchDashboard()
        {
            Launch();
            Tap(() => IoC.Get<INavigationService>().NavigateToViewModel<DashboardViewModel>());
            return Shown<DashboardViewModel>();
        }
    }
}
