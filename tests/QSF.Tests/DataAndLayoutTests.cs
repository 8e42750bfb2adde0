/*
 * Opens data and layout examples through the app's navigation and checks what their views show
 * against their view models. It covers the data grid's columns and grouping, the list view's item
 * views, the dock, wrap, path and rating layouts, and the two value converters. The converters are
 * also called directly with worked inputs, including empty and unknown text.
 */
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using QSF.Examples.DockLayoutControl.FirstLookExample;
using QSF.Examples.ListViewControl.FirstLookExample;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.DataControls;
using Xunit;

namespace QSF.Tests
{
    public class DataAndLayoutTests
    {
        [Fact]
        public void DataGrid_shows_the_people_grouped_by_country()
        {
            var view = AppHost.OpenExample("DataGrid", "FirstLook");
            var grid = view.Find<RadDataGrid>().Single();
            var people = ((Examples.DataGridControl.FirstLookExample.FirstLookViewModel)view.BindingContext).People;

            Assert.Same(people, grid.ItemsSource);
            // The last column is not a DataGridTypedColumn, so its entry is null.
            Assert.Equal(new[] { "FullName", "PhoneNumberWithCountryCode", "IsMember", "Id", null },
                grid.Columns.Select(c => (c as DataGridTypedColumn)?.PropertyName));
            // The grouping property is taken from the grid's single group descriptor and read by
            // reflection from each person, so the check follows whatever property the grid groups
            // by; it needs five groups, with at least one holding more than one person.
            var groupBy = grid.GroupDescriptors.Single().PropertyName;
            var groups = people.GroupBy(p => p.GetType().GetProperty(groupBy).GetValue(p)).ToList();
            Assert.Equal(5, groups.Count);
            Assert.Contains(groups, g => g.Count() > 1);
        }

        [Fact]
        public void ListView_shows_each_person_with_initials_and_star()
        {
            var view = AppHost.OpenExample("ListView", "FirstLook");
            var items = view.Find<RadListView>().Single().ItemViews;

            // ItemViews holds the item views the list has built; six are expected.
            Assert.Equal(6, items.Count);
            var first = items[0];
            // The first label holds the initials that the converter derives from the name, "Andrew
            // Fuller" giving "AF".
            Assert.Equal(new[] { "AF", "Andrew Fuller", "Vice President, Sales", "12 Jan 2024" }, first.Find<Label>().Select(l => l.Text));
            // ElementAt(1) takes the second RadBorder in the first item's visual tree.
            Assert.Equal(Color.FromArgb("#8660C5"), first.Find<RadBorder>().ElementAt(1).BackgroundColor);
            // Different star strokes for the first two people show that the stroke depends on each
            // item's data.
            Assert.NotEqual(first.Find<RadShapeRating>().Single().ItemStroke, items[1].Find<RadShapeRating>().Single().ItemStroke);
        }

        /// <summary>
        /// Examples: "margaret van der peacock" gives "MV", the upper-cased first letters of its
        /// first two words; a single word gives one letter, and empty text gives empty text.
        /// </summary>
        [Theory]
        [InlineData("Andrew", "A")]
        [InlineData("margaret van der peacock", "MV")]
        [InlineData("", "")]
        public void Initials_are_the_first_letters_of_at_most_two_names(string name, string initials)
        {
            Assert.Equal(initials, new NameToAbbreviationConverter().Convert(name, typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void DockLayout_docks_the_panels_where_the_view_model_says()
        {
            var view = AppHost.OpenExample("DockLayout", "FirstLook");
            var panels = view.Find<RadDockLayout>().Single().Children.Cast<Grid>().ToList();

            // The dock positions of only the first three panels are checked, but every panel must
            // be visible.
            Assert.Equal(new[] { Dock.Top, Dock.Bottom, Dock.Left }, panels.Take(3).Select(RadDockLayout.GetDock));
            Assert.All(panels, p => Assert.True(p.IsVisible));
        }

        /// <summary>
        /// "top" in lower case must parse as well, so the text is matched without regard to case.
        /// </summary>
        [Theory]
        [InlineData("Left", Dock.Left)]
        [InlineData("top", Dock.Top)]
        [InlineData("Right", Dock.Right)]
        [InlineData("Bottom", Dock.Bottom)]
        public void Dock_texts_turn_into_dock_positions(string text, Dock dock)
        {
            Assert.Equal(dock, new StringToDockConverter().Convert(text, typeof(Dock), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void An_unknown_dock_text_is_an_error()
        {
            // Text that names no dock position must throw, not fall back to a default position.
            Assert.Throws<ArgumentException>(() => new StringToDockConverter().Convert("Middle", typeof(Dock), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void WrapLayout_holds_the_food_categories()
        {
            var layout = AppHost.OpenExample("WrapLayout", "FirstLook").Find<RadWrapLayout>().Single();

            Assert.Equal("Cakes", layout.Find<Label>().First().Text);
            Assert.All(layout.Children.Cast<RadBorder>(), b => Assert.Equal(new Microsoft.Maui.CornerRadius(25), b.CornerRadius));
        }

        [Fact]
        public void Path_figures_hold_their_geometries()
        {
            var paths = AppHost.OpenExample("Path", "Figures").Find<RadPath>().ToList();

            // Six paths are expected; the first is read as a line, the second as a star and the
            // fifth as a heart.
            Assert.Equal(6, paths.Count);
            var line = paths[0].Geometry.Figures.Single();
            Assert.Equal(new Point(0.8, 0.1), line.StartPoint);
            Assert.Equal(4, line.Segments.Count);
            var star = paths[1].Geometry.Figures.Single();
            Assert.Equal(new Point(0.5, 0), star.StartPoint);
            Assert.Equal(10, star.Segments.Count);
            // Ten segments, with the last line back at the start point, give the star a closed
            // outline of ten vertices.
            Assert.Equal(star.StartPoint, ((RadLineSegment)star.Segments[^1]).Point);
            // Every vertex must lie 0.2 to 0.5 from the centre (0.5, 0.5), rounded to six decimals
            // to absorb floating error; the start point (0.5, 0) lies exactly 0.5 away.
            Assert.All(star.Segments.Cast<RadLineSegment>(), s => Assert.InRange(Math.Round(Math.Abs(s.Point.Distance(new Point(0.5, 0.5))), 6), 0.2, 0.5));
            var heart = paths[4].Geometry.Figures.Single();
            // The heart uses two arc segments and closes with a line back to its start point.
            Assert.Equal(2, heart.Segments.OfType<RadArcSegment>().Count());
            Assert.Equal(heart.StartPoint, ((RadLineSegment)heart.Segments[^1]).Point);
        }

        [Fact]
        public void Restaurant_review_shows_its_ratings()
        {
            var ratings = AppHost.OpenExample("Rating", "RestaurantReview").Find<RadShapeRating>().ToList();

            // The ratings must appear in this order of values and all be read-only.
            Assert.Equal(new[] { 4d, 5, 4, 4, 3 }, ratings.Select(r => r.Value));
            Assert.All(ratings, r => Assert.True(r.IsReadOnly));
        }
    }
}
