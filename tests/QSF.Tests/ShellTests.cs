/*
 * Starts the whole app through AppHost and walks its shell: the phone and desktop start pages, the
 * control list, a control's example list, search, and the buttons that lead to outside addresses.
 * Navigation is read back from the object AppHost.Start returns, through CurrentPage and
 * NavigationStack. User input is simulated with TapItem, SendTapped and SendClicked on controls
 * found in the tree. Start with no argument gives the phone main page, while DeviceIdiom.Desktop
 * gives the desktop home view. The link tests compare the "open" line captured by AppHost.Output,
 * so nothing is launched.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using QSF.Models;
using QSF.Pages;
using QSF.ViewModels;
using QSF.Views;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.DataControls;
using Xunit;

namespace QSF.Tests
{
    public class ShellTests
    {
        [Fact]
        public void Phone_start_lists_the_fifteen_controls_and_the_highlights()
        {
            var page = AppHost.Start().CurrentPage;

            Assert.IsType<MainPageMobile>(page);
            var controls = page.Find<RadListView>().Single();
            // ItemViews holds the realized row views, so fifteen rows means every control is shown
            // in the list.
            Assert.Equal(15, controls.ItemViews.Count);
            Assert.Contains(controls.ItemViews, v => v.Find<Label>().Any(l => l.Text == "SpreadProcessing"));
            // The first highlights card holds exactly three labels.
            Assert.Equal(3, page.Find<HighlightsCardsView>().First().Find<Label>().Count());
        }

        [Fact]
        public void Selecting_a_control_shows_its_examples_and_the_first_one_then_another()
        {
            var navigation = AppHost.Start();
            var controls = navigation.CurrentPage.Find<RadListView>().Single();
            // The tap goes through the ControlInfo item whose Name matches, the same way a real
            // tap selects a row.
            controls.TapItem(controls.ItemsSource.Cast<ControlInfo>().Single(c => c.Name == "Barcode"));

            var controlPage = navigation.CurrentPage;
            // The control page is a ContentPage, so its view type is checked through Content.
            Assert.IsType<ControlViewDesktop>(((ContentPage)controlPage).Content);
            var examples = controlPage.Find<NonVirtualizedItemsControl>().Single();
            Assert.Equal(4, examples.ItemViews.Count);
            Assert.Equal("1D Barcodes Gallery", examples.ItemViews[0].Find<SmoothItemView>().Single().Header);
            // Opening a control selects its first example and shows that example's view at once.
            Assert.IsType<Examples.BarcodeControl.Barcode1DGalleryExample.Barcode1DGalleryView>(AppHost.ExampleView(controlPage));

            // Tapping the last of the four examples swaps the shown view for the Swiss QR code
            // view.
            examples.TapItem(examples.ItemsSource.Cast<ExampleInfo>().Last());
            var view = AppHost.ExampleView(controlPage);
            Assert.IsType<Examples.BarcodeControl.SwissQRCodeExample.SwissQRCodeView>(view);
            Assert.Contains(controlPage.Find<Label>(), l => l.Text == "Swiss QR Code");
            // The view model of the shown example holds the very ExampleInfo object that is
            // selected in the list, not a copy with equal values.
            Assert.Same(examples.SelectedItem, ((ExampleViewModel)view.BindingContext).Example);
        }

        [Fact]
        public void Desktop_start_opens_a_control_from_its_tile()
        {
            var navigation = AppHost.Start(DeviceIdiom.Desktop);
            var home = ((ContentPage)navigation.CurrentPage).Content;
            Assert.IsType<HomeViewDesktop>(home);

            var tile = home.Find<SmoothItemView>().Single(t => t.Header == "Chart");
            // The tap recognizer sits inside the tile, and it is fired with the tile as the
            // sender.
            tile.Find<TapGestureRecognizer>().Single().SendTapped(tile);

            // The stack now holds the home page with the control page on top of it.
            Assert.Equal(2, navigation.NavigationStack.Count);
            Assert.Contains(navigation.CurrentPage.Find<Span>(), s => s.Text == "Chart");
        }

        [Fact]
        public void Search_finds_by_part_of_a_name_and_opens_the_chosen_example()
        {
            var navigation = AppHost.Start();
            // The search button has no text, so it is found by the file name of its image.
            navigation.CurrentPage.Find<ImageButton>().Single(b => b.Source?.ToString() == "searchheader.png").SendClicked();
            var searchPage = Assert.IsType<SearchPageMobile>(navigation.CurrentPage);
            var entry = searchPage.Find<RadEntry>().Single();
            var results = searchPage.Find<InnerSearchView>().Single().Find<RadListView>().Single();

            // Upper-case input still finds names containing "Series", so matching ignores case.
            // Each of the six results is checked to contain the word.
            entry.Text = "SERIES";
            var found = results.ItemsSource.Cast<object>().ToList();
            Assert.Equal(6, found.Count);
            Assert.All(found, r => Assert.Contains("Series", ((ExampleInfo)r).DisplayName));

            // Clearing the text empties the results instead of listing every example.
            entry.Text = "";
            Assert.Empty(results.ItemsSource);

            entry.Text = "figure";
            results.TapItem(results.ItemsSource.Cast<object>().Single());
            var examplePage = Assert.IsType<ExamplePage>(navigation.CurrentPage);
            Assert.Contains(examplePage.Find<Label>(), l => l.Text == "Figures");
            Assert.IsType<Examples.PathControl.FiguresExample.FiguresView>(AppHost.ExampleView(examplePage));

            // The first image button on the example page is the back button. It returns to the
            // same search page instance, with its results still in place, so the same result can
            // be tapped again.
            examplePage.Find<ImageButton>().First().SendClicked();
            Assert.Same(searchPage, navigation.CurrentPage);
            results.TapItem(results.ItemsSource.Cast<object>().Single());
            Assert.IsType<Examples.PathControl.FiguresExample.FiguresView>(AppHost.ExampleView(Assert.IsType<ExamplePage>(navigation.CurrentPage)));
            navigation.CurrentPage.Find<ImageButton>().First().SendClicked();

            entry.Text = "first";
            // A result row shows the example name followed by the name of its control.
            Assert.Contains(results.ItemViews, v => v.Find<Label>().Select(l => l.Text).SequenceEqual(new[] { "First Look", "ComboBox" }));
            // Going back from the search page returns to the phone main page.
            searchPage.Find<ImageButton>().First().SendClicked();
            Assert.IsType<MainPageMobile>(navigation.CurrentPage);
        }

        [Fact]
        public void Each_kind_of_link_opens_its_address()
        {
            var navigation = AppHost.Start();
            var home = navigation.CurrentPage;
            Assert.Equal("open https://www.telerik.com/try/ui-for-maui\n", AppHost.Output(() => home.Click("Download Free Trial")));

            var cards = home.Find<HighlightsCardsView>().ToList();
            var crm = cards[1].Find<HorizontalStackLayout>().First();
            Assert.Equal("open https://www.telerik.com/maui-ui/crm-demo-app\n", AppHost.Output(() => crm.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(crm)));
            var comingSoon = cards[1].Find<HorizontalStackLayout>().Last();
            // The coming-soon entry writes nothing when tapped, and its image is dimmed to 0.3
            // opacity.
            Assert.Equal("", AppHost.Output(() => comingSoon.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(comingSoon)));
            Assert.Equal(0.3, comingSoon.Find<Image>().Single().Opacity);

            // The first tappable border in the home items control opens a control page. The
            // asserts below show it is the chart control, with its area series example shown.
            var highlighted = home.Find<NonVirtualizedItemsControl>().First().Find<RadBorder>().First(b => b.GestureRecognizers.Count > 0);
            highlighted.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(highlighted);
            var controlPage = navigation.CurrentPage;
            // The documentation, feedback and code buttons each build their address from the open
            // control, and the code link also uses the folder of the shown example.
            Assert.Equal("open https://docs.telerik.com/devtools/maui/controls/chart/overview\n", AppHost.Output(() => controlPage.Click("Documentation")));
            Assert.Equal("open https://feedback.telerik.com/maui?search=Chart\n", AppHost.Output(() => controlPage.Click("Feedback")));
            Assert.Equal(
                "open https://github.com/telerik/maui-samples/tree/main/Samples/ControlsSamples/Examples/ChartControl/AreaSeriesExample\n",
                AppHost.Output(() => controlPage.Click("View Code")));
        }
    }
}
