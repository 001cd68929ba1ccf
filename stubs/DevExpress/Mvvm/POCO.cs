// Stand-in for DevExpress.Mvvm.POCO and DevExpress.Mvvm.DataAnnotations: ViewModelSource.Create
// builds (with System.Reflection.Emit) a subclass of a plain view model whose virtual properties
// raise PropertyChanged and call their changed methods, whose service properties return the
// registered services, and whose public methods are offered as commands (with their Can methods).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm.DataAnnotations;

namespace DevExpress.Mvvm.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class BindablePropertyAttribute : Attribute
    {
        public BindablePropertyAttribute() : this(true) { }

        public BindablePropertyAttribute(bool isBindable)
        {
            IsBindable = isBindable;
        }

        public bool IsBindable { get; }
        public string OnPropertyChangedMethodName { get; set; }
        public string OnPropertyChangingMethodName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute() : this(true) { }

        public CommandAttribute(bool isCommand)
        {
            IsCommand = isCommand;
        }

        public bool IsCommand { get; }
        public string Name { get; set; }
        public string CanExecuteMethodName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ServicePropertyAttribute : Attribute
    {
        public ServicePropertyAttribute() : this(true) { }

        public ServicePropertyAttribute(bool isServiceProperty)
        {
            IsServiceProperty = isServiceProperty;
        }

        public bool IsServiceProperty { get; }
        public string Key { get; set; }
        public ServiceSearchMode SearchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class POCOViewModelAttribute : Attribute
    {
        /// <summary>
        /// Nothing reads this flag in this stub, so the built type never implements IDataErrorInfo.
        /// DevExpress adds that interface, driven by the view model's validation attributes.
        /// </summary>
        public bool ImplementIDataErrorInfo { get; set; }
    }

    /// <summary>Builds the metadata (display names, ...) of a view model's members.</summary>
    public interface IMetadataProvider<T>
    {
        void BuildMetadata(MetadataBuilder<T> builder);
    }

    /// <summary>Collects the metadata a provider builds for a view model's members.</summary>
    public class MetadataBuilder<T>
    {
    }
}

namespace DevExpress.Mvvm.POCO
{
    /// <summary>Marks the subclasses that ViewModelSource builds.</summary>
    public interface IPOCOViewModel
    {
        void RaisePropertyChanged(string propertyName);
    }

    /// <summary>Creates view models from plain classes (see the file header).</summary>
    public static class ViewModelSource
    {
        private static readonly ConcurrentDictionary<Type, Type> Types = new ConcurrentDictionary<Type, Type>();
        private static readonly ModuleBuilder Module = AssemblyBuilder
            .DefineDynamicAssembly(new AssemblyName("DevExpress.Mvvm.POCO.Dynamic"), AssemblyBuilderAccess.Run)
            .DefineDynamicModule("DevExpress.Mvvm.POCO.Dynamic");

        public static T Create<T>() where T : class => (T)Activator.CreateInstance(GetPOCOType(typeof(T)));

        public static object Create(Type type, params object[] args) => Activator.CreateInstance(GetPOCOType(type), args);

        public static Type GetPOCOType(Type type) => IsPOCOType(type) ? type : Types.GetOrAdd(type, Build);

        public static bool IsPOCOType(Type type) => typeof(IPOCOViewModel).IsAssignableFrom(type);

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static Type Build(Type baseType)
        {
            if (baseType.IsSealed || !baseType.IsClass)
                throw new ArgumentException("A view model type must be a class that is not sealed: " + baseType.FullName);
            lock (Module)
            {
                var interfaces = new List<Type> { typeof(IPOCOViewModel) };
                bool ownNotify = !typeof(INotifyPropertyChanged).IsAssignableFrom(baseType);
                bool ownServices = !typeof(ISupportServices).IsAssignableFrom(baseType);
                if (ownNotify)
                    interfaces.Add(typeof(INotifyPropertyChanged));
                if (ownServices)
                    interfaces.Add(typeof(ISupportServices));
                TypeBuilder type = Module.DefineType(baseType.FullName + "_" + Guid.NewGuid().ToString("N"),
                    TypeAttributes.Public | TypeAttributes.Class, baseType, interfaces.ToArray());

                foreach (ConstructorInfo ctor in baseType.GetConstructors(Members).Where(c => c.IsPublic || c.IsFamily || c.IsFamilyOrAssembly))
                    EmitConstructor(type, ctor);

                EmitCall(type, typeof(IPOCOViewModel).GetMethod(nameof(IPOCOViewModel.RaisePropertyChanged)), nameof(POCORuntime.RaisePropertyChanged));
                if (ownNotify)
                {
                    EmitCall(type, typeof(INotifyPropertyChanged).GetMethod("add_PropertyChanged"), nameof(POCORuntime.AddPropertyChanged));
                    EmitCall(type, typeof(INotifyPropertyChanged).GetMethod("remove_PropertyChanged"), nameof(POCORuntime.RemovePropertyChanged));
                }
                if (ownServices)
                    EmitCall(type, typeof(ISupportServices).GetProperty(nameof(ISupportServices.ServiceContainer)).GetGetMethod(), nameof(POCORuntime.GetServiceContainer));

                var names = new HashSet<string>();
                foreach (PropertyInfo property in AllProperties(baseType))
                {
                    if (!names.Add(property.Name))
                        continue;
                    if (IsServiceProperty(property))
                        EmitServiceProperty(type, property);
                    else if (IsBindable(property))
                        EmitBindableProperty(type, property);
                }

                foreach (MethodInfo method in CommandMethods(baseType))
                {
                    string name = CommandName(method);
                    if (baseType.GetProperty(name, Members) == null && names.Add(name))
                        EmitCommandProperty(type, name, method.Name);
                }
                return type.CreateType();
            }
        }

        private static IEnumerable<PropertyInfo> AllProperties(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (PropertyInfo property in t.GetProperties(Members | BindingFlags.DeclaredOnly))
                    yield return property;
        }

        private static bool Overridable(MethodInfo accessor)
            => accessor != null && accessor.IsVirtual && !accessor.IsFinal && (accessor.IsPublic || accessor.IsFamily || accessor.IsFamilyOrAssembly);

        private static bool IsServiceProperty(PropertyInfo property)
        {
            var attribute = property.GetCustomAttribute<ServicePropertyAttribute>();
            if (attribute != null && !attribute.IsServiceProperty)
                return false;
            MethodInfo getter = property.GetGetMethod(true);
            if (!Overridable(getter) || property.GetSetMethod(true) != null || property.GetIndexParameters().Length > 0)
                return false;
            return attribute != null || (property.PropertyType.IsInterface && property.PropertyType.Name.EndsWith("Service"));
        }

        private static bool IsBindable(PropertyInfo property)
        {
            var attribute = property.GetCustomAttribute<BindablePropertyAttribute>();
            if (attribute != null && !attribute.IsBindable)
                return false;
            MethodInfo getter = property.GetGetMethod(true), setter = property.GetSetMethod(true);
            return Overridable(getter) && Overridable(setter) && getter.IsPublic && property.GetIndexParameters().Length == 0;
        }

        internal static IEnumerable<MethodInfo> CommandMethods(Type type)
        {
            return type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => !m.IsSpecialName && m.DeclaringType != typeof(object) && !m.IsGenericMethodDefinition
                         && m.GetParameters().Length <= 1 && (m.ReturnType == typeof(void) || typeof(Task).IsAssignableFrom(m.ReturnType)))
                .Where(m => m.GetCustomAttribute<CommandAttribute>()?.IsCommand ?? !IsCanMethod(type, m))
                .GroupBy(m => m.Name).Select(g => g.First());
        }

        /// <summary>A public CanX method that goes with a command method X is not a command itself.</summary>
        private static bool IsCanMethod(Type type, MethodInfo method)
            => method.Name.StartsWith("Can") && method.ReturnType == typeof(bool);

        internal static string CommandName(MethodInfo method)
        {
            string name = method.GetCustomAttribute<CommandAttribute>()?.Name;
            if (!string.IsNullOrEmpty(name))
                return name;
            name = method.Name;
            if (typeof(Task).IsAssignableFrom(method.ReturnType) && name.EndsWith("Async"))
                name = name.Substring(0, name.Length - "Async".Length);
            return name + "Command";
        }

        private static void EmitConstructor(TypeBuilder type, ConstructorInfo baseCtor)
        {
            Type[] parameters = baseCtor.GetParameters().Select(p => p.ParameterType).ToArray();
            ConstructorBuilder ctor = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, parameters);
            ILGenerator il = ctor.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            for (int i = 0; i < parameters.Length; i++)
                il.Emit(OpCodes.Ldarg, i + 1);
            il.Emit(OpCodes.Call, baseCtor);
            il.Emit(OpCodes.Ret);
        }

        /// <summary>Implements an interface method by calling the runtime helper of the same shape with this first.</summary>
        private static void EmitCall(TypeBuilder type, MethodInfo interfaceMethod, string helper)
        {
            Type[] parameters = interfaceMethod.GetParameters().Select(p => p.ParameterType).ToArray();
            MethodBuilder method = type.DefineMethod(interfaceMethod.DeclaringType.FullName + "." + interfaceMethod.Name,
                MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                interfaceMethod.ReturnType, parameters);
            ILGenerator il = method.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            for (int i = 0; i < parameters.Length; i++)
                il.Emit(OpCodes.Ldarg, i + 1);
            il.Emit(OpCodes.Call, typeof(POCORuntime).GetMethod(helper));
            il.Emit(OpCodes.Ret);
            type.DefineMethodOverride(method, interfaceMethod);
        }

        private static MethodAttributes OverrideAttributes(MethodInfo baseMethod)
            => (baseMethod.Attributes & MethodAttributes.MemberAccessMask) | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName;

        /// <summary>set: old = base.get; base.set(value); POCORuntime.PropertySet(this, name, old, value).</summary>
        private static void EmitBindableProperty(TypeBuilder type, PropertyInfo property)
        {
            MethodInfo getter = property.GetGetMethod(true), setter = property.GetSetMethod(true);
            Type valueType = property.PropertyType;
            MethodBuilder set = type.DefineMethod(setter.Name, OverrideAttributes(setter), typeof(void), new[] { valueType });
            ILGenerator il = set.GetILGenerator();
            LocalBuilder old = il.DeclareLocal(valueType);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, getter);
            il.Emit(OpCodes.Stloc, old);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Call, setter);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldstr, property.Name);
            il.Emit(OpCodes.Ldloc, old);
            if (valueType.IsValueType)
                il.Emit(OpCodes.Box, valueType);
            il.Emit(OpCodes.Ldarg_1);
            if (valueType.IsValueType)
                il.Emit(OpCodes.Box, valueType);
            il.Emit(OpCodes.Call, typeof(POCORuntime).GetMethod(nameof(POCORuntime.PropertySet)));
            il.Emit(OpCodes.Ret);
        }

        /// <summary>get: return (T)POCORuntime.GetServiceFor(this, typeof(T), key, mode).</summary>
        private static void EmitServiceProperty(TypeBuilder type, PropertyInfo property)
        {
            MethodInfo getter = property.GetGetMethod(true);
            var attribute = property.GetCustomAttribute<ServicePropertyAttribute>();
            MethodBuilder get = type.DefineMethod(getter.Name, OverrideAttributes(getter), property.PropertyType, Type.EmptyTypes);
            ILGenerator il = get.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldtoken, property.PropertyType);
            il.Emit(OpCodes.Call, typeof(Type).GetMethod(nameof(Type.GetTypeFromHandle)));
            if (attribute?.Key != null)
                il.Emit(OpCodes.Ldstr, attribute.Key);
            else
                il.Emit(OpCodes.Ldnull);
            il.Emit(OpCodes.Ldc_I4, (int)(attribute?.SearchMode ?? ServiceSearchMode.PreferLocal));
            il.Emit(OpCodes.Call, typeof(POCORuntime).GetMethod(nameof(POCORuntime.GetServiceFor)));
            il.Emit(OpCodes.Castclass, property.PropertyType);
            il.Emit(OpCodes.Ret);
        }

        /// <summary>A read-only ICommand property XCommand whose getter returns POCORuntime.GetCommand(this, "X").</summary>
        private static void EmitCommandProperty(TypeBuilder type, string propertyName, string methodName)
        {
            PropertyBuilder property = type.DefineProperty(propertyName, PropertyAttributes.None, typeof(ICommand), Type.EmptyTypes);
            MethodBuilder get = type.DefineMethod("get_" + propertyName,
                MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.SpecialName, typeof(ICommand), Type.EmptyTypes);
            ILGenerator il = get.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldstr, methodName);
            il.Emit(OpCodes.Call, typeof(POCORuntime).GetMethod(nameof(POCORuntime.GetCommand)));
            il.Emit(OpCodes.Ret);
            property.SetGetMethod(get);
        }
    }

    /// <summary>What the built view models call: change notification, services and commands.</summary>
    public static class POCORuntime
    {
        private sealed class State
        {
            public PropertyChangedEventHandler PropertyChanged;
            public IServiceContainer Services;
            public readonly Dictionary<string, ICommand> Commands = new Dictionary<string, ICommand>();
        }

        private static readonly ConditionalWeakTable<object, State> States = new ConditionalWeakTable<object, State>();

        private static State StateOf(object viewModel) => States.GetValue(viewModel, _ => new State());

        public static void AddPropertyChanged(object viewModel, PropertyChangedEventHandler handler) => StateOf(viewModel).PropertyChanged += handler;

        public static void RemovePropertyChanged(object viewModel, PropertyChangedEventHandler handler) => StateOf(viewModel).PropertyChanged -= handler;

        public static IServiceContainer GetServiceContainer(object viewModel)
        {
            State state = StateOf(viewModel);
            return state.Services ?? (state.Services = new ServiceContainer(viewModel));
        }

        public static void RaisePropertyChanged(object viewModel, string propertyName)
        {
            if (viewModel is ViewModelBase vmb)
            {
                vmb.RaisePropertyChangedInternal(propertyName);
                return;
            }
            PropertyChangedEventHandler handler = StateOf(viewModel).PropertyChanged;
            if (handler != null)
            {
                handler(viewModel, new PropertyChangedEventArgs(propertyName));
                return;
            }
            // A base class with its own notification: call its RaisePropertyChanged(string).
            MethodInfo raise = viewModel.GetType().BaseType.GetMethod("RaisePropertyChanged", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
            raise?.Invoke(viewModel, new object[] { propertyName });
        }

        /// <summary>After a bindable property was set: when the value changed, calls its changed method and raises PropertyChanged.</summary>
        public static void PropertySet(object viewModel, string propertyName, object oldValue, object newValue)
        {
            // Only the changed method is looked up and called in this stub. DevExpress POCO also
            // calls an OnXChanging method, or the one named by OnPropertyChangingMethodName,
            // before the value is set. This stub never calls it, and leaves that attribute
            // property unread.
            if (Equals(oldValue, newValue))
                return;
            Type baseType = viewModel.GetType().BaseType;
            PropertyInfo property = baseType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            string changedName = property?.GetCustomAttribute<BindablePropertyAttribute>()?.OnPropertyChangedMethodName ?? "On" + propertyName + "Changed";
            MethodInfo changed = baseType.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == changedName && m.GetParameters().Length <= 1)
                .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            if (changed != null)
                changed.Invoke(viewModel, changed.GetParameters().Length == 1 ? new[] { oldValue } : null);
            RaisePropertyChanged(viewModel, propertyName);
        }

        public static object GetServiceFor(object viewModel, Type serviceType, string key, ServiceSearchMode searchMode)
        {
            IServiceContainer container = (viewModel as ISupportServices)?.ServiceContainer ?? GetServiceContainer(viewModel);
            return container.GetService(serviceType, key, searchMode);
        }

        /// <summary>The command of a view model's method: runs the method when its Can method (if any) allows.</summary>
        public static ICommand GetCommand(object viewModel, string methodName)
        {
            State state = StateOf(viewModel);
            lock (state.Commands)
            {
                if (state.Commands.TryGetValue(methodName, out ICommand command))
                    return command;
                Type type = viewModel.GetType();
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .First(m => m.Name == methodName && m.GetParameters().Length <= 1);
                string canName = method.GetCustomAttribute<CommandAttribute>()?.CanExecuteMethodName ?? "Can" + methodName;
                MethodInfo can = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == canName && m.ReturnType == typeof(bool) && m.GetParameters().Length <= 1);
                bool hasParameter = method.GetParameters().Length == 1;
                Func<object, object[]> args = p => hasParameter ? new[] { ConvertArgument(p, method.GetParameters()[0].ParameterType) } : null;
                // A method returning Task also gets a plain DelegateCommand here: Invoke starts
                // it, and its task is dropped, unawaited. DevExpress gives such methods an
                // asynchronous command that tracks the running task and by default cannot execute
                // again until it ends. This stub has no such state, so the command can run while
                // an earlier call is still going.
                command = new DelegateCommand<object>(
                    p => method.Invoke(viewModel, args(p)),
                    can == null ? (Func<object, bool>)null
                                : p => (bool)can.Invoke(viewModel, can.GetParameters().Length == 1 ? new[] { ConvertArgument(p, can.GetParameters()[0].ParameterType) } : null));
                state.Commands[methodName] = command;
                return command;
            }
        }

        private static object ConvertArgument(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static class POCOViewModelExtensions
    {
        public static ICommand GetCommand<T>(this T viewModel, Expression<Action<T>> methodExpression)
            => POCORuntime.GetCommand(viewModel, MethodName(methodExpression));

        public static void RaiseCanExecuteChanged<T>(this T viewModel, Expression<Action<T>> methodExpression)
            => (GetCommand(viewModel, methodExpression) as DelegateCommand<object>)?.RaiseCanExecuteChanged();

        public static void RaisePropertyChanged<T, TProperty>(this T viewModel, Expression<Func<T, TProperty>> propertyExpression)
            => POCORuntime.RaisePropertyChanged(viewModel, ((MemberExpression)propertyExpression.Body).Member.Name);

        /// <summary>Sets the view model's parent (ISupportParentViewModel).</summary>
        public static T SetParentViewModel<T>(this T viewModel, object parentViewModel)
        {
            ((ISupportParentViewModel)viewModel).ParentViewModel = parentViewModel;
            return viewModel;
        }

        private static string MethodName(LambdaExpression expression)
            => expression.Body is MethodCallExpression call ? call.Method.Name : throw new ArgumentException("The expression must call a method of the view model.");
    }
}
