/*
 * Holds the five masked fields of a survey form and a submit command that shows their current
 * values back in a message.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.ViewModels;

namespace QSF.Examples.MaskedEntryControl.FirstLookExample
{
    public class FirstLookViewModel : ExampleViewModel
    {
        private string email;
        private string phone;
        private string ip;
        private string zipCode;
        private decimal? currency;

        public FirstLookViewModel()
        {
            this.SubmitCommand = new Command(this.Submit);
        }

        public string Email { get => this.email; set => this.UpdateValue(ref this.email, value); }

        public string Phone { get => this.phone; set => this.UpdateValue(ref this.phone, value); }

        public string IP { get => this.ip; set => this.UpdateValue(ref this.ip, value); }

        public string ZipCode { get => this.zipCode; set => this.UpdateValue(ref this.zipCode, value); }

        public decimal? Currency { get => this.currency; set => this.UpdateValue(ref this.currency, value); }

        public ICommand SubmitCommand { get; }

        private void Submit()
        {
            // Submit only reads the fields; nothing is validated or stored. Currency uses the
            // current culture's currency format, and a null Currency prints as empty text.
            this.DisplayMessageAsync("Survey submitted",
                $"Thank you! E-mail: {this.Email}; phone: {this.Phone}; IP address: {this.IP}; zip code: {this.ZipCode}; total cost: {this.Currency:C}.");
        }
    }
}
