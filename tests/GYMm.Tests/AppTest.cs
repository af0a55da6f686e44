/*
 * Base for tests that run the whole app and drive it with taps. Each test instance points
 * GYMM_LOCAL_FOLDER at a fresh folder and captures the console, where screens and dialogs are
 * printed. Tests run one at a time because Application.Current, IoC, ChosenLabel and Console are
 * shared statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Domain;
using GYMm.UI.ViewModels;
using Models;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GYMm.Tests
{
    /// <summary>Each test on its own local folder (database and settings), the app started as the phone does.</summary>
    public abstract class AppTest : IDisposable
    {
        /// <summary>
        /// Not created here; a test that writes settings before launching creates it first.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "gymm-tests", Guid.NewGuid().ToString("N"));
        private readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Printed = new StringWriter();

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("GYMM_LOCAL_FOLDER", Folder);
            MessageDialog.ChosenLabel = null;
            Console.SetOut(Printed);
        }

        /// <summary>
        /// Clearing ChosenLabel makes dialogs in the next test pick their first command again.
        /// </summary>
        public void Dispose()
        {
            Console.SetOut(_console);
            MessageDialog.ChosenLabel = null;
        }

        protected static void Launch()
        {
            // Builds a new App, which replaces Application.Current and its dispatcher. The call
            // returns once the tables exist and the start screen shows. The folder persists, so a
            // later Launch reads back saved data.
            Application.Start(p => new App());
        }

        protected static void Tap(Func<Task> call)
        {
            // Needs a prior Launch and returns only when the app is idle, so awaited work has
            // finished.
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

        /// <summary>Taps "start" (StartView.Button_Click).</summary>
        protected static DashboardViewModel ShowDashboard()
        {
            Tap(() => IoC.Get<INavigationService>().NavigateToViewModel<DashboardViewModel>());
            return Shown<DashboardViewModel>();
        }

        protected static DashboardViewModel LaunchDashboard()
        {
            Launch();
            return ShowDashboard();
        }

        /// <summary>Saves an exercise with these workouts through the launched app's model.</summary>
        protected static Exercise Seed(string name, params ExerciseLog[] logs)
        {
            var exercise = new Exercise { DisplayName = name, ExerciseLogs = logs.ToList() };
            Tap(() => IoC.Get<GymModel>().SaveExerciseAsync(exercise));
            return exercise;
        }

        protected static List<Exercise> LoadAll()
        {
            List<Exercise> exercises = null;
            // Tap waits until the app is idle, so the captured variable is set before the return.
            Tap(async () => exercises = await IoC.Get<GymModel>().LoadAllAsync());
            return exercises;
        }

        protected static ExerciseLog Log(DateTime date, params (double weight, int reps)[] sets)
        {
            // Set i ends i minutes after the workout date: two sets at 10:00 end at 10:00 and
            // 10:01.
            return new ExerciseLog
            {
                LogDate = date,
                Sets = sets.Select((x, i) => new SetLog { Weight = x.weight, Repetitions = x.reps, EndDateTime = date.AddMinutes(i) }).ToList()
            };
        }
    }
}
