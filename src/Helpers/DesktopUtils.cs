using Microsoft.Maui.Controls;

namespace QSF.Helpers
{
    public enum MouseCursorType
    {
        Arrow,
        Hand,
    }

    public static class DesktopUtils
    {
        /// <summary>The mouse cursor shown over the element on a desktop.</summary>
        public static readonly BindableProperty MouseCursorTypeProperty =
            BindableProperty.CreateAttached("MouseCursorType", typeof(MouseCursorType), typeof(DesktopUtils), MouseCursorType.Arrow);
    }
}
