/*
 * Starts the app: Configure fills a container that Caliburn.Micro resolves through GetInstance,
 * and OnLaunched creates the database tables before opening the start screen. The text of any
 * unhandled error is stored in settings.
 */
using System;
using Caliburn.Micro;
using GYMm.UI.ViewModels;
using LocalSettings;
using Models;
using Storage.Repositories.Base;
using Windows.ApplicationModel.Activation;

namespace GYMm
{
    public sealed class App : CaliburnApplication
    {
        private SimpleContainer _container;

        public App()
        {
            // kept for the next launch's start screen
            UnhandledException += (sender, e) => GYMSettingsStorage.LastErrorStackTrace = e.Exception.ToString();
        }

        protected override void Configure()
        {
            _container = new SimpleContainer();
            _container.Instance<INavigationService>(new NavigationService());
            _container.Singleton<RepStorage>();
            _container.Singleton<GymModel>();
            // Singletons live as long as the container, so going back to the dashboard reuses one
            // view model, while the start and exercise screens get a new one on each navigation.
            _container.Singleton<DashboardViewModel>();
            _container.PerRequest<StartViewModel>();
            _container.PerRequest<ExerciseViewModel>();
        }

        protected override object GetInstance(Type service, string key)
        {
            return _container.GetInstance(service, key);
        }

        protected override async void OnLaunched(LaunchActivatedEventArgs args)
        {
            Initialize();
            // Tables are awaited before the first navigation, so every screen finds them.
            await IoC.Get<RepStorage>().CreateTables();
            IoC.Get<INavigationService>().NavigateToViewModel<StartViewModel>();
        }
    }
}
