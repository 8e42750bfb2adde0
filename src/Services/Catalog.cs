/*
 * Defines, in code, the catalogue the app navigates: each control with its examples, the highlight
 * links of the home screen and the demo app links. Controls is built once, on first use of the
 * class, through the Control helper, which also links every example back to its control. The Get
 * methods combine fixed base addresses with control and example names, so those names must match
 * the documentation paths and the source folder layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QSF.Models;

namespace QSF.Services
{
    /// <summary>
    /// The app's catalogue: its controls with their examples, the highlights of the home screen, and the
    /// addresses of the pages that its links open.
    /// </summary>
    public static class Catalog
    {
        /// <summary>
        /// Public so other code can open the trial page; the other bases stay private and are
        /// reached only through the Get methods.
        /// </summary>
        public const string DownloadTrialUrl = "https://www.telerik.com/try/ui-for-maui";
        private const string DocumentationUrl = "https://docs.telerik.com/devtools/maui/controls/";
        private const string FeedbackPortalUrl = "https://feedback.telerik.com/maui";
        private const string SourceCodeUrl = "https://github.com/telerik/maui-samples/tree/main/Samples/ControlsSamples/Examples/";

        /// <summary>
        /// Order here is the order the catalogue lists; each tuple is an example's name, display
        /// name and description, and the name feeds GetSourceCodeUrl.
        /// </summary>
        public static IList<ControlInfo> Controls { get; } = new List<ControlInfo>
        {
            Control("Barcode", "Barcode", "Generate 1D and 2D barcodes", false,
                ("Barcode1DGallery", "1D Barcodes Gallery", "A gallery of the one-dimensional barcode symbologies."),
                ("BoardingPass", "Boarding Pass", "A boarding pass with a QR code."),
                ("SpecialOffer", "Special Offer", "A coupon with a Codabar barcode."),
                ("SwissQRCode", "Swiss QR Code", "A Swiss QR bill built from the payment's data.")),
            Control("Chart", "Chart", "Visualize data with cartesian and pie charts", true,
                ("AreaSeries", "Area Series", "Area and spline area series, single and stacked."),
                ("BarSeries", "Bar Series", "Vertical and horizontal bar series, clustered and stacked."),
                ("LineSeries", "Line Series", "Line, spline and area series."),
                ("NullValues", "Null Values", "How the series show the gaps of missing data points."),
                ("ScatterSeries", "Scatter Series", "Scatter point, line, spline and area series."),
                ("PieDonutSeries", "Pie and Donut Series", "Pie and donut series with a legend."),
                ("FinancialSeries", "Financial Series", "OHLC and candlestick series with financial indicators.")),
            Control("CheckBox", "CheckBox", "Let the user pick options", false,
                ("FirstLook", "First Look", "Privacy settings with checked, unchecked and indeterminate states.")),
            Control("ComboBox", "ComboBox", "Pick one or many items from a drop-down", false,
                ("FirstLook", "First Look", "A job search with single and multiple selection.")),
            Control("DataGrid", "DataGrid", "Show, group and edit tabular data", true,
                ("FirstLook", "First Look", "People grouped by their country.")),
            Control("DockLayout", "DockLayout", "Dock panels to the sides of a layout", false,
                ("FirstLook", "First Look", "Title, navigation, list and content panels docked around each other.")),
            Control("Entry", "Entry", "Let the user type text", false,
                ("FirstLook", "First Look", "A newsletter subscription form.")),
            Control("ListView", "ListView", "Show a list of items from a template", true,
                ("FirstLook", "First Look", "A list of people with their initials and a rating star.")),
            Control("MaskedEntry", "MaskedEntry", "Let the user type text that follows a mask", false,
                ("FirstLook", "First Look", "A survey with e-mail, phone, IP, zip code and currency masks.")),
            Control("NumericInput", "NumericInput", "Let the user type or step a number", false,
                ("FirstLook", "First Look", "A calorie calculator.")),
            Control("Path", "Path", "Draw shapes from geometries", false,
                ("Figures", "Figures", "Lines, arcs and the predefined star and heart geometries.")),
            Control("Rating", "Rating", "Let the user rate with shapes", false,
                ("RestaurantReview", "Restaurant Review", "A restaurant review with its ratings.")),
            Control("SpreadProcessing", "SpreadProcessing", "Create and change spreadsheet documents", false,
                ("AddComments", "Add Comments", "Insert comments into the cells of a workbook."),
                ("AddNotes", "Add Notes", "Add a note to a header cell of a workbook."),
                ("ConditionalFormatting", "Conditional Formatting", "Highlight the cells of an orders table by rules."),
                ("FindAndReplace", "Find and Replace", "Find and replace text in the cells of a workbook.")),
            Control("WrapLayout", "WrapLayout", "Arrange children in rows that wrap", false,
                ("FirstLook", "First Look", "Food categories that wrap to the next row.")),
            Control("ZipLibrary", "ZipLibrary", "Create zip archives", false,
                ("CreateArchive", "Create Archive", "Choose files and pack them into a zip archive.")),
        };

        /// <summary>
        /// Entries with a Url open a page; they share the HighlightItem shape with DemoApps.
        /// </summary>
        public static IList<HighlightItem> MauiHighlights { get; } = new List<HighlightItem>
        {
            new HighlightItem { Icon = "highlight_crossplatform.png", DisplayText = "One code base for Android, iOS, macOS and Windows", Url = "https://learn.microsoft.com/dotnet/maui/what-is-maui" },
            new HighlightItem { Icon = "highlight_performance.png", DisplayText = "Faster start-up and smaller apps", Url = "https://learn.microsoft.com/dotnet/maui/deployment/" },
            new HighlightItem { Icon = "highlight_migration.png", DisplayText = "Migration guide from Xamarin.Forms", Url = "https://learn.microsoft.com/dotnet/maui/migration/" },
        };

        /// <summary>
        /// The last entry has no Url, so code opening these links must expect a null address.
        /// </summary>
        public static IList<HighlightItem> DemoApps { get; } = new List<HighlightItem>
        {
            new HighlightItem { Icon = "demo_crm.png", DisplayText = "Telerik CRM Demo", Url = "https://www.telerik.com/maui-ui/crm-demo-app" },
            new HighlightItem { Icon = "demo_erp.png", DisplayText = "Telerik ERP Demo", Url = "https://www.telerik.com/maui-ui/erp-demo-app" },
            new HighlightItem { Icon = "demo_soon.png", DisplayText = "More demo apps are coming soon" },
        };

        /// <summary>
        /// Evaluated afresh on each enumeration; with the list above it yields Chart, DataGrid and
        /// ListView.
        /// </summary>
        public static IEnumerable<ControlInfo> HighlightControls => Controls.Where(c => c.IsHighlighted);

        /// <summary>
        /// Lowercases the name, so "DataGrid" gives the documentation base followed by
        /// "datagrid/overview".
        /// </summary>
        public static string GetDocumentationUrl(string controlName) => DocumentationUrl + controlName.ToLowerInvariant() + "/overview";

        /// <summary>
        /// Searches by display name; escaping turns characters such as spaces into %20 so the query
        /// stays valid.
        /// </summary>
        public static string GetFeedbackPortalUrl(ControlInfo control) => FeedbackPortalUrl + "?search=" + Uri.EscapeDataString(control.DisplayName);

        /// <summary>
        /// Mirrors the namespace layout: control Chart with example NullValues gives the base plus
        /// "ChartControl/NullValuesExample".
        /// </summary>
        public static string GetSourceCodeUrl(ExampleInfo example) => SourceCodeUrl + example.Control.Name + "Control/" + example.Name + "Example";

        /// <summary>
        /// Derives the icon from the lowercased name, "SpreadProcessing" giving
        /// "spreadprocessing.png", and every example reuses that icon.
        /// </summary>
        private static ControlInfo Control(string name, string displayName, string shortDescription, bool isHighlighted, params (string Name, string DisplayName, string Description)[] examples)
        {
            var control = new ControlInfo { Name = name, DisplayName = displayName, ShortDescription = shortDescription, Icon = name.ToLowerInvariant() + ".png", IsHighlighted = isHighlighted };
            foreach (var (exampleName, exampleDisplayName, description) in examples)
            {
                // The Control back-reference lets an example reach its control, which
                // GetSourceCodeUrl needs.
                control.Examples.Add(new ExampleInfo { Name = exampleName, DisplayName = exampleDisplayName, Description = description, Icon = control.Icon, Control = control });
            }

            return control;
        }
    }
}
