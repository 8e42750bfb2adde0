/*
 * Supplies the data grid with eight fixed people. Each Person is set once by its constructor and
 * is read-only after that; its flag image name is derived from the country, not stored.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.DataGridControl.FirstLookExample
{
    public class FirstLookViewModel : ExampleViewModel
    {
        /// <summary>
        /// Ids run 1 to 8 in list order, and several people share a country, so their flags repeat.
        /// </summary>
        public IList<Person> People { get; } = new List<Person>
        {
            new Person(1, "Anna Petrova", "+359 888 123 456", true, "Bulgaria"),
            new Person(2, "Georgi Ivanov", "+359 877 654 321", false, "Bulgaria"),
            new Person(3, "Emma Schmidt", "+49 151 2345 6789", true, "Germany"),
            new Person(4, "Lukas Weber", "+49 160 9876 5432", true, "Germany"),
            new Person(5, "Olivia Brown", "+44 7700 900123", false, "United Kingdom"),
            new Person(6, "Jack Wilson", "+44 7700 900456", true, "United Kingdom"),
            new Person(7, "Sofia Rossi", "+39 312 345 6789", false, "Italy"),
            new Person(8, "Noah Miller", "+1 415 555 2671", true, "United States"),
        };
    }

    public class Person
    {
        public Person(int id, string fullName, string phoneNumberWithCountryCode, bool isMember, string countryName)
        {
            this.Id = id;
            this.FullName = fullName;
            this.PhoneNumberWithCountryCode = phoneNumberWithCountryCode;
            this.IsMember = isMember;
            this.CountryName = countryName;
        }

        public int Id { get; }

        public string FullName { get; }

        public string PhoneNumberWithCountryCode { get; }

        public bool IsMember { get; }

        public string CountryName { get; }

        /// <summary>
        /// Lower-cases the country and swaps spaces for underscores, so "United Kingdom" gives
        /// "flag_united_kingdom.png". A null country throws here.
        /// </summary>
        public string CountryFlag => "flag_" + this.CountryName.ToLowerInvariant().Replace(' ', '_') + ".png";
    }
}
