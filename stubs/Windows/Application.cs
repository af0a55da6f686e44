// Windows Runtime stand-in (the phone's platform): only the members GYMm calls.
// Application.Start does the phone's part: it runs the app on a single-thread dispatcher.
using System;
using Windows.ApplicationModel.Activation;
using Windows.UI.Core;

namespace Windows.ApplicationModel.Activation
{
    public class LaunchActivatedEventArgs
    {
    }
}

namespace Windows.UI.Xaml
{
    public class ApplicationInitializationCallbackParams
    {
    }

    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public class UnhandledExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
        public string Message { get { return Exception.Message; } }
        public bool Handled { get; set; }
    }

    public delegate void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e);

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        /// <summary>The phone's UI thread: a tap runs on it.</summary>
        public CoreDispatcher Dispatcher { get; private set; }

        public event UnhandledExceptionEventHandler UnhandledException;

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        /// <summary>Creates the app, launches it and returns when it is idle; an unhandled error ends it.</summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            var dispatcher = new CoreDispatcher();
            // The platform's Application.Start keeps running while the app lives; this one returns
            // once the dispatcher is idle.
            dispatcher.Run(() =>
            {
                callback(new ApplicationInitializationCallbackParams());
                Current.Dispatcher = dispatcher;
                Current.OnLaunched(new LaunchActivatedEventArgs());
            });
        }

        internal bool OnUnhandledException(Exception exception)
        {
            var args = new UnhandledExceptionEventArgs { Exception = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }
}

namespace Windows.UI.Xaml.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);

        object ConvertBack(object value, Type targetType, object parameter, string language);
    }
}
