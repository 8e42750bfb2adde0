/*
 * Holds the four fields of the newsletter sign-up form. The register command checks them and
 * answers each case with a message, storing nothing.
 */
using System.Windows.Input;
using QSF.ViewModels;

namespace QSF.Examples.EntryControl.FirstLookExample
{
    public class FirstLookViewModel : ExampleViewModel
    {
        private string username;
        private string emailAddress;
        private string password;
        private string repeatPassword;

        public FirstLookViewModel()
        {
            this.RegisterCommand = new Command(this.Register);
        }

        public string Username { get => this.username; set => this.UpdateValue(ref this.username, value); }

        public string EmailAddress { get => this.emailAddress; set => this.UpdateValue(ref this.emailAddress, value); }

        public string Password { get => this.password; set => this.UpdateValue(ref this.password, value); }

        public string RepeatPassword { get => this.repeatPassword; set => this.UpdateValue(ref this.repeatPassword, value); }

        public ICommand RegisterCommand { get; }

        private void Register()
        {
            // Name and e-mail must hold a non-space character, but the passwords need only be
            // non-empty, so a password made of spaces passes.
            if (string.IsNullOrWhiteSpace(this.Username) || string.IsNullOrWhiteSpace(this.EmailAddress)
                || string.IsNullOrEmpty(this.Password) || string.IsNullOrEmpty(this.RepeatPassword))
            {
                this.DisplayMessageAsync("Subscribe", "Please fill in all fields.");
            }
            else if (this.Password != this.RepeatPassword)
            {
                // The passwords are compared exactly, by ordinal value, so "Abc" and "abc" do not
                // match.
                this.DisplayMessageAsync("Subscribe", "The passwords do not match.");
            }
            else
            {
                // Reached only when all fields are filled and both passwords agree.
                this.DisplayMessageAsync("Subscribe", $"{this.EmailAddress} is subscribed to our monthly newsletter.");
            }
        }
    }
}
