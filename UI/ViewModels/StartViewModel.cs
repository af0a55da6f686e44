/*
 * Screen that, on each activation, copies the stored last error stack trace into the bindable
 * Message and then clears the stored value.
 */
using Caliburn.Micro;
using LocalSettings;

namespace GYMm.UI.ViewModels
{
    public class StartViewModel : Screen
    {
        string _message;

        public string Message
        {
            get { return _message; }
            set
            {
                if(_message != value)
                {
                    _message = value;
                    NotifyOfPropertyChange(() => Message);
                }
            }
        }

        public StartViewModel()
        {
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            Message = GYMSettingsStorage.LastErrorStackTrace;
            // Clearing after reading means the trace is shown only once; later activations show an
            // empty message until a new trace is stored.
            GYMSettingsStorage.LastErrorStackTrace = "";
        }
    }
}
