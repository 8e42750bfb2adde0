/*
 * Treats every VisualElement class in the app assembly that has a non-public instance
 * InitializeComponent as a XAML-backed view or page. It checks that each one can be created and
 * gets visual children. The count test expects 34 such classes, so it fails whenever one is added
 * or removed until the number is updated.
 */
using System.Reflection;
using Microsoft.Maui.Controls;
using Xunit;

namespace QSF.Tests
{
    public class ViewsLoadTests
    {
        public static TheoryData<string> ViewTypes()
        {
            var data = new TheoryData<string>();
            foreach (var type in typeof(App).Assembly.GetTypes().Where(t => typeof(VisualElement).IsAssignableFrom(t)
                && t.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic) != null))
            {
                // The theory data holds full type names rather than Type objects, and each case
                // looks its type up again in the app assembly.
                data.Add(type.FullName);
            }

            return data;
        }

        [Fact]
        public void Every_view_and_page_class_of_the_app_is_listed()
        {
            Assert.Equal(34, ViewTypes().Count);
        }

        [Theory]
        [MemberData(nameof(ViewTypes))]
        public void Each_view_loads_its_xaml_inside_the_app(string typeName)
        {
            // The app is started first so every view is built inside a running app.
            AppHost.Start();
            var view = (VisualElement)Activator.CreateInstance(typeof(App).Assembly.GetType(typeName));
            Assert.NotEmpty(view.GetVisualChildren());
        }
    }
}
