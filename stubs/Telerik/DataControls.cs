// Stand-in for Telerik UI for .NET MAUI's items controls and data grid: items controls create one view
// per item from their ItemTemplate, with the item as its BindingContext; nothing is virtualized or drawn.
using System.Collections;
using System.Collections.Specialized;
using Telerik.Maui.Controls.Compatibility.DataControls.ListView;

namespace Telerik.Maui.Controls
{
    /// <summary>Shared part of the items controls: one item view per item, rebuilt when the items change.</summary>
    public abstract class ItemsViewBase : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsViewBase),
            propertyChanged: (b, o, n) => ((ItemsViewBase)b).OnItemsSourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsViewBase),
            propertyChanged: (b, o, n) => ((ItemsViewBase)b).Refresh());

        private readonly List<View> itemViews = new();

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public DataTemplate ItemTemplate { get => (DataTemplate)this.GetValue(ItemTemplateProperty); set => this.SetValue(ItemTemplateProperty, value); }

        public IReadOnlyList<View> ItemViews => this.itemViews;

        protected virtual View CreateItemView(object item, View content) => content;

        protected virtual void AddItemView(View view) => this.AddLogicalChild(view);

        protected virtual void ClearItemViews()
        {
            foreach (var view in this.itemViews)
            {
                this.RemoveLogicalChild(view);
            }
        }

        protected void Refresh()
        {
            this.ClearItemViews();
            this.itemViews.Clear();
            if (this.ItemsSource == null || this.ItemTemplate == null)
            {
                return;
            }

            foreach (var item in this.ItemsSource)
            {
                var content = this.ItemTemplate.CreateContent();
                var view = this.CreateItemView(item, content as View ?? (content as ListViewTemplateCell)?.View);
                view.BindingContext = item;
                this.itemViews.Add(view);
                this.AddItemView(view);
            }
        }

        private void OnItemsSourceChanged(INotifyCollectionChanged oldItems, INotifyCollectionChanged newItems)
        {
            if (oldItems != null)
            {
                oldItems.CollectionChanged -= this.OnCollectionChanged;
            }

            if (newItems != null)
            {
                newItems.CollectionChanged += this.OnCollectionChanged;
            }

            this.Refresh();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => this.Refresh();
    }

    public class NonVirtualizedItemsControl : ItemsViewBase
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(NonVirtualizedItemsControl), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((NonVirtualizedItemsControl)b).UpdateItemStyles());
        public static readonly BindableProperty ItemsLayoutTemplateProperty = BindableProperty.Create(nameof(ItemsLayoutTemplate), typeof(DataTemplate), typeof(NonVirtualizedItemsControl),
            propertyChanged: (b, o, n) => ((NonVirtualizedItemsControl)b).Refresh());
        public static readonly BindableProperty ItemStyleProperty = BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(NonVirtualizedItemsControl));
        public static readonly BindableProperty SelectedItemStyleProperty = BindableProperty.Create(nameof(SelectedItemStyle), typeof(Style), typeof(NonVirtualizedItemsControl));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(NonVirtualizedItemsControl), SelectionMode.Single);
        public static readonly BindableProperty CanUnselectSingleItemProperty = BindableProperty.Create(nameof(CanUnselectSingleItem), typeof(bool), typeof(NonVirtualizedItemsControl), true);

        private Layout itemsLayout;

        public object SelectedItem { get => this.GetValue(SelectedItemProperty); set => this.SetValue(SelectedItemProperty, value); }

        public DataTemplate ItemsLayoutTemplate { get => (DataTemplate)this.GetValue(ItemsLayoutTemplateProperty); set => this.SetValue(ItemsLayoutTemplateProperty, value); }

        public Style ItemStyle { get => (Style)this.GetValue(ItemStyleProperty); set => this.SetValue(ItemStyleProperty, value); }

        public Style SelectedItemStyle { get => (Style)this.GetValue(SelectedItemStyleProperty); set => this.SetValue(SelectedItemStyleProperty, value); }

        public SelectionMode SelectionMode { get => (SelectionMode)this.GetValue(SelectionModeProperty); set => this.SetValue(SelectionModeProperty, value); }

        public bool CanUnselectSingleItem { get => (bool)this.GetValue(CanUnselectSingleItemProperty); set => this.SetValue(CanUnselectSingleItemProperty, value); }

        /// <summary>What the platform calls when the user taps an item's container.</summary>
        public void TapItem(object item)
        {
            if (this.SelectionMode != SelectionMode.None)
            {
                this.SelectedItem = Equals(this.SelectedItem, item) && this.CanUnselectSingleItem ? null : item;
            }
        }

        protected override View CreateItemView(object item, View content) => new NonVirtualizedItemsControlItemContainer { Content = content };

        protected override void AddItemView(View view)
        {
            if (this.itemsLayout == null)
            {
                this.itemsLayout = this.ItemsLayoutTemplate?.CreateContent() as Layout ?? new VerticalStackLayout();
                this.AddLogicalChild(this.itemsLayout);
            }

            this.itemsLayout.Children.Add(view);
            this.UpdateItemStyles();
        }

        protected override void ClearItemViews()
        {
            this.RemoveLogicalChild(this.itemsLayout);
            this.itemsLayout = null;
        }

        private void UpdateItemStyles()
        {
            foreach (var view in this.ItemViews)
            {
                view.Style = Equals(view.BindingContext, this.SelectedItem) && this.SelectedItem != null ? this.SelectedItemStyle : this.ItemStyle;
            }
        }
    }

    public class NonVirtualizedItemsControlItemContainer : RadBorder
    {
    }

    public enum DataGridSelectionUnit { Row, Cell }

    public enum DataGridSelectionMode { None, Single, Multiple }

    public enum DataGridUserEditMode { None, Cell }

    public enum GridLinesVisibility { None, Horizontal, Vertical, Both }

    public enum DataGridColumnSizeMode { Fixed, Stretch, Auto }

    public class RadDataGrid : View
    {
        /// <summary>
        /// In this stub, the grid only holds ItemsSource, Columns and GroupDescriptors as values.
        /// It builds no rows or cells, generates no columns when AutoGenerateColumns is true, and
        /// applies no grouping. Telerik's RadDataGrid does all three from the bound items.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadDataGrid));

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public bool AutoGenerateColumns { get; set; } = true;

        public DataGridSelectionUnit SelectionUnit { get; set; }

        public DataGridSelectionMode SelectionMode { get; set; }

        public DataGridUserEditMode UserEditMode { get; set; }

        public double GridLinesThickness { get; set; }

        public GridLinesVisibility GridLinesVisibility { get; set; }

        public Color GridLinesColor { get; set; }

        public DataGridGroupHeaderStyle GroupHeaderStyle { get; set; }

        public IList<DataGridColumn> Columns { get; } = new List<DataGridColumn>();

        public IList<PropertyGroupDescriptor> GroupDescriptors { get; } = new List<PropertyGroupDescriptor>();
    }

    public abstract class DataGridColumn
    {
        public string HeaderText { get; set; }

        public DataGridColumnHeaderStyle HeaderStyle { get; set; }

        public DataGridColumnSizeMode SizeMode { get; set; }
    }

    public abstract class DataGridTypedColumn : DataGridColumn
    {
        public string PropertyName { get; set; }
    }

    public class DataGridTextColumn : DataGridTypedColumn
    {
    }

    public class DataGridBooleanColumn : DataGridTypedColumn
    {
    }

    public class DataGridNumericalColumn : DataGridTypedColumn
    {
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellContentTemplate { get; set; }
    }

    public class DataGridColumnHeaderStyle
    {
        public Thickness TextMargin { get; set; }

        public double TextFontSize { get; set; }

        public Thickness BorderThickness { get; set; }

        public Color BorderColor { get; set; }

        public Thickness FilterIndicatorMargin { get; set; }

        public Color BackgroundColor { get; set; }
    }

    public class DataGridGroupHeaderStyle
    {
        public Thickness BorderThickness { get; set; }

        public Color BorderColor { get; set; }

        public Color BackgroundColor { get; set; }
    }

    public class PropertyGroupDescriptor
    {
        public string PropertyName { get; set; }
    }
}

namespace Telerik.Maui.Controls.Compatibility.DataControls
{
    public class RadListView : ItemsViewBase
    {
        /// <summary>
        /// SelectionMode is stored but never read here, and TapItem only raises ItemTapped, so
        /// tapping never selects an item. Telerik's RadListView selects the tapped item when
        /// selection is enabled.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(RadListView), SelectionMode.Single);

        public event EventHandler<ItemTapEventArgs> ItemTapped;

        public SelectionMode SelectionMode { get => (SelectionMode)this.GetValue(SelectionModeProperty); set => this.SetValue(SelectionModeProperty, value); }

        public ListViewLayoutBase LayoutDefinition { get; set; }

        public ListViewItemStyle PressedItemStyle { get; set; }

        /// <summary>What the platform calls when the user taps an item.</summary>
        public void TapItem(object item) => this.ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
    }
}

namespace Telerik.Maui.Controls.Compatibility.DataControls.ListView
{
    public class ItemTapEventArgs : EventArgs
    {
        public ItemTapEventArgs(object item)
        {
            this.Item = item;
        }

        public object Item { get; }
    }

    [ContentProperty(nameof(View))]
    public class ListViewTemplateCell
    {
        public View View { get; set; }
    }

    public abstract class ListViewLayoutBase
    {
        public double ItemLength { get; set; }
    }

    public class ListViewLinearLayout : ListViewLayoutBase
    {
    }

    public class ListViewItemStyle
    {
        public Color BackgroundColor { get; set; }
    }
}
