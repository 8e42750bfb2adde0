/*
 * A Grid subclass with no members of its own, so it acts as Grid.
 */
using Microsoft.Maui.Controls;

namespace QSF.Layouts
{
    public class QGrid : Grid
    {
    }
}
