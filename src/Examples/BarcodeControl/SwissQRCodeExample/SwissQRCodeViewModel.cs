/*
 * Keeps the editable fields of a Swiss QR bill and rebuilds the QR payload, together with a
 * validation result, whenever one of them changes. Each public setter goes through Update, which
 * calls Build only when the stored value really changed. Build writes Value, ErrorMessage and
 * IsValid through UpdateValue, so those writes never start another build. The constructor runs
 * Build once, so the default fields already yield a payload.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using QSF.ViewModels;

namespace QSF.Examples.BarcodeControl.SwissQRCodeExample
{
	/// <summary>
	/// A Swiss QR bill: the payment's data, and the payload that the QR code shows, built as the Swiss
	/// Payment Standards lay it out (SPC, version 0200; one element per line).
	/// </summary>
	public class SwissQRCodeViewModel : ExampleViewModel
	{
		private string ibanText = "CH56 0483 5012 3456 7800 9";
		private string creditorName = "Robert Schneider AG";
		private string creditorStreet = "Rue du Lac";
		private string creditorHouseNumber = "1268";
		private string creditorZipCode = "2501";
		private string creditorCity = "Biel";
		private string creditorCountry = "CH";
		private string debtorName = "Pia-Maria Rutschmann-Schnyder";
		private string debtorStreet = "Grosse Marktgasse";
		private string debtorHouseNumber = "28";
		private string debtorZipCode = "9400";
		private string debtorCity = "Rorschach";
		private string debtorCountry = "CH";
		private string codeCurrency = "CHF";
		private decimal total = 1949.75m;
		private string unstructuredMessage = "Order of 15 June 2020";
		/// <summary>
		/// Outputs of Build only: their setters are private and bypass Update, so setting them
		/// cannot loop back into Build.
		/// </summary>
		private string value;
		private bool isValid;
		private string errorMessage;

		public SwissQRCodeViewModel()
		{
			// Without this call Value, IsValid and ErrorMessage would keep their defaults until
			// the first edit.
			this.Build();
		}

		public string IbanText { get => this.ibanText; set => this.Update(ref this.ibanText, value); }

		public string CreditorName { get => this.creditorName; set => this.Update(ref this.creditorName, value); }

		public string CreditorStreet { get => this.creditorStreet; set => this.Update(ref this.creditorStreet, value); }

		public string CreditorHouseNumber { get => this.creditorHouseNumber; set => this.Update(ref this.creditorHouseNumber, value); }

		public string CreditorZipCode { get => this.creditorZipCode; set => this.Update(ref this.creditorZipCode, value); }

		public string CreditorCity { get => this.creditorCity; set => this.Update(ref this.creditorCity, value); }

		public string CreditorCountry { get => this.creditorCountry; set => this.Update(ref this.creditorCountry, value); }

		public string DebtorName { get => this.debtorName; set => this.Update(ref this.debtorName, value); }

		public string DebtorStreet { get => this.debtorStreet; set => this.Update(ref this.debtorStreet, value); }

		public string DebtorHouseNumber { get => this.debtorHouseNumber; set => this.Update(ref this.debtorHouseNumber, value); }

		public string DebtorZipCode { get => this.debtorZipCode; set => this.Update(ref this.debtorZipCode, value); }

		public string DebtorCity { get => this.debtorCity; set => this.Update(ref this.debtorCity, value); }

		public string DebtorCountry { get => this.debtorCountry; set => this.Update(ref this.debtorCountry, value); }

		public string CodeCurrency { get => this.codeCurrency; set => this.Update(ref this.codeCurrency, value); }

		public decimal Total { get => this.total; set => this.Update(ref this.total, value); }

		public string UnstructuredMessage { get => this.unstructuredMessage; set => this.Update(ref this.unstructuredMessage, value); }

		/// <summary>The payload of the Swiss QR code.</summary>
		public string Value { get => this.value; private set => this.UpdateValue(ref this.value, value); }

		public bool IsValid { get => this.isValid; private set => this.UpdateValue(ref this.isValid, value); }

		public string ErrorMessage { get => this.errorMessage; private set => this.UpdateValue(ref this.errorMessage, value); }

		/// <summary>
		/// Rebuilds only when UpdateValue reports a change, so assigning the same value again costs
		/// nothing and raises no new payload.
		/// </summary>
		private void Update<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
		{
			if (this.UpdateValue(ref field, newValue, propertyName))
			{
				this.Build();
			}
		}

		private void Build()
		{
			// Normalises the IBAN before it is used: "ch56 0483 5012 3456 7800 9" becomes
			// "CH5604835012345678009", 21 characters, and a null IBAN becomes empty text.
			var iban = (this.IbanText ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
			// Header elements come first in fixed order, followed by the normalised IBAN, not the
			// text as typed.
			var lines = new List<string> { "SPC", "0200", "1", iban };
			// "S" marks a structured address, so seven elements follow: the marker, name, street,
			// house number, zip code, city and country.
			lines.AddRange(new[] { "S", this.CreditorName, this.CreditorStreet, this.CreditorHouseNumber, this.CreditorZipCode, this.CreditorCity, this.CreditorCountry });
			// Seven empty elements keep the positions of the block between the creditor and the
			// amount, so the later elements stay where a reader expects them.
			lines.AddRange(Enumerable.Repeat(string.Empty, 7));
			// Invariant culture with two decimals: 1949.75m gives "1949.75" and 5m gives "5.00",
			// never a comma separator.
			lines.AddRange(new[] { this.Total.ToString("0.00", CultureInfo.InvariantCulture), this.CodeCurrency });
			lines.AddRange(new[] { "S", this.DebtorName, this.DebtorStreet, this.DebtorHouseNumber, this.DebtorZipCode, this.DebtorCity, this.DebtorCountry });
			// "NON" with an empty element means no payment reference; the message follows, and
			// "EPD" closes the payload.
			lines.AddRange(new[] { "NON", string.Empty, this.UnstructuredMessage, "EPD" });
			// Each element is trimmed and null becomes empty text, so a cleared field still keeps
			// its line; elements are joined with CR LF.
			this.Value = string.Join("\r\n", lines.Select(line => line?.Trim() ?? string.Empty));

			// Runs after Value is set, so the payload is shown even when the data are invalid; the
			// first failing check sets the message.
			this.ErrorMessage = Validate(iban, this.CreditorName, this.CreditorZipCode, this.CreditorCity, this.CreditorCountry, this.CodeCurrency);
			// An empty message is the sole sign of success, so Validate must return empty text
			// when all checks pass.
			this.IsValid = this.ErrorMessage.Length == 0;
		}

		private static string Validate(string iban, string creditorName, string creditorZipCode, string creditorCity, string creditorCountry, string currency)
		{
			// Length, country prefix and character set are checked first, so the checksum below
			// only sees 21 letters and digits.
			if (iban.Length != 21 || !(iban.StartsWith("CH") || iban.StartsWith("LI")) || !iban.All(char.IsLetterOrDigit))
			{
				return "The IBAN must be a Swiss or Liechtenstein IBAN of 21 characters.";
			}

			// ISO 13616: the IBAN with its first four characters moved to the end, letters as 10 to 35, is 1 modulo 97.
			var digits = string.Concat((iban[4..] + iban[..4]).Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString(CultureInfo.InvariantCulture) : c.ToString()));
			// After the move and the letter conversion the number has more digits than a long can
			// hold, so BigInteger is used. Example: C becomes 12 and H 17, so a leading "CH56"
			// ends up as "121756" at the end.
			if (BigInteger.Parse(digits, CultureInfo.InvariantCulture) % 97 != 1)
			{
				return "The IBAN check digits are wrong.";
			}

			// Only the creditor's name, zip code, city and country are required; street, house
			// number and every debtor field may be blank.
			if (string.IsNullOrWhiteSpace(creditorName) || string.IsNullOrWhiteSpace(creditorZipCode) || string.IsNullOrWhiteSpace(creditorCity) || string.IsNullOrWhiteSpace(creditorCountry))
			{
				return "The creditor's name, zip code, city and country are required.";
			}

			// Currency is compared exactly, so "chf" or " CHF" fails even though Build trims the
			// payload.
			return currency == "CHF" || currency == "EUR" ? string.Empty : "The currency must be CHF or EUR.";
		}
	}
}
