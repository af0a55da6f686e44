/*
 * Wraps a delegate as an ICommand that can always run, and passes it the parameter cast to T;
 * GuidRelayCommand fixes T to Guid.
 */
using System;
using System.Windows.Input;

namespace Common.Utils
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // A parameter of another type, or null when T is Guid, makes this cast throw.
            _execute((T)parameter);
        }
    }

    /// <summary>
    /// executed by BarChart.Clicked with the id of the tapped bar
    /// </summary>
    public class GuidRelayCommand : RelayCommand<Guid>
    {
        public GuidRelayCommand(Action<Guid> execute) : base(execute)
        {
        }
    }
}
