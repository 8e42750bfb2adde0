// Stand-in for .NET MAUI's bindable objects and bindings: property values, style values,
// inherited BindingContext and bindings (Path, Mode, Converter, StringFormat, Source, RelativeSource).
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;

namespace Microsoft.Maui.Controls
{
    public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }

    public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);

    public sealed class BindableProperty
    {
        public string PropertyName { get; private init; }
        public Type ReturnType { get; private init; }
        public Type DeclaringType { get; private init; }
        public object DefaultValue { get; private init; }
        public BindingMode DefaultBindingMode { get; private init; }
        internal BindingPropertyChangedDelegate PropertyChanged { get; private init; }

        /// <summary>
        /// validateValue is ignored here, so no value is ever rejected. In MAUI it is a
        /// ValidateValueDelegate run on each set, and a false result throws ArgumentException.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, object validateValue = null, BindingPropertyChangedDelegate propertyChanged = null)
        {
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }

            return new BindableProperty
            {
                PropertyName = propertyName,
                ReturnType = returnType,
                DeclaringType = declaringType,
                DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode,
                PropertyChanged = propertyChanged,
            };
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, object validateValue = null, BindingPropertyChangedDelegate propertyChanged = null)
            => Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged);

        internal static BindableProperty Find(Type type, string name)
            => type.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as BindableProperty;
    }

    public class BindableObject : INotifyPropertyChanged
    {
        private sealed class Slot
        {
            public object Value;
            public bool FromStyle;
            public BindingExpression Binding;
        }

        private readonly Dictionary<BindableProperty, Slot> slots = new();
        private object bindingContext;
        private bool bindingContextSetLocally;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => this.bindingContext;
            set
            {
                this.bindingContextSetLocally = value != null;
                this.SetBindingContext(value);
            }
        }

        public object GetValue(BindableProperty property)
            => this.slots.TryGetValue(property, out var slot) && slot.Value is not Unset ? slot.Value : property.DefaultValue;

        /// <summary>
        /// The value is not checked against ReturnType here, so any object is stored. MAUI converts
        /// the value or throws ArgumentException when it does not fit.
        /// </summary>
        public void SetValue(BindableProperty property, object value)
        {
            if (this.slots.TryGetValue(property, out var slot) && slot.Binding != null && !slot.FromStyle
                && slot.Binding.Mode != BindingMode.TwoWay && slot.Binding.Mode != BindingMode.OneWayToSource)
            {
                // As in MAUI, a value set by hand replaces a binding that does not write back.
                slot.Binding.Detach();
                slot.Binding = null;
            }

            this.SetValueCore(property, value, false);
        }

        internal void SetValueCore(BindableProperty property, object value, bool fromStyle, bool fromBinding = false)
        {
            if (!this.slots.TryGetValue(property, out var slot))
            {
                this.slots[property] = slot = new Slot { Value = Unset.Instance, FromStyle = fromStyle };
            }
            else if (fromStyle && !slot.FromStyle && slot.Value is not Unset)
            {
                return;
            }

            slot.FromStyle = fromStyle && (slot.FromStyle || slot.Value is Unset);
            var old = slot.Value is Unset ? property.DefaultValue : slot.Value;
            slot.Value = value;
            if (Equals(old, value))
            {
                return;
            }

            property.PropertyChanged?.Invoke(this, old, value);
            this.OnPropertyChanged(property.PropertyName);
            if (!fromBinding)
            {
                slot.Binding?.TargetChanged(value);
            }
        }

        public void SetBinding(BindableProperty property, BindingBase binding) => this.SetBinding(property, binding, false);

        internal void SetBinding(BindableProperty property, BindingBase binding, bool fromStyle)
        {
            if (!this.slots.TryGetValue(property, out var slot))
            {
                this.slots[property] = slot = new Slot { Value = Unset.Instance, FromStyle = fromStyle };
            }
            else if (fromStyle && !slot.FromStyle && (slot.Value is not Unset || slot.Binding != null))
            {
                return;
            }

            slot.Binding?.Detach();
            slot.FromStyle = fromStyle;
            slot.Binding = new BindingExpression(this, property, (Binding)binding, fromStyle);
            slot.Binding.Apply();
        }

        internal void SetInheritedBindingContext(object value)
        {
            if (!this.bindingContextSetLocally)
            {
                this.SetBindingContext(value);
            }
        }

        private void SetBindingContext(object value)
        {
            if (ReferenceEquals(value, this.bindingContext))
            {
                return;
            }

            this.bindingContext = value;
            this.ReapplyBindings(false);
            this.OnBindingContextChanged();
            this.BindingContextChanged?.Invoke(this, EventArgs.Empty);
            this.OnPropertyChanged(nameof(this.BindingContext));
        }

        internal void ReapplyBindings(bool relativeOnly)
        {
            foreach (var slot in this.slots.Values.ToList())
            {
                if (slot.Binding != null && (!relativeOnly || slot.Binding.Binding.Source is RelativeBindingSource))
                {
                    slot.Binding.Apply();
                }
            }
        }

        /// <summary>
        /// Empty here, with BindingContextChanged raised by SetBindingContext instead. In MAUI this
        /// method raises that event, so an override that skips base silences it there but not here.
        /// </summary>
        protected virtual void OnBindingContextChanged()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private sealed class Unset
        {
            public static readonly Unset Instance = new();
        }
    }

    /// <summary>
    /// Only Mode and StringFormat here; MAUI's BindingBase also has FallbackValue and
    /// TargetNullValue.
    /// </summary>
    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }

        public string StringFormat { get; set; }
    }

    [ContentProperty(nameof(Path))]
    public sealed class Binding : BindingBase
    {
        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null)
        {
            this.Path = path;
            this.Mode = mode;
            this.Converter = converter;
            this.ConverterParameter = converterParameter;
            this.StringFormat = stringFormat;
            this.Source = source;
        }

        public string Path { get; set; }

        public IValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        public object Source { get; set; }
    }

    /// <summary>
    /// Only AncestorType is kept, and the nearest Parent of that type becomes the source. MAUI's
    /// RelativeBindingSource also has Mode (such as Self or TemplatedParent) and AncestorLevel.
    /// </summary>
    public sealed class RelativeBindingSource
    {
        public Type AncestorType { get; set; }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    internal sealed class BindingExpression
    {
        private readonly BindableObject target;
        private readonly BindableProperty property;
        private readonly bool fromStyle;
        private readonly List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> subscriptions = new();
        private object leafObject;
        private PropertyInfo leafProperty;
        private bool updating;

        public BindingExpression(BindableObject target, BindableProperty property, Binding binding, bool fromStyle)
        {
            this.target = target;
            this.property = property;
            this.Binding = binding;
            this.fromStyle = fromStyle;
            this.Mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
        }

        public Binding Binding { get; }

        public BindingMode Mode { get; }

        public void Apply()
        {
            this.Detach();
            var source = this.Binding.Source switch
            {
                null => this.target.BindingContext,
                RelativeBindingSource relative => FindAncestor(this.target as Element, relative.AncestorType),
                var explicitSource => explicitSource,
            };
            if (source == null)
            {
                return;
            }

            // Paths are split only on dots, and each part is read as a public property. Indexers
            // such as Items[0], which MAUI supports, therefore find nothing and leave the target
            // unchanged.
            var parts = string.IsNullOrEmpty(this.Binding.Path) || this.Binding.Path == "." ? Array.Empty<string>() : this.Binding.Path.Split('.');
            object current = source;
            this.leafObject = null;
            this.leafProperty = null;
            for (var i = 0; i < parts.Length; i++)
            {
                if (current == null)
                {
                    return;
                }

                if (current is INotifyPropertyChanged notifying && this.Mode != BindingMode.OneTime)
                {
                    var name = parts[i];
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                        {
                            this.Apply();
                        }
                    };
                    notifying.PropertyChanged += handler;
                    this.subscriptions.Add((notifying, handler));
                }

                var info = current.GetType().GetProperty(parts[i], BindingFlags.Public | BindingFlags.Instance);
                if (info == null)
                {
                    return;
                }

                this.leafObject = current;
                this.leafProperty = info;
                current = info.GetValue(current);
            }

            if (this.Mode == BindingMode.OneWayToSource)
            {
                return;
            }

            var value = current;
            if (this.Binding.Converter != null)
            {
                value = this.Binding.Converter.Convert(value, this.property.ReturnType, this.Binding.ConverterParameter, CultureInfo.CurrentCulture);
            }

            if (this.Binding.StringFormat != null && value != null)
            {
                value = string.Format(CultureInfo.CurrentCulture, this.Binding.StringFormat, value);
            }

            if (!XamlConverter.TryConvert(value, this.property.ReturnType, out value))
            {
                return;
            }

            this.updating = true;
            try
            {
                this.target.SetValueCore(this.property, value, this.fromStyle, true);
            }
            finally
            {
                this.updating = false;
            }
        }

        public void TargetChanged(object value)
        {
            if (this.updating || this.leafProperty == null || !this.leafProperty.CanWrite
                || (this.Mode != BindingMode.TwoWay && this.Mode != BindingMode.OneWayToSource))
            {
                return;
            }

            if (this.Binding.Converter != null)
            {
                value = this.Binding.Converter.ConvertBack(value, this.leafProperty.PropertyType, this.Binding.ConverterParameter, CultureInfo.CurrentCulture);
            }

            if (XamlConverter.TryConvert(value, this.leafProperty.PropertyType, out var converted))
            {
                this.leafProperty.SetValue(this.leafObject, converted);
            }
        }

        public void Detach()
        {
            foreach (var (source, handler) in this.subscriptions)
            {
                source.PropertyChanged -= handler;
            }

            this.subscriptions.Clear();
        }

        private static object FindAncestor(Element element, Type type)
        {
            for (var current = element?.Parent; current != null; current = current.Parent)
            {
                if (type.IsInstanceOfType(current))
                {
                    return current;
                }
            }

            return null;
        }
    }
}
