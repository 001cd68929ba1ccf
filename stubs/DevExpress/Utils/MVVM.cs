// Stand-in for DevExpress.Utils.MVVM (WinForms MVVM): MVVMContext creates a view's view model
// (ViewModelSource), registers the view's services in it, and its fluent API binds view-model
// properties to control properties in both directions, runs triggers when a property changes,
// and binds commands (the view model's methods, with their Can methods) to buttons, bar items,
// accordion elements and events. Also the dispatcher and document manager services and the
// ViewType attribute that names views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Utils.MVVM
{
    /// <summary>Joins a view (ContainerControl) to its view model; see the file header.</summary>
    public class MVVMContext : Component, ISupportInitialize
    {
        private object _viewModel;
        private readonly List<(string Key, object Service)> _services = new List<(string, object)>();

        public MVVMContext() { }

        public MVVMContext(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control ContainerControl { get; set; }

        public Type ViewModelType { get; set; }

        /// <summary>The view model, created from ViewModelType (or T) at first use.</summary>
        public TViewModel GetViewModel<TViewModel>() => (TViewModel)GetViewModel(typeof(TViewModel));

        internal object GetViewModel(Type type)
        {
            if (_viewModel == null)
            {
                Type vmType = ViewModelType ?? type;
                _viewModel = type.IsInterface || vmType.IsAbstract && !type.IsAssignableFrom(vmType) ? null : ViewModelSource.Create(vmType);
                foreach (var (key, service) in _services)
                    AddService(key, service);
            }
            return _viewModel;
        }

        /// <summary>Registers a service of the view with the view model (now, or when it is created).</summary>
        public void RegisterService(object service) => RegisterService(null, service);

        public void RegisterService(string key, object service)
        {
            _services.Add((key, service));
            if (_viewModel != null)
                AddService(key, service);
        }

        private void AddService(string key, object service)
        {
            IServiceContainer container = (_viewModel as ISupportServices)?.ServiceContainer;
            if (container == null)
                return;
            if (key == null)
                container.RegisterService(service);
            else
                container.RegisterService(key, service);
        }

        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class
            => new MVVMContextFluentAPI<TViewModel>(this, GetViewModel<TViewModel>());

        /// <summary>Registers in ServiceContainer.Default a document manager that shows documents in their own forms.</summary>
        public static void RegisterFormWindowedDocumentManagerService()
            => ServiceContainer.Default.RegisterService(new Services.DocumentManagerService(null));

        /// <summary>Runs an action on the view's thread (at once when already there).</summary>
        internal void Post(Action action)
        {
            Control control = ContainerControl;
            if (control != null && control.IsHandleCreated && !control.IsDisposed && control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }

        /// <summary>Runs an action once the view has its window (at once when it has one, or has no view).</summary>
        internal void WhenViewLoaded(Action action)
        {
            Control control = ContainerControl;
            if (control == null || control.IsHandleCreated)
            {
                action();
                return;
            }
            EventHandler created = null;
            created = (s, e) => { control.HandleCreated -= created; action(); };
            control.HandleCreated += created;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Watches a chain of members (vm => vm.A.B) and reads or writes its value.</summary>
    internal sealed class MemberPath
    {
        private readonly MemberInfo[] _members;
        private readonly List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> _hooks = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        private object _root;
        private Action _changed;

        public MemberPath(LambdaExpression expression)
        {
            var members = new List<MemberInfo>();
            Expression body = expression.Body;
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;
            while (body is MemberExpression member)
            {
                members.Insert(0, member.Member);
                body = member.Expression;
            }
            if (!(body is ParameterExpression) || members.Count == 0)
                throw new ArgumentException("The expression must name a property: " + expression);
            _members = members.ToArray();
        }

        public string Name => _members[_members.Length - 1].Name;

        public Type Type => _members[_members.Length - 1] is PropertyInfo p ? p.PropertyType : ((FieldInfo)_members[_members.Length - 1]).FieldType;

        private static object Read(MemberInfo member, object target)
            => target == null ? null : member is PropertyInfo p ? p.GetValue(target) : ((FieldInfo)member).GetValue(target);

        private object Owner(object root)
        {
            object target = root;
            for (int i = 0; i < _members.Length - 1 && target != null; i++)
                target = Read(_members[i], target);
            return target;
        }

        public object GetValue(object root) => Read(_members[_members.Length - 1], Owner(root));

        public void SetValue(object root, object value)
        {
            object owner = Owner(root);
            if (owner == null)
                return;
            if (_members[_members.Length - 1] is PropertyInfo p)
            {
                if (p.CanWrite)
                    p.SetValue(owner, value);
            }
            else
                ((FieldInfo)_members[_members.Length - 1]).SetValue(owner, value);
        }

        /// <summary>Calls changed whenever a member of the chain raises PropertyChanged.</summary>
        public void Observe(object root, Action changed)
        {
            _root = root;
            _changed = changed;
            Hook();
        }

        private void Hook()
        {
            foreach (var (source, handler) in _hooks)
                source.PropertyChanged -= handler;
            _hooks.Clear();
            object target = _root;
            for (int i = 0; i < _members.Length && target != null; i++)
            {
                string name = _members[i].Name;
                bool last = i == _members.Length - 1;
                if (target is INotifyPropertyChanged source)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != name)
                            return;
                        if (!last)
                            Hook();
                        _changed();
                    };
                    source.PropertyChanged += handler;
                    _hooks.Add((source, handler));
                }
                target = Read(_members[i], target);
            }
        }
    }

    internal static class ValueConverter
    {
        /// <summary>Converts a value to a type the way an editor's value is shown or read back.</summary>
        public static object To(object value, Type type)
        {
            if (type == typeof(object))
                return value;
            Type inner = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s0 && s0.Length == 0 && inner != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            if (inner == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (inner.IsEnum)
                    return value is string text ? Enum.Parse(inner, text) : Enum.ToObject(inner, value);
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(inner))
                    return Convert.ChangeType(value, inner, CultureInfo.CurrentCulture);
                TypeConverter converter = TypeDescriptor.GetConverter(inner);
                if (converter.CanConvertFrom(value.GetType()))
                    return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
            }
            throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + type.Name);
        }
    }

    /// <summary>Binds the properties and commands of a view model of type TViewModel to controls.</summary>
    public class MVVMContextFluentAPI<TViewModel> where TViewModel : class
    {
        private readonly MVVMContext _context;
        private readonly TViewModel _viewModel;

        internal MVVMContextFluentAPI(MVVMContext context, TViewModel viewModel)
        {
            _context = context;
            _viewModel = viewModel;
        }

        public TViewModel ViewModel => _viewModel;

        public void SetBinding<TTarget, TProperty>(TTarget target, Expression<Func<TTarget, TProperty>> targetProperty, Expression<Func<TViewModel, TProperty>> sourceProperty)
            => Bind(target, targetProperty, sourceProperty, null, null);

        public void SetBinding<TTarget, TTargetProperty, TSourceProperty>(TTarget target, Expression<Func<TTarget, TTargetProperty>> targetProperty,
            Expression<Func<TViewModel, TSourceProperty>> sourceProperty, Func<TSourceProperty, TTargetProperty> convert, Func<TTargetProperty, TSourceProperty> convertBack = null)
            => Bind(target, targetProperty, sourceProperty,
                convert == null ? (Func<object, object>)null : v => convert((TSourceProperty)ValueConverter.To(v, typeof(TSourceProperty))),
                convertBack == null ? (Func<object, object>)null : v => convertBack((TTargetProperty)ValueConverter.To(v, typeof(TTargetProperty))));

        /// <summary>
        /// Shows the view model's value in the target now and after each change; when the target
        /// raises its [Property]Changed event (or PropertyChanged), writes its value back.
        /// </summary>
        private void Bind(object target, LambdaExpression targetProperty, LambdaExpression sourceProperty, Func<object, object> convert, Func<object, object> convertBack)
        {
            if (target == null || _viewModel == null)
                return;
            var source = new MemberPath(sourceProperty);
            var destination = new MemberPath(targetProperty);
            bool updating = false;
            Action toTarget = () =>
            {
                if (updating)
                    return;
                updating = true;
                try
                {
                    object value = source.GetValue(_viewModel);
                    value = convert != null ? convert(value) : ValueConverter.To(value, destination.Type);
                    if (!Equals(destination.GetValue(target), value))
                        destination.SetValue(target, value);
                }
                catch (InvalidCastException)
                {
                }
                finally
                {
                    updating = false;
                }
            };
            Action toSource = () =>
            {
                if (updating)
                    return;
                updating = true;
                try
                {
                    object value = destination.GetValue(target);
                    value = convertBack != null ? convertBack(value) : ValueConverter.To(value, source.Type);
                    if (!Equals(source.GetValue(_viewModel), value))
                        source.SetValue(_viewModel, value);
                }
                catch (InvalidCastException)
                {
                }
                finally
                {
                    updating = false;
                }
            };
            source.Observe(_viewModel, () => _context.Post(toTarget));
            toTarget();
            if (convert != null && convertBack == null)
                return;
            EventInfo changed = target.GetType().GetEvent(destination.Name + "Changed");
            if (changed != null && typeof(EventHandler).IsAssignableFrom(changed.EventHandlerType))
                changed.AddEventHandler(target, new EventHandler((s, e) => toSource()));
            else if (changed != null)
                changed.AddEventHandler(target, EventRelay.Create(changed.EventHandlerType, toSource));
            else if (target is INotifyPropertyChanged notify)
                destination.Observe(target, toSource);
        }

        /// <summary>
        /// Calls the action with the property's value once the view has its window, and whenever it changes.
        /// A view builds its triggers before its view model is handed its context, so a property
        /// still unset (null) at that point has nothing to show yet.
        /// </summary>
        public void SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> property, Action<TValue> triggerAction)
        {
            if (_viewModel == null)
                return;
            var source = new MemberPath(property);
            Action fire = () => triggerAction((TValue)ValueConverter.To(source.GetValue(_viewModel), typeof(TValue)));
            source.Observe(_viewModel, () => _context.Post(fire));
            if (source.GetValue(_viewModel) != null)
                _context.WhenViewLoaded(fire);
        }

        /// <summary>Clicking the target runs the method; the target is enabled while its Can method allows.</summary>
        public MVVMContextFluentAPI<TViewModel> BindCommand(object target, Expression<Action<TViewModel>> command)
        {
            BindCommand(target, command, (Func<TViewModel, object>)null);
            return this;
        }

        public MVVMContextFluentAPI<TViewModel> BindCommand<T>(object target, Expression<Action<TViewModel>> command, Expression<Func<TViewModel, T>> parameter)
        {
            Func<TViewModel, T> getParameter = parameter.Compile();
            Func<TViewModel, object> boxed = vm => getParameter(vm);
            BindCommand(target, command, boxed);
            return this;
        }

        private void BindCommand(object target, Expression<Action<TViewModel>> command, Func<TViewModel, object> parameter)
        {
            if (target == null || _viewModel == null)
                return;
            ICommand cmd = CommandOf(command);
            Func<object> arg = () => parameter?.Invoke(_viewModel);
            PropertyInfo enabled = target.GetType().GetProperty("Enabled", typeof(bool));
            Action update = () =>
            {
                if (enabled != null && enabled.CanWrite)
                    enabled.SetValue(target, cmd.CanExecute(arg()));
            };
            cmd.CanExecuteChanged += (s, e) => _context.Post(update);
            if (_viewModel is INotifyPropertyChanged notify)
                notify.PropertyChanged += (s, e) => _context.Post(update);
            update();
            Action run = () =>
            {
                object p = arg();
                if (cmd.CanExecute(p))
                    cmd.Execute(p);
            };
            if (target is XtraBars.BarItem item)
                item.ItemClick += (s, e) => run();
            else
                EventRelay.Attach(target, "Click", run);
        }

        private ICommand CommandOf(Expression<Action<TViewModel>> command)
        {
            if (!(command.Body is MethodCallExpression call))
                throw new ArgumentException("The command must call a method of the view model: " + command);
            return POCORuntime.GetCommand(_viewModel, call.Method.Name);
        }

        /// <summary>Keeps a binding source's DataSource on the view model's property.</summary>
        public void SetObjectDataSourceBinding<TValue>(BindingSource bindingSource, Expression<Func<TViewModel, TValue>> property)
            => SetTrigger(property, value => bindingSource.DataSource = (object)value ?? typeof(TValue));

        public EventBinding WithEvent(object source, string eventName) => new EventBinding(this, source, eventName);

        /// <summary>
        /// This overload ignores its type argument in this stub, and the EventBinding it returns
        /// offers only a parameterless EventToCommand, which passes null to the command. In
        /// DevExpress, the type argument types the event's arguments, which other EventToCommand
        /// overloads can turn into the command's parameter.
        /// </summary>
        public EventBinding WithEvent<TEventArgs>(object source, string eventName) where TEventArgs : EventArgs => new EventBinding(this, source, eventName);

        /// <summary>An event of a control, to be turned into a command of the view model.</summary>
        public class EventBinding
        {
            private readonly MVVMContextFluentAPI<TViewModel> _api;
            private readonly object _source;
            private readonly string _eventName;

            internal EventBinding(MVVMContextFluentAPI<TViewModel> api, object source, string eventName)
            {
                _api = api;
                _source = source;
                _eventName = eventName;
            }

            public void EventToCommand(Expression<Action<TViewModel>> command)
            {
                if (_api._viewModel == null)
                    return;
                ICommand cmd = _api.CommandOf(command);
                EventRelay.Attach(_source, _eventName, () =>
                {
                    if (cmd.CanExecute(null))
                        cmd.Execute(null);
                });
            }
        }
    }

    /// <summary>Subscribes an action to an event of any delegate type.</summary>
    internal static class EventRelay
    {
        public static void Attach(object source, string eventName, Action action)
        {
            EventInfo info = source.GetType().GetEvent(eventName) ?? throw new ArgumentException(source.GetType().Name + " has no event " + eventName);
            info.AddEventHandler(source, Create(info.EventHandlerType, action));
        }

        public static Delegate Create(Type handlerType, Action action)
        {
            ParameterInfo[] parameters = handlerType.GetMethod("Invoke").GetParameters();
            ParameterExpression[] arguments = parameters.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            return Expression.Lambda(handlerType, Expression.Invoke(Expression.Constant(action)), arguments).Compile();
        }
    }
}

namespace DevExpress.Utils.MVVM.UI
{
    /// <summary>Names a view, so that a view locator can create it by that name.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ViewTypeAttribute : Attribute
    {
        public ViewTypeAttribute() { }

        public ViewTypeAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}

namespace DevExpress.Utils.MVVM.Services
{
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraBars.Navigation;

    /// <summary>Runs actions on the thread that created the service (the user interface thread).</summary>
    public class DispatcherService : IDispatcherService
    {
        private readonly SynchronizationContext _context;

        private DispatcherService(SynchronizationContext context)
        {
            _context = context;
        }

        public static DispatcherService Create() => new DispatcherService(SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext());

        public void BeginInvoke(Action action) => _context.Post(_ => action(), null);
    }

    /// <summary>
    /// Shows the views that the registered view locator creates by name: in a navigation frame
    /// (one page each) or, without a frame, each in its own form.
    /// </summary>
    public class DocumentManagerService : IDocumentManagerService
    {
        private readonly NavigationFrame _frame;

        internal DocumentManagerService(NavigationFrame frame)
        {
            _frame = frame;
        }

        public static DocumentManagerService Create(NavigationFrame frame) => new DocumentManagerService(frame);

        public IDocument CreateDocument(string documentType, object viewModel, object parameter, object parentViewModel)
        {
            var view = ServiceContainer.Default.GetRequiredService<IViewLocator>().Resolve(documentType) as Control
                       ?? throw new InvalidOperationException("No view is registered as " + documentType);
            object vm = view.GetType().GetProperty("ViewModel")?.GetValue(view) ?? viewModel;
            if (vm is ISupportParentViewModel child && parentViewModel != null)
                child.ParentViewModel = parentViewModel;
            if (vm is ISupportParameter withParameter && parameter != null)
                withParameter.Parameter = parameter;
            return new Document(this, view);
        }

        private sealed class Document : IDocument
        {
            private readonly DocumentManagerService _owner;
            private readonly Control _view;
            private Control _host;

            public Document(DocumentManagerService owner, Control view)
            {
                _owner = owner;
                _view = view;
            }

            public void Show()
            {
                if (_owner._frame == null)
                {
                    var form = _view as Form ?? new XtraEditors.XtraForm { Text = _view.Text, ClientSize = _view.Size };
                    if (form != _view)
                    {
                        _view.Dock = DockStyle.Fill;
                        form.Controls.Add(_view);
                    }
                    _host = form;
                    form.Show();
                    return;
                }
                // The page takes the frame's size before the view fills it: a view laid out in a smaller
                // page first keeps, under Mono, the anchors it lost there (a box then ends past its page).
                var page = new NavigationPage { Size = _owner._frame.ClientSize };
                _view.Dock = DockStyle.Fill;
                page.Controls.Add(_view);
                _owner._frame.AddPage(page);
                _owner._frame.SelectedPage = page;
                _host = page;
            }

            public void Close(bool force = true)
            {
                if (_host is Form form)
                    form.Close();
                else if (_host is NavigationPage page)
                    _owner._frame.RemovePage(page);
                _view.Dispose();
            }
        }
    }
}
