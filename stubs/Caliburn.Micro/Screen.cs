// Caliburn.Micro replacement (no registry serves Caliburn.Micro): only the members GYMm calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Caliburn.Micro
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event directly on the calling thread, unlike Caliburn.Micro, which checks
        /// IsNotifying and raises it on the UI thread.
        /// </summary>
        public void NotifyOfPropertyChange(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            NotifyOfPropertyChange(((MemberExpression)property.Body).Member.Name);
        }
    }

    public class Screen : PropertyChangedBase
    {
        private bool _isInitialized;

        public void Activate()
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                OnInitialize();
            }
            OnActivate();
        }

        public void Deactivate(bool close)
        {
            OnDeactivate(close);
        }

        protected virtual void OnInitialize()
        {
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate(bool close)
        {
        }
    }
}
