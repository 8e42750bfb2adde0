using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using QSF.ViewModels;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.DataControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QSF.Tests
{
    /// <summary>Starts the app as the platform does and drives it through its own pages.</summary>
    public static class AppHost
    {
        /// <summary>
        /// Each call builds the app anew, so no test sees pages or state left by another. A default
        /// idiom means none was given, so it falls back to phone.
        /// </summary>
        public static NavigationPage Start(DeviceIdiom idiom = default)
        {
            // DeviceInfo is process-wide, which is one reason the assembly turns off parallel test
            // runs.
            DeviceInfo.UseIdiom(idiom == default ? DeviceIdiom.Phone : idiom);
            var application = (IApplication)MauiProgram.CreateMauiApp().Services.GetService(typeof(IApplication));
            // The cast assumes the window's root page is a NavigationPage. Any other root throws
            // InvalidCastException.
            return (NavigationPage)application.CreateWindow(null).Page;
        }

        public static IEnumerable<T> Find<T>(this IVisualTreeElement element) => element.GetVisualTreeDescendants().OfType<T>();

        /// <summary>
        /// Single throws unless exactly one element has that text. A type without a Text property
        /// makes GetProperty return null, and the call then throws.
        /// </summary>
        public static T FindText<T>(this IVisualTreeElement element, string text)
            where T : Element => element.Find<T>().Single(e => (string)e.GetType().GetProperty("Text").GetValue(e) == text);

        /// <summary>Taps a control in the phone's list, then an example in the control view; returns the example's view.</summary>
        public static View OpenExample(string controlName, string exampleName)
        {
            var navigation = Start();
            var controls = navigation.CurrentPage.Find<RadListView>().Single();
            controls.TapItem(controls.ItemsSource.Cast<Models.ControlInfo>().Single(c => c.Name == controlName));
            // Takes the first such control on the page, which must be the example list.
            var examples = navigation.CurrentPage.Find<NonVirtualizedItemsControl>().First();
            examples.TapItem(examples.ItemsSource.Cast<Models.ExampleInfo>().Single(e => e.Name == exampleName));
            return ExampleView(navigation.CurrentPage);
        }

        /// <summary>The example view that the page shows: the view whose view model holds it as its Content.</summary>
        public static View ExampleView(Page page) => page.Find<View>().Single(v => (v.BindingContext as ExampleViewModel)?.Content == v);

        /// <summary>
        /// Console.Out is shared by the whole process. It is put back in the finally even when the
        /// action throws, and parallel runs would mix their output.
        /// </summary>
        public static string Output(Action action)
        {
            var writer = new StringWriter();
            var original = Console.Out;
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }

            return writer.ToString();
        }

        public static void Click(this IVisualTreeElement element, string text) => element.FindText<Button>(text).SendClicked();
    }
}
