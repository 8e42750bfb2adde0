// Stand-in for the .NET MAUI controls, layouts and pages that the app uses: each holds the
// properties that the app's XAML and code set, as bindable properties. Nothing is measured or drawn.
using System.Collections;
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;

[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.Maui.Controls")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.Maui.Controls.Xaml")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.Maui")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.Maui.Graphics", AssemblyName = "Microsoft.Maui.Graphics")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/winfx/2009/xaml", "Microsoft.Maui.Controls.Xaml")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/winfx/2009/xaml", "System", AssemblyName = "System.Private.CoreLib")]

namespace Microsoft.Maui.Controls
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace)
        {
            this.XmlNamespace = xmlNamespace;
            this.ClrNamespace = clrNamespace;
        }

        public string XmlNamespace { get; }

        public string ClrNamespace { get; }

        public string AssemblyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    public class VisualElement : StyleableElement, IResourcesProvider
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement));
        public static readonly BindableProperty BackgroundProperty = BindableProperty.Create(nameof(Background), typeof(Brush), typeof(VisualElement));
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MaximumWidthRequestProperty = BindableProperty.Create(nameof(MaximumWidthRequest), typeof(double), typeof(VisualElement), double.PositiveInfinity);
        public static readonly BindableProperty MaximumHeightRequestProperty = BindableProperty.Create(nameof(MaximumHeightRequest), typeof(double), typeof(VisualElement), double.PositiveInfinity);

        private ResourceDictionary resources;

        public VisualElement()
        {
            this.Behaviors = new BehaviorCollection(this);
        }

        public Color BackgroundColor { get => (Color)this.GetValue(BackgroundColorProperty); set => this.SetValue(BackgroundColorProperty, value); }

        public Brush Background { get => (Brush)this.GetValue(BackgroundProperty); set => this.SetValue(BackgroundProperty, value); }

        public bool IsVisible { get => (bool)this.GetValue(IsVisibleProperty); set => this.SetValue(IsVisibleProperty, value); }

        public double Opacity { get => (double)this.GetValue(OpacityProperty); set => this.SetValue(OpacityProperty, value); }

        public double WidthRequest { get => (double)this.GetValue(WidthRequestProperty); set => this.SetValue(WidthRequestProperty, value); }

        public double HeightRequest { get => (double)this.GetValue(HeightRequestProperty); set => this.SetValue(HeightRequestProperty, value); }

        public double MinimumHeightRequest { get => (double)this.GetValue(MinimumHeightRequestProperty); set => this.SetValue(MinimumHeightRequestProperty, value); }

        public double MaximumWidthRequest { get => (double)this.GetValue(MaximumWidthRequestProperty); set => this.SetValue(MaximumWidthRequestProperty, value); }

        public double MaximumHeightRequest { get => (double)this.GetValue(MaximumHeightRequestProperty); set => this.SetValue(MaximumHeightRequestProperty, value); }

        public Rect Frame { get; set; }

        public IList<Behavior> Behaviors { get; }

        public ResourceDictionary Resources
        {
            get => this.resources ??= new ResourceDictionary();
            set => this.resources = value;
        }

        private sealed class BehaviorCollection : System.Collections.ObjectModel.Collection<Behavior>
        {
            private readonly BindableObject owner;

            public BehaviorCollection(BindableObject owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Only insertion attaches here: removing, clearing or replacing a behavior by index
            /// calls nothing. In MAUI the behavior collection also attaches on replace and calls
            /// OnDetachingFrom on removal, which this stub's Behavior&lt;T&gt; does not have.
            /// </summary>
            protected override void InsertItem(int index, Behavior item)
            {
                base.InsertItem(index, item);
                item.AttachTo(this.owner);
            }
        }
    }

    public class View : VisualElement, IView
    {
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View));
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);

        public View()
        {
            this.GestureRecognizers = new ElementCollection<IGestureRecognizer>(this);
        }

        public Thickness Margin { get => (Thickness)this.GetValue(MarginProperty); set => this.SetValue(MarginProperty, value); }

        public LayoutOptions HorizontalOptions { get => (LayoutOptions)this.GetValue(HorizontalOptionsProperty); set => this.SetValue(HorizontalOptionsProperty, value); }

        public LayoutOptions VerticalOptions { get => (LayoutOptions)this.GetValue(VerticalOptionsProperty); set => this.SetValue(VerticalOptionsProperty, value); }

        public IList<IGestureRecognizer> GestureRecognizers { get; }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout));

        protected Layout()
        {
            this.Children = new ElementCollection<IView>(this);
        }

        public Thickness Padding { get => (Thickness)this.GetValue(PaddingProperty); set => this.SetValue(PaddingProperty, value); }

        public IList<IView> Children { get; }

        public void Add(IView child) => this.Children.Add(child);
    }

    public interface IView
    {
    }

    public class Grid : Layout
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid));
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid));

        public RowDefinitionCollection RowDefinitions { get; set; } = new();

        public ColumnDefinitionCollection ColumnDefinitions { get; set; } = new();

        public double RowSpacing { get => (double)this.GetValue(RowSpacingProperty); set => this.SetValue(RowSpacingProperty, value); }

        public double ColumnSpacing { get => (double)this.GetValue(ColumnSpacingProperty); set => this.SetValue(ColumnSpacingProperty, value); }
    }

    public abstract class StackBase : Layout
    {
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackBase));

        public double Spacing { get => (double)this.GetValue(SpacingProperty); set => this.SetValue(SpacingProperty, value); }
    }

    public class StackLayout : StackBase
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout));

        public StackOrientation Orientation { get => (StackOrientation)this.GetValue(OrientationProperty); set => this.SetValue(OrientationProperty, value); }
    }

    public class VerticalStackLayout : StackBase
    {
    }

    public class HorizontalStackLayout : StackBase
    {
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : View
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), propertyChanged: OnChildChanged);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ContentView));

        public View Content { get => (View)this.GetValue(ContentProperty); set => this.SetValue(ContentProperty, value); }

        public Thickness Padding { get => (Thickness)this.GetValue(PaddingProperty); set => this.SetValue(PaddingProperty, value); }
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : View
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), propertyChanged: OnChildChanged);
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(ScrollView));

        public View Content { get => (View)this.GetValue(ContentProperty); set => this.SetValue(ContentProperty, value); }

        public ScrollOrientation Orientation { get => (ScrollOrientation)this.GetValue(OrientationProperty); set => this.SetValue(OrientationProperty, value); }
    }

    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Label), 14d);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Label));
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(Label));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Label));
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(Label));
        /// <summary>
        /// No default is given, so LineBreakMode starts as the enum's zero value, NoWrap. MAUI's
        /// Label defaults to WordWrap.
        /// </summary>
        public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(Label));
        public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(Label), -1);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Label));
        /// <summary>
        /// Text and FormattedText are stored independently here, so both can hold values at once.
        /// In MAUI, setting either one clears the other.
        /// </summary>
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(nameof(FormattedText), typeof(FormattedString), typeof(Label), propertyChanged: OnChildChanged);

        public string Text { get => (string)this.GetValue(TextProperty); set => this.SetValue(TextProperty, value); }

        public Color TextColor { get => (Color)this.GetValue(TextColorProperty); set => this.SetValue(TextColorProperty, value); }

        public double FontSize { get => (double)this.GetValue(FontSizeProperty); set => this.SetValue(FontSizeProperty, value); }

        public FontAttributes FontAttributes { get => (FontAttributes)this.GetValue(FontAttributesProperty); set => this.SetValue(FontAttributesProperty, value); }

        public string FontFamily { get => (string)this.GetValue(FontFamilyProperty); set => this.SetValue(FontFamilyProperty, value); }

        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)this.GetValue(HorizontalTextAlignmentProperty); set => this.SetValue(HorizontalTextAlignmentProperty, value); }

        public TextAlignment VerticalTextAlignment { get => (TextAlignment)this.GetValue(VerticalTextAlignmentProperty); set => this.SetValue(VerticalTextAlignmentProperty, value); }

        public LineBreakMode LineBreakMode { get => (LineBreakMode)this.GetValue(LineBreakModeProperty); set => this.SetValue(LineBreakModeProperty, value); }

        public int MaxLines { get => (int)this.GetValue(MaxLinesProperty); set => this.SetValue(MaxLinesProperty, value); }

        public Thickness Padding { get => (Thickness)this.GetValue(PaddingProperty); set => this.SetValue(PaddingProperty, value); }

        public FormattedString FormattedText { get => (FormattedString)this.GetValue(FormattedTextProperty); set => this.SetValue(FormattedTextProperty, value); }
    }

    [ContentProperty(nameof(Spans))]
    public class FormattedString : Element
    {
        public FormattedString()
        {
            this.Spans = new ElementCollection<Span>(this);
        }

        public IList<Span> Spans { get; }

        public override string ToString() => string.Concat(this.Spans.Select(s => s.Text));
    }

    public class Span : StyleableElement
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Span));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Span));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Span), 14d);

        public string Text { get => (string)this.GetValue(TextProperty); set => this.SetValue(TextProperty, value); }

        public Color TextColor { get => (Color)this.GetValue(TextColorProperty); set => this.SetValue(TextColorProperty, value); }

        public double FontSize { get => (double)this.GetValue(FontSizeProperty); set => this.SetValue(FontSizeProperty, value); }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image));
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(Image));

        public ImageSource Source { get => (ImageSource)this.GetValue(SourceProperty); set => this.SetValue(SourceProperty, value); }

        public Aspect Aspect { get => (Aspect)this.GetValue(AspectProperty); set => this.SetValue(AspectProperty, value); }
    }

    /// <summary>
    /// ImageButton derives from Image here, so it inherits Image's members and passes as an Image.
    /// MAUI's ImageButton derives from View directly.
    /// </summary>
    public class ImageButton : Image
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageButton));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ImageButton));

        public event EventHandler Clicked;

        public ICommand Command { get => (ICommand)this.GetValue(CommandProperty); set => this.SetValue(CommandProperty, value); }

        public object CommandParameter { get => this.GetValue(CommandParameterProperty); set => this.SetValue(CommandParameterProperty, value); }

        /// <summary>What the platform calls when the user clicks the button.</summary>
        public void SendClicked()
        {
            this.Clicked?.Invoke(this, EventArgs.Empty);
            if (this.Command?.CanExecute(this.CommandParameter) == true)
            {
                this.Command.Execute(this.CommandParameter);
            }
        }
    }

    public class Button : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Button));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Button), 14d);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button));
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(Button));
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(Button), -1);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(Button), -1d);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Button));
        /// <summary>
        /// ContentLayout is a plain string in this stub, so a value set from XAML is kept as text
        /// and never parsed. MAUI types it as ButtonContentLayout, holding an image position and
        /// spacing.
        /// </summary>
        public static readonly BindableProperty ContentLayoutProperty = BindableProperty.Create(nameof(ContentLayout), typeof(string), typeof(Button));

        public event EventHandler Clicked;

        public string Text { get => (string)this.GetValue(TextProperty); set => this.SetValue(TextProperty, value); }

        public Color TextColor { get => (Color)this.GetValue(TextColorProperty); set => this.SetValue(TextColorProperty, value); }

        public double FontSize { get => (double)this.GetValue(FontSizeProperty); set => this.SetValue(FontSizeProperty, value); }

        public ICommand Command { get => (ICommand)this.GetValue(CommandProperty); set => this.SetValue(CommandProperty, value); }

        public object CommandParameter { get => this.GetValue(CommandParameterProperty); set => this.SetValue(CommandParameterProperty, value); }

        public ImageSource ImageSource { get => (ImageSource)this.GetValue(ImageSourceProperty); set => this.SetValue(ImageSourceProperty, value); }

        public int CornerRadius { get => (int)this.GetValue(CornerRadiusProperty); set => this.SetValue(CornerRadiusProperty, value); }

        public double BorderThickness { get => (double)this.GetValue(BorderThicknessProperty); set => this.SetValue(BorderThicknessProperty, value); }

        public Thickness Padding { get => (Thickness)this.GetValue(PaddingProperty); set => this.SetValue(PaddingProperty, value); }

        public string ContentLayout { get => (string)this.GetValue(ContentLayoutProperty); set => this.SetValue(ContentLayoutProperty, value); }

        /// <summary>What the platform calls when the user clicks the button.</summary>
        public void SendClicked()
        {
            // The stub raises Clicked first and then runs the command only when CanExecute returns
            // true. MAUI runs the command before raising Clicked, and gates on IsEnabled, a
            // property this stub does not have.
            this.Clicked?.Invoke(this, EventArgs.Empty);
            if (this.Command?.CanExecute(this.CommandParameter) == true)
            {
                this.Command.Execute(this.CommandParameter);
            }
        }
    }

    public class Entry : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Entry), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(Entry));
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(Entry));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Entry));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Entry), 14d);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Entry));
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(Entry), Keyboard.Default);
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(Entry));
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(Entry), int.MaxValue);

        public string Text { get => (string)this.GetValue(TextProperty); set => this.SetValue(TextProperty, value); }

        public string Placeholder { get => (string)this.GetValue(PlaceholderProperty); set => this.SetValue(PlaceholderProperty, value); }

        public Color PlaceholderColor { get => (Color)this.GetValue(PlaceholderColorProperty); set => this.SetValue(PlaceholderColorProperty, value); }

        public Color TextColor { get => (Color)this.GetValue(TextColorProperty); set => this.SetValue(TextColorProperty, value); }

        public double FontSize { get => (double)this.GetValue(FontSizeProperty); set => this.SetValue(FontSizeProperty, value); }

        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)this.GetValue(HorizontalTextAlignmentProperty); set => this.SetValue(HorizontalTextAlignmentProperty, value); }

        public Keyboard Keyboard { get => (Keyboard)this.GetValue(KeyboardProperty); set => this.SetValue(KeyboardProperty, value); }

        public bool IsPassword { get => (bool)this.GetValue(IsPasswordProperty); set => this.SetValue(IsPasswordProperty, value); }

        public int MaxLength { get => (int)this.GetValue(MaxLengthProperty); set => this.SetValue(MaxLengthProperty, value); }
    }

    public class Picker : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(Picker));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Picker), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Picker));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Picker));

        public IList ItemsSource { get => (IList)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public object SelectedItem { get => this.GetValue(SelectedItemProperty); set => this.SetValue(SelectedItemProperty, value); }

        public Color TextColor { get => (Color)this.GetValue(TextColorProperty); set => this.SetValue(TextColorProperty, value); }

        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)this.GetValue(HorizontalTextAlignmentProperty); set => this.SetValue(HorizontalTextAlignmentProperty, value); }
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(BoxView));

        public Color Color { get => (Color)this.GetValue(ColorProperty); set => this.SetValue(ColorProperty, value); }
    }

    public interface IGestureRecognizer
    {
    }

    public class TapGestureRecognizer : Element, IGestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer));

        public event EventHandler<EventArgs> Tapped;

        public ICommand Command { get => (ICommand)this.GetValue(CommandProperty); set => this.SetValue(CommandProperty, value); }

        public object CommandParameter { get => this.GetValue(CommandParameterProperty); set => this.SetValue(CommandParameterProperty, value); }

        /// <summary>What the platform calls when the user taps the view that holds this recognizer.</summary>
        public void SendTapped(View sender)
        {
            // Tapped gets EventArgs.Empty here, raised before the command runs. MAUI's Tapped is
            // an EventHandler<TappedEventArgs> carrying CommandParameter, and MAUI runs the
            // command first.
            this.Tapped?.Invoke(sender, EventArgs.Empty);
            if (this.Command?.CanExecute(this.CommandParameter) == true)
            {
                this.Command.Execute(this.CommandParameter);
            }
        }
    }

    public abstract class Behavior : BindableObject
    {
        internal abstract void AttachTo(BindableObject bindable);
    }

    public abstract class Behavior<T> : Behavior
        where T : BindableObject
    {
        internal override void AttachTo(BindableObject bindable) => this.OnAttachedTo((T)bindable);

        protected virtual void OnAttachedTo(T bindable)
        {
        }
    }

    public class Command : ICommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public Command(Action execute)
            : this(_ => execute())
        {
        }

        /// <summary>
        /// A null execute is stored without a check, so the failure only shows up later, as a
        /// NullReferenceException in Execute. MAUI's Command throws ArgumentNullException in the
        /// constructor.
        /// </summary>
        public Command(Action<object> execute, Func<object, bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Nothing in this stub ever raises CanExecuteChanged, and there is no ChangeCanExecute
        /// method. A view bound to this command never hears that CanExecute changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => this.canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => this.execute(parameter);
    }

    public sealed class Command<T> : Command
    {
        /// <summary>
        /// The parameter is cast without a check, so a parameter of the wrong type throws
        /// InvalidCastException. Null for a value-type T throws as well. MAUI's Command&lt;T&gt;
        /// validates the parameter instead: CanExecute returns false and Execute does nothing.
        /// </summary>
        public Command(Action<T> execute)
            : base(o => execute((T)o))
        {
        }
    }
}
