// Caliburn.Micro replacement (no registry serves Caliburn.Micro): only the members GYMm calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace Caliburn.Micro
{
    public static class IoC
    {
        public static Func<Type, string, object> GetInstance = (service, key) =>
        {
            throw new InvalidOperationException("IoC is not initialized.");
        };

        public static T Get<T>(string key = null)
        {
            return (T)GetInstance(typeof(T), key);
        }
    }

    public class SimpleContainer
    {
        private readonly Dictionary<Type, Func<object>> _entries = new Dictionary<Type, Func<object>>();

        public void Instance<TService>(TService implementation)
        {
            _entries[typeof(TService)] = () => implementation;
        }

        public void Singleton<TImplementation>()
        {
            object instance = null;
            _entries[typeof(TImplementation)] = () => instance ?? (instance = Build(typeof(TImplementation)));
        }

        public void PerRequest<TImplementation>()
        {
            _entries[typeof(TImplementation)] = () => Build(typeof(TImplementation));
        }

        /// <summary>
        /// The key argument is ignored, so registrations are found by service type alone, unlike
        /// Caliburn.Micro's SimpleContainer, which looks entries up by type and key.
        /// </summary>
        public object GetInstance(Type service, string key)
        {
            Func<object> entry;
            return _entries.TryGetValue(service, out entry) ? entry() : null;
        }

        private object Build(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(x => x.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(x => GetInstance(x.ParameterType, null)).ToArray());
        }
    }

    public abstract class CaliburnApplication : Application
    {
        protected void Initialize()
        {
            IoC.GetInstance = GetInstance;
            Configure();
        }

        protected virtual void Configure()
        {
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return null;
        }
    }
}
