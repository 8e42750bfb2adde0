// Stand-in for .NET MAUI's application, window, pages and page navigation (push and pop with
// appearing and disappearing). An alert is printed on standard output instead of being shown.
namespace Microsoft.Maui
{
    public interface IActivationState
    {
    }

    public interface IApplication
    {
        Microsoft.Maui.Controls.Window CreateWindow(IActivationState activationState);
    }
}

namespace Microsoft.Maui.Controls
{
    public class Application : Element, IApplication, IResourcesProvider
    {
        private readonly List<Window> windows = new();
        private ResourceDictionary resources;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; set; }

        public ResourceDictionary Resources
        {
            get => this.resources ??= new ResourceDictionary();
            set => this.resources = value;
        }

        public IReadOnlyList<Window> Windows => this.windows;

        protected virtual Window CreateWindow(IActivationState activationState) => throw new NotImplementedException();

        Window IApplication.CreateWindow(IActivationState activationState)
        {
            var window = this.CreateWindow(activationState);
            this.windows.Add(window);
            this.AddLogicalChild(window);
            window.Page?.SendAppearing();
            return window;
        }
    }

    public class Window : Element
    {
        public static readonly BindableProperty PageProperty = BindableProperty.Create(nameof(Page), typeof(Page), typeof(Window), propertyChanged: OnChildChanged);

        public Window(Page page)
        {
            this.Page = page;
        }

        public Page Page { get => (Page)this.GetValue(PageProperty); set => this.SetValue(PageProperty, value); }
    }

    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }

        Task PushAsync(Page page);

        Task<Page> PopAsync();
    }

    public class Page : VisualElement
    {
        /// <summary>
        /// A page that is neither a NavigationPage nor the child of one gets null here. Every MAUI
        /// page has a Navigation object.
        /// </summary>
        public INavigation Navigation => this.Parent is NavigationPage navigationPage ? navigationPage : (this as NavigationPage);

        public Task DisplayAlert(string title, string message, string cancel)
        {
            Console.WriteLine($"alert {title}: {message}");
            return Task.CompletedTask;
        }

        internal void SendAppearing() => this.OnAppearing();

        internal void SendDisappearing() => this.OnDisappearing();

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), propertyChanged: OnChildChanged);

        public View Content { get => (View)this.GetValue(ContentProperty); set => this.SetValue(ContentProperty, value); }
    }

    public class NavigationPage : Page, INavigation
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);

        private readonly List<Page> stack = new();

        public NavigationPage(Page root)
        {
            this.stack.Add(root);
            this.AddLogicalChild(root);
        }

        public Page CurrentPage => this.stack[^1];

        public IReadOnlyList<Page> NavigationStack => this.stack;

        /// <summary>
        /// This stub accepts a page that already has a parent or is already on the stack. MAUI's
        /// NavigationPage rejects such a page with an exception.
        /// </summary>
        public Task PushAsync(Page page)
        {
            this.CurrentPage.SendDisappearing();
            this.stack.Add(page);
            this.AddLogicalChild(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            var page = this.CurrentPage;
            if (this.stack.Count > 1)
            {
                page.SendDisappearing();
                this.stack.RemoveAt(this.stack.Count - 1);
                this.RemoveLogicalChild(page);
                this.CurrentPage.SendAppearing();
            }

            return Task.FromResult(page);
        }
    }
}

namespace Microsoft.Maui.Controls.PlatformConfiguration
{
    public sealed class iOS
    {
    }
}

namespace Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific
{
    public static class Page
    {
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.CreateAttached("UseSafeArea", typeof(bool), typeof(Page), false);
    }
}

namespace Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific
{
    public static class Application
    {
    }
}

namespace Microsoft.Maui.Layouts
{
    public interface ILayoutManager
    {
    }
}

namespace Microsoft.Maui.Controls.Xaml
{
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly | AttributeTargets.Module)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions options)
        {
            this.XamlCompilationOptions = options;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; }
    }
}
