// Stand-in for the MvvmCross package (not served by NuGet here): the IoC container, with
// constructor injection, singletons, lazy singletons and the creatable-types registration.
using System.Reflection;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; internal set; }
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class;
        void RegisterSingleton(Type type, Func<object> theConstructor);
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);
    }

    /// <summary>
    /// A singleton is made once, on the first resolve; a type is made anew on each resolve, its
    /// constructor's parameters resolved from the container.
    /// </summary>
    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> factories = new();
        private readonly object sync = new();

        /// <summary>
        /// Makes a new, empty container the current one.
        /// </summary>
        public static IMvxIoCProvider Initialize() => Mvx.IoCProvider = new MvxIoCProvider();

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> factory;
            lock (sync)
            {
                // An unregistered type throws InvalidOperationException here, where MvvmCross
                // throws its own MvxIoCResolveException.
                if (!factories.TryGetValue(type, out factory))
                    throw new InvalidOperationException($"No registration for {type.FullName}");
            }
            return factory();
        }

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class =>
            Register(typeof(TInterface), () => theObject);

        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class =>
            RegisterSingleton(typeof(TInterface), theConstructor);

        public void RegisterSingleton(Type type, Func<object> theConstructor)
        {
            var instance = new Lazy<object>(theConstructor);
            Register(type, () => instance.Value);
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom =>
            Register(typeof(TFrom), () => IoCConstruct(typeof(TTo)));

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        private void Register(Type type, Func<object> factory)
        {
            lock (sync)
            {
                factories[type] = factory;
            }
        }
    }

    public class ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
    {
        public List<Type> ServiceTypes { get; } = serviceTypes;
        public Type ImplementationType { get; } = implementationType;
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly) =>
            assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Any());

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith) =>
            types.Where(t => t.Name.EndsWith(endingWith));

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types) =>
            types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));

        /// <summary>
        /// All the interfaces of one type share one instance, made on the first resolve.
        /// </summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var instance = new Lazy<object>(() => Mvx.IoCProvider.IoCConstruct(pair.ImplementationType));
                foreach (var serviceType in pair.ServiceTypes)
                    Mvx.IoCProvider.RegisterSingleton(serviceType, () => instance.Value);
            }
        }
    }
}
