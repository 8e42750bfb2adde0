using QSF.ViewModels;

namespace QSF.Examples.DockLayoutControl.FirstLookExample;

/// <summary>Which panels show, and where each is docked ("Left", "Top", "Right" or "Bottom"); the content panel fills the rest.</summary>
public class FirstLookViewModel : ExampleViewModel
{
    public bool IsTitlePanelVisible { get; set; } = true;

    public string TitlePanelDock { get; set; } = "Top";

    public bool IsNavigationPanelVisible { get; set; } = true;

    public string NavigationPanelDock { get; set; } = "Bottom";

    public bool IsListPanelVisible { get; set; } = true;

    public string ListPanelDock { get; set; } = "Left";

    public bool IsContentPanelVisible { get; set; } = true;
}
