// Stand-in for the platform that hosts the app (a phone by default, a desktop with the argument "desktop"):
// it starts the app as a MAUI platform does and shows the page of its window by printing its element tree.
using System.Collections;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

DeviceInfo.UseIdiom(args.FirstOrDefault() == "desktop" ? DeviceIdiom.Desktop : DeviceIdiom.Phone);
var mauiApp = QSF.MauiProgram.CreateMauiApp();
var application = (IApplication)mauiApp.Services.GetService(typeof(IApplication));
var window = application.CreateWindow(null);
Print(window.Page, 0);

static void Print(IVisualTreeElement element, int depth)
{
    var line = new string(' ', depth * 2) + element.GetType().Name;
    foreach (var name in new[] { "Text", "Placeholder", "Header", "Value", "FormattedText", "IsChecked" })
    {
        var value = element.GetType().GetProperty(name)?.GetValue(element);
        if (value != null && value.ToString().Length > 0)
        {
            line += $" {name}=\"{value}\"";
        }
    }

    if (element.GetType().GetProperty("ItemsSource")?.GetValue(element) is IEnumerable items)
    {
        line += $" items={items.Cast<object>().Count()}";
    }

    if (element is IGestureRecognizer)
    {
        return;
    }

    Console.WriteLine(line);
    foreach (var child in element.GetVisualChildren())
    {
        Print(child, depth + 1);
    }
}
