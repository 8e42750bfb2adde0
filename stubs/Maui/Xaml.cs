// Stand-in for .NET MAUI's XAML reader: builds an x:Class's tree from its embedded XAML at run time,
// with type conversion, markup extensions, resources, styles, templates and event wiring.
// A XAML error throws a XamlParseException naming the file and line.
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Maui.Devices;

namespace Microsoft.Maui.Controls.Xaml
{
    public static class Extensions
    {
        public static void LoadFromXaml(object view, Type callingType, string resourcePath)
        {
            using var stream = callingType.Assembly.GetManifestResourceStream(resourcePath)
                ?? throw new XamlParseException($"No XAML resource {resourcePath} for {callingType.FullName}");
            var document = XDocument.Load(stream, LoadOptions.SetLineInfo);
            new XamlReader(resourcePath, view, Array.Empty<object>()).LoadRoot(document.Root);
        }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    internal sealed class NameScope
    {
        private readonly Dictionary<string, object> names = new();

        public void Register(string name, object value) => this.names[name] = value;

        public object Find(string name) => this.names.TryGetValue(name, out var value) ? value : null;
    }

    [ContentProperty(nameof(Key))]
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => ((XamlReader)serviceProvider).FindResource(this.Key);
    }

    [ContentProperty(nameof(Name))]
    public sealed class ReferenceExtension : IMarkupExtension
    {
        public string Name { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
            => ((XamlReader)serviceProvider).Scope.Find(this.Name) ?? new XamlReader.ForwardReference(this.Name);
    }

    [ContentProperty(nameof(Member))]
    public sealed class StaticExtension : IMarkupExtension
    {
        public string Member { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var dot = this.Member.LastIndexOf('.');
            var type = ((XamlReader)serviceProvider).ResolveTypeName(this.Member[..dot]);
            var name = this.Member[(dot + 1)..];
            var flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            return type.GetProperty(name, flags)?.GetValue(null) ?? type.GetField(name, flags)?.GetValue(null)
                ?? throw new XamlParseException($"No static member {this.Member}");
        }
    }

    [ContentProperty(nameof(TypeName))]
    public sealed class TypeExtension : IMarkupExtension
    {
        public string TypeName { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => ((XamlReader)serviceProvider).ResolveTypeName(this.TypeName);
    }

    public sealed class OnIdiomExtension : IMarkupExtension
    {
        public object Default { get; set; }

        public object Phone { get; set; }

        public object Tablet { get; set; }

        public object Desktop { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
            => (DeviceInfo.Idiom == DeviceIdiom.Desktop ? this.Desktop : DeviceInfo.Idiom == DeviceIdiom.Tablet ? this.Tablet : this.Phone) ?? this.Default;
    }

    /// <summary>The stand-in runs in the light theme.</summary>
    public sealed class AppThemeBindingExtension : IMarkupExtension
    {
        public object Default { get; set; }

        public object Light { get; set; }

        public object Dark { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => this.Light ?? this.Default;
    }

    public sealed class RelativeSourceExtension : IMarkupExtension
    {
        public Type AncestorType { get; set; }

        /// <summary>
        /// Only AncestorType is carried here. MAUI's RelativeSource also has Mode and
        /// AncestorLevel, which this stub lacks.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider) => new RelativeBindingSource { AncestorType = this.AncestorType };
    }

    public static class XamlConverter
    {
        /// <summary>
        /// Named font sizes map to fixed numbers here. In MAUI they come from the platform at run
        /// time.
        /// </summary>
        private static readonly Dictionary<string, double> NamedSizes = new()
        {
            ["Default"] = 14, ["Micro"] = 10, ["Small"] = 12, ["Medium"] = 16, ["Large"] = 20,
            ["Body"] = 14, ["Header"] = 24, ["Title"] = 24, ["Subtitle"] = 20, ["Caption"] = 12,
        };

        public static bool TryConvert(object value, Type type, out object result)
        {
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            result = value;
            if (value == null)
            {
                result = type.IsValueType && underlying == type ? Activator.CreateInstance(type) : null;
                return true;
            }

            if (type.IsInstanceOfType(value))
            {
                return true;
            }

            try
            {
                result = value switch
                {
                    string s => FromString(s.Trim(), underlying),
                    Color color when underlying == typeof(Brush) => new SolidColorBrush(color),
                    IConvertible when underlying.IsPrimitive || underlying == typeof(decimal) => Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture),
                    _ when underlying == typeof(string) => value.ToString(),
                    _ => null,
                };
            }
            catch (Exception e) when (e is FormatException or InvalidCastException or ArgumentException or OverflowException or NotSupportedException)
            {
                result = null;
            }

            return result != null;
        }

        private static object FromString(string s, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, s, true);
            }

            if (type == typeof(double) && NamedSizes.TryGetValue(s, out var size))
            {
                return size;
            }

            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            }

            // A string for an ImageSource always becomes a file source here. MAUI's converter
            // turns an absolute http or https URI into a URI image source.
            return type switch
            {
                _ when type == typeof(Thickness) => Thickness.Parse(s),
                _ when type == typeof(CornerRadius) => CornerRadius.Parse(s),
                _ when type == typeof(GridLength) => GridLength.Parse(s),
                _ when type == typeof(LayoutOptions) => LayoutOptions.Parse(s),
                _ when type == typeof(RowDefinitionCollection) => RowDefinitionCollection.Parse(s),
                _ when type == typeof(ColumnDefinitionCollection) => ColumnDefinitionCollection.Parse(s),
                _ when type == typeof(ImageSource) => ImageSource.FromFile(s),
                _ when type == typeof(Brush) => new SolidColorBrush((Color)FromString(s, typeof(Color))),
                _ when type == typeof(Keyboard) => typeof(Keyboard).GetProperty(s).GetValue(null),
                _ when type == typeof(IList<string>) => s.Split(',', StringSplitOptions.TrimEntries).ToList(),
                _ when TypeDescriptor.GetConverter(type) is { } converter && converter.CanConvertFrom(typeof(string)) => converter.ConvertFromInvariantString(s),
                _ => null,
            };
        }
    }

    internal sealed class XamlReader : IServiceProvider
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2009/xaml";
        private const string MauiNamespace = "http://schemas.microsoft.com/dotnet/2021/maui";
        private static Dictionary<string, List<(string Namespace, Assembly Assembly)>> xmlnsMap;

        private readonly string file;
        private readonly object root;
        private readonly List<object> parents;
        private readonly List<Action> deferred = new();
        private XElement context;

        public XamlReader(string file, object root, IEnumerable<object> parents)
        {
            this.file = file;
            this.root = root;
            this.parents = parents.ToList();
        }

        public NameScope Scope { get; private set; } = new();

        public void LoadRoot(XElement element)
        {
            if (this.root is Element rootElement)
            {
                this.Scope = rootElement.NameScope ??= this.Scope;
            }

            this.Fill(this.root, element);
            this.RunDeferred();
        }

        public object GetService(Type serviceType) => this;

        public object FindResource(string key)
        {
            for (var i = this.parents.Count - 1; i >= 0; i--)
            {
                var dictionary = this.parents[i] switch
                {
                    ResourceDictionary rd => rd,
                    VisualElement ve => ve.Resources,
                    Application app => app.Resources,
                    _ => null,
                };
                if (dictionary != null && dictionary.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            throw new XamlParseException($"StaticResource not found for key {key}");
        }

        public Type ResolveTypeName(string name)
        {
            var colon = name.IndexOf(':');
            var ns = colon < 0 ? this.context.GetDefaultNamespace() : this.context.GetNamespaceOfPrefix(name[..colon]);
            return this.ResolveType(ns?.NamespaceName, name[(colon + 1)..]) ?? throw new XamlParseException($"Type {name} not found");
        }

        private void RunDeferred()
        {
            foreach (var action in this.deferred)
            {
                action();
            }

            this.deferred.Clear();
        }

        private XamlParseException Error(IXmlLineInfo line, Exception e)
            => e as XamlParseException is { } x && x.Message.StartsWith(this.file, StringComparison.Ordinal) ? x
                : new XamlParseException($"{this.file}({line.LineNumber},{line.LinePosition}): {e.Message}", e);

        private object CreateValue(XElement element)
        {
            this.context = element;
            try
            {
                if (element.Name.LocalName == "OnPlatform")
                {
                    var platform = DeviceInfo.Platform.ToString();
                    var on = element.Elements().FirstOrDefault(o => ((string)o.Attribute("Platform")).Split(',').Select(p => p.Trim()).Contains(platform));
                    // When no On element lists the current platform, the value here is null. The
                    // On's value must also be a single child element here. MAUI's OnPlatform falls
                    // back to its Default, and its On also accepts a Value attribute.
                    return on == null ? null : this.CreateValue(on.Elements().Single());
                }

                var type = this.ResolveType(element.Name.NamespaceName, element.Name.LocalName)
                    ?? this.ResolveType(element.Name.NamespaceName, element.Name.LocalName + "Extension")
                    ?? throw new XamlParseException($"Type {element.Name.LocalName} not found in xmlns {element.Name.NamespaceName}");
                if (typeof(DataTemplate).IsAssignableFrom(type))
                {
                    var content = element.Elements().Single();
                    var snapshot = this.parents.ToArray();
                    return new DataTemplate(() =>
                    {
                        var reader = new XamlReader(this.file, this.root, snapshot);
                        var value = reader.CreateValue(content);
                        if (value is Element contentElement)
                        {
                            contentElement.NameScope = reader.Scope;
                        }

                        reader.RunDeferred();
                        return value;
                    });
                }

                if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
                {
                    return this.Convert(element.Value, type);
                }

                // Objects are always built with their parameterless constructor here. MAUI can
                // also build them through x:Arguments and x:FactoryMethod.
                var obj = Activator.CreateInstance(type);
                this.Fill(obj, element);
                if (obj is Setter setter && setter.Value is not BindingBase)
                {
                    setter.Value = this.Convert(setter.Value, setter.Property.ReturnType);
                }

                return obj;
            }
            catch (Exception e)
            {
                throw this.Error(element, e);
            }
        }

        private void Fill(object obj, XElement element)
        {
            this.parents.Add(obj);
            this.context = element;
            foreach (var attribute in element.Attributes())
            {
                try
                {
                    this.context = element;
                    this.ApplyAttribute(obj, attribute);
                }
                catch (Exception e)
                {
                    throw this.Error(attribute, e);
                }
            }

            var content = new List<XElement>();
            foreach (var child in element.Elements())
            {
                this.context = element;
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    content.Add(child);
                    continue;
                }

                try
                {
                    var owner = this.ResolveType(child.Name.NamespaceName, child.Name.LocalName[..dot]);
                    var property = child.Name.LocalName[(dot + 1)..];
                    if (owner != null && !owner.IsInstanceOfType(obj))
                    {
                        var attached = BindableProperty.Find(owner, property) ?? throw new XamlParseException($"No attached property {child.Name.LocalName}");
                        ((BindableObject)obj).SetValue(attached, this.Convert(this.CreateValue(child.Elements().Single()), attached.ReturnType));
                    }
                    else
                    {
                        this.SetContent(obj, property, child.Elements().ToList());
                    }
                }
                catch (Exception e)
                {
                    throw this.Error(child, e);
                }
            }

            if (content.Count > 0)
            {
                var contentProperty = obj.GetType().GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
                if (obj is not ResourceDictionary && obj is not IList && contentProperty == null)
                {
                    throw this.Error(content[0], new XamlParseException($"{obj.GetType().Name} has no content property"));
                }

                this.SetContent(obj, contentProperty, content);
            }

            this.parents.RemoveAt(this.parents.Count - 1);
        }

        private void SetContent(object obj, string property, List<XElement> children)
        {
            var existing = property == null ? obj : obj.GetType().GetProperty(property)?.GetValue(obj);
            if (existing is ResourceDictionary dictionary)
            {
                this.parents.Add(dictionary);
                foreach (var child in children)
                {
                    var value = this.Provide(this.CreateValue(child));
                    var key = (string)child.Attribute(XName.Get("Key", XamlNamespace));
                    switch (value)
                    {
                        case var _ when key != null: dictionary.Add(key, value); break;
                        case Style style: dictionary.Add(style); break;
                        case ResourceDictionary merged: dictionary.Add(merged); break;
                        default: throw this.Error(child, new XamlParseException("A resource needs an x:Key"));
                    }
                }

                this.parents.RemoveAt(this.parents.Count - 1);
            }
            else if (existing is IList list)
            {
                foreach (var child in children)
                {
                    list.Add(this.Provide(this.CreateValue(child)));
                }
            }
            else
            {
                this.SetMember(obj, property, this.CreateValue(children.Single()));
            }
        }

        private void ApplyAttribute(object obj, XAttribute attribute)
        {
            var name = attribute.Name;
            // Every x: attribute other than x:Name is skipped here, so x:FactoryMethod and
            // x:TypeArguments have no effect. In MAUI both change how the object is built.
            if (attribute.IsNamespaceDeclaration || (name.NamespaceName == XamlNamespace && name.LocalName != "Name"))
            {
                return;
            }

            object value = attribute.Value;
            if (attribute.Value.StartsWith('{'))
            {
                value = attribute.Value.StartsWith("{}", StringComparison.Ordinal) ? attribute.Value[2..] : this.ParseMarkup(attribute.Value, out _);
            }

            if (name.NamespaceName == XamlNamespace)
            {
                this.Scope.Register((string)value, obj);
                return;
            }

            var dot = name.LocalName.IndexOf('.');
            if (dot >= 0)
            {
                var ns = name.NamespaceName.Length == 0 ? this.context.GetDefaultNamespace().NamespaceName : name.NamespaceName;
                var owner = this.ResolveType(ns, name.LocalName[..dot]) ?? throw new XamlParseException($"Type {name.LocalName[..dot]} not found");
                var attached = BindableProperty.Find(owner, name.LocalName[(dot + 1)..]) ?? throw new XamlParseException($"No property {name.LocalName}");
                this.SetBindable((BindableObject)obj, attached, value);
                return;
            }

            var eventInfo = obj.GetType().GetEvent(name.LocalName);
            if (eventInfo != null)
            {
                var parameterCount = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters().Length;
                var handler = this.root.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == attribute.Value && m.GetParameters().Length == parameterCount)
                    ?? throw new XamlParseException($"No method {attribute.Value} on {this.root.GetType().Name} for event {name.LocalName}");
                eventInfo.AddEventHandler(obj, Delegate.CreateDelegate(eventInfo.EventHandlerType, this.root, handler));
                return;
            }

            if (obj is Setter setter && name.LocalName == nameof(Setter.Property))
            {
                var text = attribute.Value;
                var owner = text.Contains('.') ? this.ResolveTypeName(text[..text.LastIndexOf('.')])
                    : this.parents.OfType<Style>().Last().TargetType;
                setter.Property = BindableProperty.Find(owner, text[(text.LastIndexOf('.') + 1)..])
                    ?? throw new XamlParseException($"No property {text} on {owner.Name}");
                return;
            }

            this.SetMember(obj, name.LocalName, value);
        }

        private void SetMember(object obj, string name, object value)
        {
            value = this.Provide(value);
            if (value is ForwardReference forward)
            {
                this.deferred.Add(() => this.SetMember(obj, name, this.Scope.Find(forward.Name)));
                return;
            }

            var bindable = obj is BindableObject ? BindableProperty.Find(obj.GetType(), name) : null;
            if (bindable != null)
            {
                this.SetBindable((BindableObject)obj, bindable, value);
                return;
            }

            var property = obj.GetType().GetProperty(name) ?? throw new XamlParseException($"No property, BindableProperty, or event found for \"{name}\" on {obj.GetType().Name}");
            property.SetValue(obj, property.PropertyType == typeof(object) ? value : this.Convert(value, property.PropertyType));
        }

        private void SetBindable(BindableObject obj, BindableProperty property, object value)
        {
            value = this.Provide(value);
            if (value is BindingBase binding)
            {
                obj.SetBinding(property, binding);
            }
            else
            {
                obj.SetValue(property, this.Convert(value, property.ReturnType));
            }
        }

        private object Provide(object value) => value is IMarkupExtension extension ? this.Provide(extension.ProvideValue(this)) : value;

        private object Convert(object value, Type type)
        {
            value = this.Provide(value);
            if (type == typeof(Type) && value is string typeName)
            {
                return this.ResolveTypeName(typeName);
            }

            return XamlConverter.TryConvert(value, type, out var result) ? result
                : throw new XamlParseException($"Cannot convert \"{value}\" into {type.Name}");
        }

        private object ParseMarkup(string text, out int end)
        {
            var i = 1;
            var nameStart = i;
            while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '}')
            {
                i++;
            }

            var typeName = text[nameStart..i];
            var colon = typeName.IndexOf(':');
            var ns = colon < 0 ? this.context.GetDefaultNamespace().NamespaceName : this.context.GetNamespaceOfPrefix(typeName[..colon]).NamespaceName;
            var local = typeName[(colon + 1)..];
            var type = this.ResolveType(ns, local + "Extension") ?? this.ResolveType(ns, local) ?? throw new XamlParseException($"Markup extension {typeName} not found");
            var obj = Activator.CreateInstance(type);
            while (true)
            {
                while (i < text.Length && (char.IsWhiteSpace(text[i]) || text[i] == ','))
                {
                    i++;
                }

                if (i >= text.Length || text[i] == '}')
                {
                    end = i + 1;
                    break;
                }

                var first = this.ReadMarkupValue(text, ref i);
                while (i < text.Length && char.IsWhiteSpace(text[i]))
                {
                    i++;
                }

                if (i < text.Length && text[i] == '=')
                {
                    i++;
                    while (char.IsWhiteSpace(text[i]))
                    {
                        i++;
                    }

                    this.SetMember(obj, ((string)first).Trim(), this.ReadMarkupValue(text, ref i));
                }
                else
                {
                    this.SetMember(obj, type.GetCustomAttribute<ContentPropertyAttribute>().Name, first);
                }
            }

            return obj is IMarkupExtension extension ? extension.ProvideValue(this) : obj;
        }

        private object ReadMarkupValue(string text, ref int i)
        {
            if (text[i] == '{')
            {
                var value = this.ParseMarkup(text[i..], out var length);
                i += length;
                return value;
            }

            if (text[i] == '\'')
            {
                var close = text.IndexOf('\'', i + 1);
                var quoted = text[(i + 1)..close];
                i = close + 1;
                return quoted;
            }

            var start = i;
            while (i < text.Length && text[i] != ',' && text[i] != '}' && text[i] != '=')
            {
                i++;
            }

            return text[start..i].Trim();
        }

        private Type ResolveType(string ns, string name)
        {
            // Only the clr-namespace: form is recognised here. MAUI also accepts the using: form
            // for mapping a CLR namespace.
            if (ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                var parts = ns["clr-namespace:".Length..].Split(';');
                var assembly = parts.Length > 1 ? LoadAssembly(parts[1]["assembly=".Length..]) : this.root.GetType().Assembly;
                return assembly.GetType(parts[0] + "." + name);
            }

            xmlnsMap ??= BuildXmlnsMap(this.root.GetType().Assembly);
            var found = xmlnsMap.TryGetValue(ns, out var candidates)
                ? candidates.Select(c => c.Assembly.GetType(c.Namespace + "." + name)).FirstOrDefault(t => t != null) : null;
            return found ?? (ns == XamlNamespace ? this.ResolveType(MauiNamespace, name) : null);
        }

        private static Assembly LoadAssembly(string name)
        {
            try
            {
                return Assembly.Load(name);
            }
            catch (IOException)
            {
                return typeof(object).Assembly;
            }
        }

        private static Dictionary<string, List<(string, Assembly)>> BuildXmlnsMap(Assembly appAssembly)
        {
            foreach (var reference in appAssembly.GetReferencedAssemblies())
            {
                Assembly.Load(reference);
            }

            var map = new Dictionary<string, List<(string, Assembly)>>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var definition in assembly.GetCustomAttributes<XmlnsDefinitionAttribute>())
                {
                    var target = definition.AssemblyName == null ? assembly : LoadAssembly(definition.AssemblyName);
                    map.TryAdd(definition.XmlNamespace, new List<(string, Assembly)>());
                    map[definition.XmlNamespace].Add((definition.ClrNamespace, target));
                }
            }

            return map;
        }

        internal sealed record ForwardReference(string Name);
    }
}
