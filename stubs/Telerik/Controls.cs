// Stand-in for Telerik UI for .NET MAUI's content, input and layout controls: each holds the
// properties that the app's XAML sets, as bindable properties, and draws nothing.
using System.Collections;
using System.Globalization;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Compatibility.Chart")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Compatibility.DataControls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Compatibility.DataControls.ListView")]

namespace Telerik.Maui.Controls
{
    public class RadContentView : ContentView
    {
    }

    public class RadBorder : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadBorder));
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadBorder));
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(RadBorder));

        public Color BorderColor { get => (Color)this.GetValue(BorderColorProperty); set => this.SetValue(BorderColorProperty, value); }

        public Thickness BorderThickness { get => (Thickness)this.GetValue(BorderThicknessProperty); set => this.SetValue(BorderThicknessProperty, value); }

        public CornerRadius CornerRadius { get => (CornerRadius)this.GetValue(CornerRadiusProperty); set => this.SetValue(CornerRadiusProperty, value); }
    }

    public class RadButton : Button
    {
    }

    public class RadEntry : Entry
    {
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadEntry));
        public static readonly BindableProperty FocusedBorderThicknessProperty = BindableProperty.Create(nameof(FocusedBorderThickness), typeof(Thickness), typeof(RadEntry));
        public static readonly BindableProperty BorderBrushProperty = BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadEntry));
        public static readonly BindableProperty FocusedBorderBrushProperty = BindableProperty.Create(nameof(FocusedBorderBrush), typeof(Brush), typeof(RadEntry));
        public static readonly BindableProperty ClearButtonColorProperty = BindableProperty.Create(nameof(ClearButtonColor), typeof(Color), typeof(RadEntry));

        public Thickness BorderThickness { get => (Thickness)this.GetValue(BorderThicknessProperty); set => this.SetValue(BorderThicknessProperty, value); }

        public Thickness FocusedBorderThickness { get => (Thickness)this.GetValue(FocusedBorderThicknessProperty); set => this.SetValue(FocusedBorderThicknessProperty, value); }

        public Brush BorderBrush { get => (Brush)this.GetValue(BorderBrushProperty); set => this.SetValue(BorderBrushProperty, value); }

        public Brush FocusedBorderBrush { get => (Brush)this.GetValue(FocusedBorderBrushProperty); set => this.SetValue(FocusedBorderBrushProperty, value); }

        public Color ClearButtonColor { get => (Color)this.GetValue(ClearButtonColorProperty); set => this.SetValue(ClearButtonColorProperty, value); }
    }

    public class RadCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(RadCheckBox), false, BindingMode.TwoWay);
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RadCheckBox));
        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(RadCheckBox));
        public static readonly BindableProperty IndeterminateColorProperty = BindableProperty.Create(nameof(IndeterminateColor), typeof(Color), typeof(RadCheckBox));

        public bool? IsChecked { get => (bool?)this.GetValue(IsCheckedProperty); set => this.SetValue(IsCheckedProperty, value); }

        public Color CheckedColor { get => (Color)this.GetValue(CheckedColorProperty); set => this.SetValue(CheckedColorProperty, value); }

        public Color UncheckedColor { get => (Color)this.GetValue(UncheckedColorProperty); set => this.SetValue(UncheckedColorProperty, value); }

        public Color IndeterminateColor { get => (Color)this.GetValue(IndeterminateColorProperty); set => this.SetValue(IndeterminateColorProperty, value); }
    }

    public enum ComboBoxSelectionMode { Single, Multiple }

    public class RadComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadComboBox));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadComboBox), -1, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadComboBox));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ComboBoxSelectionMode), typeof(RadComboBox));
        public static readonly BindableProperty IsDropDownClosedOnSelectionProperty = BindableProperty.Create(nameof(IsDropDownClosedOnSelection), typeof(bool), typeof(RadComboBox), true);
        public static readonly BindableProperty DropDownHeightProperty = BindableProperty.Create(nameof(DropDownHeight), typeof(double), typeof(RadComboBox), 300d);

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public int SelectedIndex { get => (int)this.GetValue(SelectedIndexProperty); set => this.SetValue(SelectedIndexProperty, value); }

        public string Placeholder { get => (string)this.GetValue(PlaceholderProperty); set => this.SetValue(PlaceholderProperty, value); }

        public ComboBoxSelectionMode SelectionMode { get => (ComboBoxSelectionMode)this.GetValue(SelectionModeProperty); set => this.SetValue(SelectionModeProperty, value); }

        public bool IsDropDownClosedOnSelection { get => (bool)this.GetValue(IsDropDownClosedOnSelectionProperty); set => this.SetValue(IsDropDownClosedOnSelectionProperty, value); }

        public double DropDownHeight { get => (double)this.GetValue(DropDownHeightProperty); set => this.SetValue(DropDownHeightProperty, value); }
    }

    public enum PlacementMode { Center, Top, Bottom, Left, Right }

    [ContentProperty(nameof(Content))]
    public class RadPopup : Element
    {
        public static readonly BindableProperty PopupProperty = BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup),
            propertyChanged: (b, o, n) => ((Element)b).AddLogicalChild((Element)n));
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPopup), false, BindingMode.TwoWay);
        public static readonly BindableProperty PlacementProperty = BindableProperty.Create(nameof(Placement), typeof(PlacementMode), typeof(RadPopup));
        public static readonly BindableProperty VerticalOffsetProperty = BindableProperty.Create(nameof(VerticalOffset), typeof(double), typeof(RadPopup));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(RadPopup), propertyChanged: OnChildChanged);

        public bool IsOpen { get => (bool)this.GetValue(IsOpenProperty); set => this.SetValue(IsOpenProperty, value); }

        public PlacementMode Placement { get => (PlacementMode)this.GetValue(PlacementProperty); set => this.SetValue(PlacementProperty, value); }

        public double VerticalOffset { get => (double)this.GetValue(VerticalOffsetProperty); set => this.SetValue(VerticalOffsetProperty, value); }

        public View Content { get => (View)this.GetValue(ContentProperty); set => this.SetValue(ContentProperty, value); }

        public static RadPopup GetPopup(BindableObject target) => (RadPopup)target.GetValue(PopupProperty);
    }

    public class RadNumericInput : View
    {
        /// <summary>
        /// No value coercion is declared, so a Value outside Minimum..Maximum is kept as set in
        /// this stub, whereas the Telerik numeric input keeps its value within that range.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay);
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(RadNumericInput), double.MinValue);
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(RadNumericInput), double.MaxValue);

        public double? Value { get => (double?)this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

        public double Minimum { get => (double)this.GetValue(MinimumProperty); set => this.SetValue(MinimumProperty, value); }

        public double Maximum { get => (double)this.GetValue(MaximumProperty); set => this.SetValue(MaximumProperty, value); }
    }

    public class RadSegmentedControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadSegmentedControl));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadSegmentedControl), -1, BindingMode.TwoWay);
        public static readonly BindableProperty SelectedSegmentBackgroundColorProperty = BindableProperty.Create(nameof(SelectedSegmentBackgroundColor), typeof(Color), typeof(RadSegmentedControl));
        public static readonly BindableProperty SelectedSegmentTextColorProperty = BindableProperty.Create(nameof(SelectedSegmentTextColor), typeof(Color), typeof(RadSegmentedControl));

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public int SelectedIndex { get => (int)this.GetValue(SelectedIndexProperty); set => this.SetValue(SelectedIndexProperty, value); }

        public Color SelectedSegmentBackgroundColor { get => (Color)this.GetValue(SelectedSegmentBackgroundColorProperty); set => this.SetValue(SelectedSegmentBackgroundColorProperty, value); }

        public Color SelectedSegmentTextColor { get => (Color)this.GetValue(SelectedSegmentTextColorProperty); set => this.SetValue(SelectedSegmentTextColorProperty, value); }
    }

    public abstract class RadMaskedEntryBase : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(RadMaskedEntryBase), null, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadMaskedEntryBase));
        /// <summary>
        /// Mask is only stored here: typed text is not restricted, formatted or validated against
        /// it, as the Telerik masked entries do.
        /// </summary>
        public static readonly BindableProperty MaskProperty = BindableProperty.Create(nameof(Mask), typeof(string), typeof(RadMaskedEntryBase));

        public object Value { get => this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

        public string Placeholder { get => (string)this.GetValue(PlaceholderProperty); set => this.SetValue(PlaceholderProperty, value); }

        public string Mask { get => (string)this.GetValue(MaskProperty); set => this.SetValue(MaskProperty, value); }
    }

    public class RadEmailMaskedEntry : RadMaskedEntryBase
    {
    }

    public class RadRegexMaskedEntry : RadMaskedEntryBase
    {
    }

    public class RadIPMaskedEntry : RadMaskedEntryBase
    {
    }

    public class RadTextMaskedEntry : RadMaskedEntryBase
    {
    }

    public class RadNumericMaskedEntry : RadMaskedEntryBase
    {
    }

    public class RadShapeRating : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(RadShapeRating), 0d, BindingMode.TwoWay);
        public static readonly BindableProperty ItemsCountProperty = BindableProperty.Create(nameof(ItemsCount), typeof(int), typeof(RadShapeRating), 5);
        public static readonly BindableProperty ItemStrokeProperty = BindableProperty.Create(nameof(ItemStroke), typeof(Color), typeof(RadShapeRating));
        public static readonly BindableProperty ItemFillProperty = BindableProperty.Create(nameof(ItemFill), typeof(Color), typeof(RadShapeRating));
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadShapeRating));

        public double Value { get => (double)this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

        public int ItemsCount { get => (int)this.GetValue(ItemsCountProperty); set => this.SetValue(ItemsCountProperty, value); }

        public Color ItemStroke { get => (Color)this.GetValue(ItemStrokeProperty); set => this.SetValue(ItemStrokeProperty, value); }

        public Color ItemFill { get => (Color)this.GetValue(ItemFillProperty); set => this.SetValue(ItemFillProperty, value); }

        public bool IsReadOnly { get => (bool)this.GetValue(IsReadOnlyProperty); set => this.SetValue(IsReadOnlyProperty, value); }
    }

    public class RadWrapLayout : Layout
    {
    }

    public class RadUniformGrid : Layout
    {
    }

    public enum Dock { Left, Top, Right, Bottom }

    public class RadDockLayout : Layout
    {
        public static readonly BindableProperty DockProperty = BindableProperty.CreateAttached("Dock", typeof(Dock), typeof(RadDockLayout), Dock.Left);

        public static Dock GetDock(BindableObject view) => (Dock)view.GetValue(DockProperty);
    }

    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
    }
}
