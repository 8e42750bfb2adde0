/*
 * Lets a RadListView run a command on tap: each ItemTapped passes the tapped item to Command, or
 * does nothing while Command is null.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.DataControls;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample
{
    /// <summary>Runs Command with the item that is tapped in the list view it is attached to.</summary>
    public class ListViewItemTappedBehavior : Behavior<RadListView>
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewItemTappedBehavior));

        public ICommand Command
        {
            get => (ICommand)this.GetValue(CommandProperty);
            set => this.SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(RadListView bindable)
        {
            base.OnAttachedTo(bindable);
            // Copied here because BindingContextChanged fires only on later changes, and the
            // behavior does not inherit the list's context. Without this line, a context set
            // before attachment would never reach a Command binding.
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += (sender, e) => this.BindingContext = bindable.BindingContext;
            bindable.ItemTapped += (sender, e) => this.Command?.Execute(e.Item);
        }
    }
}
