// Stand-in for Xamarin.Forms' application services: Application, MessagingCenter, DependencyService, Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public class Application : Element
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; set; }

        public Page MainPage { get; set; }
        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public class ResourceDictionary : Dictionary<string, object>
    {
    }

    public static class MessagingCenter
    {
        class Subscription
        {
            public string Message;
            public Type SenderType;
            public Type ArgsType;
            public Delegate Callback;
        }

        static readonly List<Subscription> subscriptions = new List<Subscription>();

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class
        {
            // The subscriber argument is ignored here; Xamarin.Forms records it through a weak
            // reference, so the subscription can later be removed and does not keep the subscriber
            // alive.
            subscriptions.Add(new Subscription { Message = message, SenderType = typeof(TSender), Callback = callback });
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback) where TSender : class
        {
            subscriptions.Add(new Subscription { Message = message, SenderType = typeof(TSender), ArgsType = typeof(TArgs), Callback = callback });
        }

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            foreach (var subscription in Find(message, typeof(TSender), null))
                ((Action<TSender>)subscription.Callback)(sender);
        }

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            foreach (var subscription in Find(message, typeof(TSender), typeof(TArgs)))
                ((Action<TSender, TArgs>)subscription.Callback)(sender, args);
        }

        static List<Subscription> Find(string message, Type senderType, Type argsType)
        {
            return subscriptions.Where(s => s.Message == message && s.SenderType == senderType && s.ArgsType == argsType).ToList();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementor)
        {
            Implementor = implementor;
        }

        public Type Implementor { get; }
    }

    public static class DependencyService
    {
        static readonly List<Type> implementors = new List<Type>();
        static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        // Registers the [assembly: Dependency] implementors of these assemblies (the platform does it at start).
        public static void Initialize(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
                foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute>())
                    if (!implementors.Contains(attribute.Implementor))
                        implementors.Add(attribute.Implementor);
        }

        public static T Get<T>() where T : class
        {
            object instance;
            if (!instances.TryGetValue(typeof(T), out instance))
            {
                var implementor = implementors.FirstOrDefault(typeof(T).IsAssignableFrom);
                if (implementor == null)
                    return null;
                instances[typeof(T)] = instance = Activator.CreateInstance(implementor);
            }
            return (T)instance;
        }
    }

    public static class Device
    {
        public const string Android = "Android";

        /// <summary>
        /// Null until something sets it; in Xamarin.Forms it comes from the running platform and
        /// has no public setter.
        /// </summary>
        public static string RuntimePlatform { get; set; }

        // The phone would open the link in its browser or store; here it says so.
        public static void OpenUri(Uri uri)
        {
            Console.WriteLine("Open: " + uri);
        }
    }
}
