/*
 * Describes one example and links back to its control, whose Name ExampleViewModel uses to build
 * type names.
 */
namespace QSF.Models
{
    public class ExampleInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string Icon { get; set; }

        public ControlInfo Control { get; set; }
    }
}
