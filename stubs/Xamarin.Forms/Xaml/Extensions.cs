// Stand-in for Xamarin.Forms' XAML loader: inflates the embedded XAML of a class onto its instance at run time,
// for exactly the XAML forms this project's files use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public enum XamlCompilationOptions { Skip, Compile }

    [AttributeUsage(AttributeTargets.Class)]
    public class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions options)
        {
        }
    }

    public static class Extensions
    {
        const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";
        const string XNamespace = "http://schemas.microsoft.com/winfx/2009/xaml";
        static readonly XName XName = XName.Get("Name", XNamespace);
        static readonly XName XKey = XName.Get("Key", XNamespace);

        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            var root = FindXaml(callingType).Root;
            Fill(view, root, new Loader { Root = (Element)(object)view, Assembly = callingType.Assembly });
            return view;
        }

        static readonly Dictionary<string, XDocument> documents = new Dictionary<string, XDocument>();

        // The embedded XAML whose x:Class is this type (read once per assembly).
        static XDocument FindXaml(Type type)
        {
            if (!documents.ContainsKey(type.FullName))
            {
                foreach (var name in type.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml")))
                {
                    using (var stream = type.Assembly.GetManifestResourceStream(name))
                    {
                        var document = XDocument.Load(stream);
                        documents[(string)document.Root.Attribute(XName.Get("Class", XNamespace))] = document;
                    }
                }
            }
            return documents[type.FullName];
        }

        class Loader
        {
            public Element Root;
            public Assembly Assembly;
        }

        static object Create(XElement element, Loader loader)
        {
            if (element.Name.NamespaceName == XNamespace && element.Name.LocalName == "String")
                return element.Value;
            // Gives the raw text of the attribute named by Device.RuntimePlatform, or null when
            // there is none; Xamarin.Forms' OnPlatform picks among its On children, converts to
            // its type argument and falls back to its Default.
            if (element.Name.LocalName == "OnPlatform")
                return (string)element.Attribute(Device.RuntimePlatform);
            if (element.Name.LocalName == "DataTemplate")
            {
                var content = element.Elements().Single();
                return new DataTemplate(() => Create(content, loader));
            }
            var type = ResolveType(element.Name, element, loader);
            if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
                return ConvertTo(element.Value.Trim(), type);
            var arguments = element.Element(XName.Get("Arguments", XNamespace));
            var instance = arguments == null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, arguments.Elements().Select(a => Create(a, loader)).ToArray());
            Fill(instance, element, loader);
            return instance;
        }

        static void Fill(object target, XElement element, Loader loader)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                // Every x:Name, even one inside a DataTemplate, lands in the page root's table, so
                // each newly created cell overwrites the previous entry under that name;
                // Xamarin.Forms gives each template instance its own name scope.
                if (attribute.Name == XName)
                    loader.Root.Names[attribute.Value] = target;
                else if (attribute.Name.NamespaceName != XNamespace)
                    SetAttribute(target, attribute, loader);
            }
            foreach (var child in element.Elements().Where(e => e.Name.NamespaceName != XNamespace || e.Name.LocalName == "String"))
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                {
                    var property = target.GetType().GetProperty(child.Name.LocalName.Substring(dot + 1));
                    foreach (var value in child.Elements())
                        SetOrAdd(target, property, Create(value, loader));
                }
                else if (target is IDictionary)
                    ((IDictionary)target).Add((string)child.Attribute(XKey), Create(child, loader));
                else
                {
                    var content = target.GetType().GetCustomAttribute<ContentPropertyAttribute>(true);
                    SetOrAdd(target, target.GetType().GetProperty(content.Name), Create(child, loader));
                }
            }
        }

        static void SetOrAdd(object target, PropertyInfo property, object value)
        {
            if (property.CanWrite)
                property.SetValue(target, ConvertTo(value, property.PropertyType));
            else
                ((IList)property.GetValue(target)).Add(value);
        }

        static void SetAttribute(object target, XAttribute attribute, Loader loader)
        {
            var name = attribute.Name.LocalName;
            var text = attribute.Value;
            var dot = name.IndexOf('.');
            if (dot > 0)
            {
                // An attached property, such as Grid.Column: the static setter of its owner.
                var owner = ResolveType(XName.Get(name.Substring(0, dot), FormsNamespace), attribute.Parent, loader);
                var setter = owner.GetMethod("Set" + name.Substring(dot + 1));
                setter.Invoke(null, new[] { target, ConvertTo(text, setter.GetParameters()[1].ParameterType) });
                return;
            }
            var evt = target.GetType().GetEvent(name);
            if (evt != null)
            {
                var handler = loader.Root.GetType().GetMethod(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                evt.AddEventHandler(target, Delegate.CreateDelegate(evt.EventHandlerType, loader.Root, handler));
                return;
            }
            var property = target.GetType().GetProperty(name);
            if (!text.StartsWith("{"))
            {
                property.SetValue(target, ConvertTo(text, property.PropertyType));
                return;
            }
            // A markup extension: {StaticResource K}, {Binding P}, {prefix:Name K} or {prefix:Name P=V}.
            var parts = text.Trim('{', '}').Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            var argument = parts.Length > 1 ? parts[1].Trim() : null;
            // The rest of the braces is kept whole as the path, so only forms such as {Binding
            // Name} or {Binding .} work; options that Xamarin.Forms parses, such as Path= or
            // Converter=, are not split out.
            if (parts[0] == "Binding")
            {
                ((BindableObject)target).SetBinding(name, argument);
                return;
            }
            if (parts[0] == "StaticResource")
            {
                // Looks only in Application.Current.Resources and assigns the value unconverted;
                // Xamarin.Forms first searches the resources of the element and its parents.
                property.SetValue(target, Application.Current.Resources[argument]);
                return;
            }
            var prefixed = parts[0].Split(':');
            var extensionName = XName.Get(prefixed[1] + "Extension", attribute.Parent.GetNamespaceOfPrefix(prefixed[0]).NamespaceName);
            var extension = (IMarkupExtension)Activator.CreateInstance(ResolveType(extensionName, attribute.Parent, loader));
            var assignment = argument.Split('=');
            var extensionProperty = assignment.Length == 2
                ? assignment[0].Trim()
                : extension.GetType().GetCustomAttribute<ContentPropertyAttribute>(true).Name;
            extension.GetType().GetProperty(extensionProperty).SetValue(extension, assignment.Last().Trim());
            property.SetValue(target, ConvertTo(extension.ProvideValue(null), property.PropertyType));
        }

        static Type ResolveType(XName name, XElement context, Loader loader)
        {
            if (name.NamespaceName == FormsNamespace)
                return typeof(Element).Assembly.GetType("Xamarin.Forms." + name.LocalName, true);
            // clr-namespace:NS[;assembly=A]
            var parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(';');
            var assembly = parts.Length > 1 ? Assembly.Load(parts[1].Substring("assembly=".Length)) : loader.Assembly;
            return assembly.GetType(parts[0] + "." + name.LocalName, true);
        }

        // Turns a XAML string into the type a property wants; other values pass as they are.
        public static object ConvertTo(object value, Type type)
        {
            var text = value as string;
            if (text == null || type == typeof(string) || type == typeof(object))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type.IsPrimitive)
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (text.StartsWith("#"))
                return Color.FromHex(text);
            var member = type.GetField(text == "*" ? "Star" : text, BindingFlags.Public | BindingFlags.Static);
            if (member != null)
                return member.GetValue(null);
            var implicitOperator = type.GetMethod("op_Implicit", new[] { typeof(string) });
            if (implicitOperator != null)
                return implicitOperator.Invoke(null, new object[] { text });
            // Thickness, GridLength, Rectangle: one to four numbers.
            var numbers = text.Split(',').Select(n => (object)double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            return Activator.CreateInstance(type, numbers);
        }
    }
}
