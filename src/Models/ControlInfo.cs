/*
 * Describes a catalog control, and owns its list of examples.
 */
using System.Collections.Generic;

namespace QSF.Models
{
    public class ControlInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string ShortDescription { get; set; }

        public string Icon { get; set; }

        public bool IsHighlighted { get; set; }

        /// <summary>
        /// Starts empty. ControlViewModel reads entry 0, so a control shown there needs at least
        /// one example.
        /// </summary>
        public IList<ExampleInfo> Examples { get; } = new List<ExampleInfo>();
    }
}
