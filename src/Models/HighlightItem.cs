/*
 * A highlight card's icon, text and link; an empty Url makes a tap on it do nothing.
 */
namespace QSF.Models
{
    public class HighlightItem
    {
        public string Icon { get; set; }

        public string DisplayText { get; set; }

        public string Url { get; set; }
    }
}
