/*
 * Supplies the list view with six fixed people. Each Person is read-only after construction, and
 * its colour is parsed once from a hex string.
 */
using System.Collections.Generic;
using Microsoft.Maui.Graphics;
using QSF.ViewModels;

namespace QSF.Examples.ListViewControl.FirstLookExample
{
    public class FirstLookViewModel : ExampleViewModel
    {
        public IList<Person> People { get; } = new List<Person>
        {
            new Person("Andrew Fuller", "Vice President, Sales", "12 Jan 2024", "#8660C5", true),
            new Person("Nancy Davolio", "Sales Representative", "03 Feb 2024", "#04A2AA", false),
            new Person("Janet Leverling", "Sales Representative", "17 Feb 2024", "#FF9040", true),
            new Person("Margaret Peacock", "Sales Representative", "02 Mar 2024", "#0E88F2", false),
            new Person("Steven Buchanan", "Sales Manager", "21 Mar 2024", "#DE2C2C", false),
            new Person("Laura Callahan", "Inside Sales Coordinator", "08 Apr 2024", "#FFAC3E", true),
        };
    }

    public class Person
    {
        public Person(string name, string information, string date, string color, bool isContrastStarIcon)
        {
            this.Name = name;
            this.Information = information;
            this.Date = date;
            // Color.FromArgb reads the "#RRGGBB" string, so "#8660C5" becomes a Color here rather
            // than on each binding.
            this.Color = Color.FromArgb(color);
            this.IsContrastStarIcon = isContrastStarIcon;
        }

        public string Name { get; }

        public string Information { get; }

        /// <summary>
        /// The date stays text and is shown as given; nothing parses or sorts it.
        /// </summary>
        public string Date { get; }

        public Color Color { get; }

        public bool IsContrastStarIcon { get; }
    }
}
