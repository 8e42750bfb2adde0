using Microsoft.Maui.Controls;

namespace QSF.Layouts
{
    /// <summary>Arranges its children side by side in columns of equal width, Spacing apart.</summary>
    public class UniformLayout : StackBase
    {
    }
}
