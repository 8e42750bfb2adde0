// Stand-in for .NET MAUI's element tree: parents and children, inherited BindingContext,
// resources looked up the tree, styles (explicit and implicit) and data templates.
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Xaml;

namespace Microsoft.Maui
{
    public interface IVisualTreeElement
    {
        IReadOnlyList<IVisualTreeElement> GetVisualChildren();
    }

    public static class VisualTreeElementExtensions
    {
        public static IReadOnlyList<IVisualTreeElement> GetVisualTreeDescendants(this IVisualTreeElement element)
        {
            var list = new List<IVisualTreeElement> { element };
            foreach (var child in element.GetVisualChildren())
            {
                list.AddRange(child.GetVisualTreeDescendants());
            }

            return list;
        }
    }
}

namespace Microsoft.Maui.Controls
{
    public class Element : BindableObject, IVisualTreeElement
    {
        private readonly List<Element> logicalChildren = new();
        private Element parent;

        public Element Parent
        {
            get => this.parent;
            set
            {
                this.parent = value;
                this.SetInheritedBindingContext(value?.BindingContext);
                this.OnAncestorChanged();
            }
        }

        public string AutomationId { get; set; }

        internal NameScope NameScope { get; set; }

        public T FindByName<T>(string name)
        {
            for (Element current = this; current != null; current = current.Parent)
            {
                if (current.NameScope != null)
                {
                    return (T)current.NameScope.Find(name);
                }
            }

            return default;
        }

        public IReadOnlyList<IVisualTreeElement> GetVisualChildren() => this.logicalChildren;

        public void AddLogicalChild(Element child)
        {
            if (child != null)
            {
                this.logicalChildren.Add(child);
                child.Parent = this;
            }
        }

        public void RemoveLogicalChild(Element child)
        {
            if (child != null && this.logicalChildren.Remove(child))
            {
                child.Parent = null;
            }
        }

        protected static void OnChildChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Element)bindable).RemoveLogicalChild(oldValue as Element);
            ((Element)bindable).AddLogicalChild(newValue as Element);
        }

        internal virtual void OnAncestorChanged()
        {
            this.ReapplyBindings(true);
            foreach (var child in this.logicalChildren.ToList())
            {
                child.OnAncestorChanged();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var child in this.logicalChildren.ToList())
            {
                child.SetInheritedBindingContext(this.BindingContext);
            }
        }

        internal bool TryFindResource(string key, out object value)
        {
            for (Element current = this; current != null; current = current.Parent)
            {
                if (current is IResourcesProvider { Resources: { } resources } && resources.TryGetValue(key, out value))
                {
                    return true;
                }
            }

            value = null;
            return Application.Current?.Resources.TryGetValue(key, out value) == true;
        }
    }

    internal interface IResourcesProvider
    {
        ResourceDictionary Resources { get; }
    }

    /// <summary>A list whose items become logical children of its owner.</summary>
    public class ElementCollection<T> : Collection<T>
    {
        private readonly Element owner;

        public ElementCollection(Element owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.owner.AddLogicalChild(item as Element);
        }

        protected override void RemoveItem(int index)
        {
            this.owner.RemoveLogicalChild(this[index] as Element);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                this.owner.RemoveLogicalChild(item as Element);
            }

            base.ClearItems();
        }

        protected override void SetItem(int index, T item)
        {
            this.RemoveItem(index);
            this.InsertItem(index, item);
        }
    }

    public class StyleableElement : Element
    {
        /// <summary>
        /// Assigning a new style lays its setters over those of the old one and does not check
        /// TargetType. MAUI removes the previous style's values when the style changes.
        /// </summary>
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(StyleableElement),
            propertyChanged: (b, o, n) => ((Style)n)?.Apply(b));

        private bool implicitStyleApplied;

        public Style Style
        {
            get => (Style)this.GetValue(StyleProperty);
            set => this.SetValue(StyleProperty, value);
        }

        /// <summary>
        /// StyleClass is only stored here and selects no style. In MAUI it applies the class styles
        /// found in resources.
        /// </summary>
        public IList<string> StyleClass { get; set; }

        internal override void OnAncestorChanged()
        {
            // The implicit style is looked up once, by the element's exact type name, and is kept
            // even if the element moves to another tree. MAUI follows resource changes and
            // replaces the implicit style. It also considers styles for base types that set
            // ApplyToDerivedTypes.
            if (!this.implicitStyleApplied && this.Style == null && this.TryFindResource(this.GetType().FullName, out var style))
            {
                this.implicitStyleApplied = true;
                ((Style)style).Apply(this);
            }

            base.OnAncestorChanged();
        }
    }

    [ContentProperty(nameof(Setters))]
    public sealed class Style
    {
        public Type TargetType { get; set; }

        public Style BasedOn { get; set; }

        public IList<Setter> Setters { get; } = new List<Setter>();

        internal void Apply(BindableObject target)
        {
            this.BasedOn?.Apply(target);
            foreach (var setter in this.Setters)
            {
                if (setter.Value is BindingBase binding)
                {
                    target.SetBinding(setter.Property, binding, true);
                }
                else
                {
                    target.SetValueCore(setter.Property, setter.Value, true);
                }
            }
        }
    }

    public sealed class Setter
    {
        public BindableProperty Property { get; set; }

        public object Value { get; set; }
    }

    public class ResourceDictionary : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> values = new();

        public ICollection<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

        public void Add(string key, object value) => this.values.Add(key, value);

        public void Add(Style implicitStyle) => this.values[implicitStyle.TargetType.FullName] = implicitStyle;

        public void Add(ResourceDictionary mergedResourceDictionary) => this.MergedDictionaries.Add(mergedResourceDictionary);

        public bool TryGetValue(string key, out object value)
        {
            if (this.values.TryGetValue(key, out value))
            {
                return true;
            }

            foreach (var merged in this.MergedDictionaries.Reverse())
            {
                if (merged.TryGetValue(key, out value))
                {
                    return true;
                }
            }

            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => this.values.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class DataTemplate
    {
        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            this.LoadTemplate = loadTemplate;
        }

        public DataTemplate(Type type)
        {
            this.LoadTemplate = () => Activator.CreateInstance(type);
        }

        public Func<object> LoadTemplate { get; set; }

        public object CreateContent() => this.LoadTemplate();
    }
}
