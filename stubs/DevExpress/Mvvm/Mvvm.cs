// Stand-in for DevExpress.Mvvm: view model base, services and service container, messenger,
// commands and message-box enums, as the view models of the parts use them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    public enum MessageResult { None, OK, Cancel, Yes, No }

    public enum MessageButton { OK, OKCancel, YesNoCancel, YesNo }

    public enum MessageIcon { None, Error, Question, Warning, Information, Hand, Stop, Exclamation, Asterisk, WarningQuestion }

    /// <summary>Shows messages to the user; the program registers its implementation in a service container.</summary>
    public interface IMessageService
    {
        MessageResult Show(object owner, string content, string caption, MessageButton buttons, MessageIcon icon);

        void ShowDetails(object owner, string content, string details, string caption, MessageIcon icon);

        MessageResult ShowDetails(object owner, string content, string details, string caption, MessageButton button, MessageIcon icon);

        MessageResult ShowOptOut(object owner, string content, string caption, Action<bool> onOptOutSet, bool initialOptOutState, MessageButton buttons, MessageIcon icon);
    }

    /// <summary>Runs actions on the thread of the user interface.</summary>
    public interface IDispatcherService
    {
        void BeginInvoke(Action action);
    }

    /// <summary>Navigates a frame to the view of a given name.</summary>
    public interface INavigationService
    {
        void Navigate(string viewType, object viewModel = null, object param = null);
    }

    /// <summary>A shown document (a view in a window or tab).</summary>
    public interface IDocument
    {
        void Show();

        void Close(bool force = true);
    }

    /// <summary>Shows the documents of a view model; the view that registers it implements it.</summary>
    public interface IDocumentManagerService
    {
        IDocument CreateDocument(string documentType, object viewModel, object parameter, object parentViewModel);
    }

    public interface ISupportParentViewModel
    {
        object ParentViewModel { get; set; }
    }

    public interface ISupportParameter
    {
        object Parameter { get; set; }
    }

    public enum ServiceSearchMode { PreferLocal, LocalOnly, PreferParents }

    public interface IServiceContainer
    {
        void RegisterService(object service, bool yieldToParent = false);

        void RegisterService(string key, object service, bool yieldToParent = false);

        void UnregisterService(object service);

        void Clear();

        T GetService<T>(ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class;

        T GetService<T>(string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class;

        object GetService(Type type, string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal);
    }

    public interface ISupportServices
    {
        IServiceContainer ServiceContainer { get; }
    }

    /// <summary>
    /// Holds services by type and key. A container made for a view model falls back to the
    /// container of its parent view model, and every container falls back to Default.
    /// </summary>
    public class ServiceContainer : IServiceContainer
    {
        private static IServiceContainer _default = new ServiceContainer(null);

        public static IServiceContainer Default
        {
            get => _default;
            set => _default = value ?? new ServiceContainer(null);
        }

        private readonly object _owner;
        private readonly List<(string Key, object Service, bool YieldToParent)> _services = new List<(string, object, bool)>();

        public ServiceContainer(object owner)
        {
            _owner = owner;
        }

        public void RegisterService(object service, bool yieldToParent = false) => RegisterService(null, service, yieldToParent);

        public void RegisterService(string key, object service, bool yieldToParent = false)
        {
            if (service == null)
                throw new ArgumentNullException(nameof(service));
            lock (_services)
            {
                // One key may name services of several types (the main window and its dispatcher are both "Main").
                _services.RemoveAll(s => s.Key == key && s.Service.GetType() == service.GetType());
                _services.Add((key, service, yieldToParent));
            }
        }

        public void UnregisterService(object service)
        {
            lock (_services)
                _services.RemoveAll(s => ReferenceEquals(s.Service, service));
        }

        public void Clear()
        {
            lock (_services)
                _services.Clear();
        }

        public T GetService<T>(ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => (T)GetService(typeof(T), null, searchMode);

        public T GetService<T>(string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => (T)GetService(typeof(T), key, searchMode);

        public object GetService(Type type, string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal)
        {
            IServiceContainer parent = ParentContainer;
            if (searchMode == ServiceSearchMode.PreferParents && parent != null)
                return parent.GetService(type, key, searchMode) ?? FindLocal(type, key, false);
            object local = FindLocal(type, key, searchMode == ServiceSearchMode.LocalOnly || parent == null);
            if (local != null || searchMode == ServiceSearchMode.LocalOnly)
                return local;
            return parent?.GetService(type, key, searchMode) ?? FindLocal(type, key, true);
        }

        private object FindLocal(Type type, string key, bool includeYielding)
        {
            lock (_services)
            {
                var matches = _services.Where(s => type.IsInstanceOfType(s.Service) && (key == null || s.Key == key) && (includeYielding || !s.YieldToParent)).ToList();
                if (key == null && matches.Any(s => s.Key == null))
                    matches = matches.Where(s => s.Key == null).ToList();
                return matches.Count == 0 ? null : matches[matches.Count - 1].Service;
            }
        }

        private IServiceContainer ParentContainer
        {
            get
            {
                if (ReferenceEquals(this, _default))
                    return null;
                if ((_owner as ISupportParentViewModel)?.ParentViewModel is ISupportServices parent && !ReferenceEquals(parent, _owner))
                    return parent.ServiceContainer;
                return _default;
            }
        }
    }

    public static class ServiceContainerExtensions
    {
        public static T GetRequiredService<T>(this IServiceContainer container, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => container.GetService<T>(searchMode) ?? throw new ServiceNotFoundException(typeof(T), null);

        public static T GetRequiredService<T>(this IServiceContainer container, string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => container.GetService<T>(key, searchMode) ?? throw new ServiceNotFoundException(typeof(T), key);

        public static T GetService<T>(this ISupportServices owner, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => owner.ServiceContainer.GetService<T>(searchMode);

        public static T GetService<T>(this ISupportServices owner, string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => owner.ServiceContainer.GetService<T>(key, searchMode);

        public static T GetRequiredService<T>(this ISupportServices owner, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => owner.ServiceContainer.GetRequiredService<T>(searchMode);

        public static T GetRequiredService<T>(this ISupportServices owner, string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class
            => owner.ServiceContainer.GetRequiredService<T>(key, searchMode);
    }

    public class ServiceNotFoundException : InvalidOperationException
    {
        public ServiceNotFoundException(Type type, string key)
            : base("The service " + type.Name + (key == null ? string.Empty : " with the key '" + key + "'") + " is not registered.")
        {
        }
    }

    /// <summary>A view model with change notification, its own services and a parent view model.</summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, ISupportServices, ISupportParentViewModel, ISupportParameter
    {
        private IServiceContainer _serviceContainer;
        private object _parentViewModel;
        private object _parameter;

        public event PropertyChangedEventHandler PropertyChanged;

        IServiceContainer ISupportServices.ServiceContainer => ServiceContainer;

        protected IServiceContainer ServiceContainer => _serviceContainer ?? (_serviceContainer = new ServiceContainer(this));

        object ISupportParentViewModel.ParentViewModel
        {
            get => _parentViewModel;
            set
            {
                if (ReferenceEquals(_parentViewModel, value))
                    return;
                _parentViewModel = value;
                OnParentViewModelChanged(value);
            }
        }

        object ISupportParameter.Parameter
        {
            get => _parameter;
            set
            {
                _parameter = value;
                OnParameterChanged(value);
            }
        }

        protected object Parameter => _parameter;

        protected virtual void OnParentViewModelChanged(object parentViewModel) { }

        protected virtual void OnParameterChanged(object parameter) { }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        internal void RaisePropertyChangedInternal(string propertyName) => RaisePropertyChanged(propertyName);

        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            foreach (string name in propertyNames)
                RaisePropertyChanged(name);
        }

        protected bool SetProperty<T>(ref T storage, T value, string propertyName, Action changedCallback = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            changedCallback?.Invoke();
            return true;
        }

        protected T GetService<T>(ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class => ServiceContainer.GetService<T>(searchMode);

        protected T GetService<T>(string key, ServiceSearchMode searchMode = ServiceSearchMode.PreferLocal) where T : class => ServiceContainer.GetService<T>(key, searchMode);
    }

    /// <summary>A command that runs an action when its can-execute function allows it.</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object parameter) => CanExecute(Convert(parameter));

        void ICommand.Execute(object parameter) => Execute(Convert(parameter));

        private static T Convert(object parameter)
        {
            if (parameter == null)
                return default(T);
            if (parameter is T value)
                return value;
            return (T)System.Convert.ChangeType(parameter, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? (Func<object, bool>)null : _ => canExecute())
        {
        }
    }

    /// <summary>
    /// Sends messages to the recipients registered for their type and token. A recipient is held
    /// until it unregisters.
    /// </summary>
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, object token, Action<TMessage> action);

        void Register<TMessage>(object recipient, Action<TMessage> action);

        void Unregister<TMessage>(object recipient, object token, Action<TMessage> action);

        void Unregister<TMessage>(object recipient, Action<TMessage> action);

        void Unregister(object recipient);

        void Send<TMessage>(TMessage message, object token);

        void Send<TMessage>(TMessage message);
    }

    public class Messenger : IMessenger
    {
        private static IMessenger _default = new Messenger();

        public static IMessenger Default
        {
            get => _default;
            set => _default = value ?? new Messenger();
        }

        /// <summary>
        /// The list keeps strong references to each recipient and action, so an unused recipient
        /// stays alive; the default DevExpress messenger keeps weak references, which let
        /// recipients that are no longer referenced elsewhere be collected.
        /// </summary>
        private readonly List<(object Recipient, object Token, Type Type, Delegate Action)> _registrations = new List<(object, object, Type, Delegate)>();

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (_registrations)
                _registrations.Add((recipient, token, typeof(TMessage), action));
        }

        public void Register<TMessage>(object recipient, Action<TMessage> action) => Register(recipient, null, action);

        public void Unregister<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (_registrations)
                _registrations.RemoveAll(r => ReferenceEquals(r.Recipient, recipient) && Equals(r.Token, token) && r.Type == typeof(TMessage) && Equals(r.Action, action));
        }

        public void Unregister<TMessage>(object recipient, Action<TMessage> action) => Unregister(recipient, null, action);

        public void Unregister(object recipient)
        {
            lock (_registrations)
                _registrations.RemoveAll(r => ReferenceEquals(r.Recipient, recipient));
        }

        public void Send<TMessage>(TMessage message, object token)
        {
            List<Delegate> targets;
            lock (_registrations)
                targets = _registrations.Where(r => Equals(r.Token, token) && r.Type.IsAssignableFrom(typeof(TMessage))).Select(r => r.Action).ToList();
            foreach (Delegate target in targets)
                target.DynamicInvoke(message);
        }

        public void Send<TMessage>(TMessage message) => Send(message, null);
    }
}

namespace DevExpress.Utils.MVVM.UI
{
    /// <summary>Finds the view registered under a name.</summary>
    public interface IViewLocator
    {
        object Resolve(string name, params object[] parameters);
    }
}
