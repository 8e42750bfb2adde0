/*
 * Shows search results in a RadListView. Each change of SearchText rebuilds the list from
 * Catalog.Controls, keeping each control whose display name contains the trimmed text and each of
 * its examples that do, ignoring case. A tap writes the item into SelectedSearchResult, which
 * binds two-way by default.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using QSF.Services;
using Telerik.Maui.Controls.Compatibility.DataControls;

namespace QSF.Views
{
    /// <summary>Lists the controls and examples whose names contain SearchText; a tapped result becomes SelectedSearchResult.</summary>
    public class InnerSearchView : ContentView
    {
        public static readonly BindableProperty SearchTextProperty = BindableProperty.Create(nameof(SearchText), typeof(string), typeof(InnerSearchView),
            propertyChanged: (bindable, oldValue, newValue) => ((InnerSearchView)bindable).UpdateResults());
        public static readonly BindableProperty SelectedSearchResultProperty = BindableProperty.Create(nameof(SelectedSearchResult), typeof(object), typeof(InnerSearchView), null, BindingMode.TwoWay);

        private readonly RadListView resultsListView;

        public InnerSearchView()
        {
            this.resultsListView = new RadListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    // Each row shows DisplayName, with Control.DisplayName below in smaller text.
                    // A ControlInfo has no Control property, so its second label stays empty.
                    var label = new Label { Margin = new Microsoft.Maui.Thickness(10) };
                    label.SetBinding(Label.TextProperty, new Binding("DisplayName"));
                    var controlLabel = new Label { Margin = new Microsoft.Maui.Thickness(10, 0), FontSize = 12 };
                    controlLabel.SetBinding(Label.TextProperty, new Binding("Control.DisplayName"));
                    return new VerticalStackLayout { Children = { label, controlLabel } };
                }),
            };
            this.resultsListView.ItemTapped += (sender, e) =>
            {
                // Reset to null first, so tapping the item already selected still raises a change.
                this.SelectedSearchResult = null;
                this.SelectedSearchResult = e.Item;
            };
            this.Content = this.resultsListView;
        }

        public string SearchText { get => (string)this.GetValue(SearchTextProperty); set => this.SetValue(SearchTextProperty, value); }

        public object SelectedSearchResult { get => this.GetValue(SelectedSearchResultProperty); set => this.SetValue(SelectedSearchResultProperty, value); }

        private void UpdateResults()
        {
            var text = this.SearchText?.Trim();
            var results = new List<object>();
            // Empty or whitespace-only text gives an empty list rather than every entry.
            if (!string.IsNullOrEmpty(text))
            {
                foreach (var control in Catalog.Controls)
                {
                    if (Matches(control.DisplayName, text))
                    {
                        results.Add(control);
                    }

                    // Examples are checked even when their control does not match, and each
                    // follows its control. Example: "grid" lists a control named "Data Grid", then
                    // those of its examples whose names contain "grid".
                    results.AddRange(control.Examples.Where(example => Matches(example.DisplayName, text)));
                }
            }

            this.resultsListView.ItemsSource = results;
        }

        private static bool Matches(string name, string text) => name.Contains(text, System.StringComparison.OrdinalIgnoreCase);
    }
}
