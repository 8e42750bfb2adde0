/*
 * The four option flags are the only stored state, and each heading is computed from its two
 * options. Option setters go through UpdateOption, which reports the option's own change and then
 * its heading's, so the heading checkbox reads its state again. Heading setters write both options
 * in turn, and the save command shows the four flags in a message.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using QSF.ViewModels;

namespace QSF.Examples.CheckBoxControl.FirstLookExample;

/// <summary>
/// Privacy settings: each heading ("Receive E-mails when:", "Private Profile:") is checked when both of its
/// options are, unchecked when neither is and indeterminate (null) when one is; checking or unchecking a
/// heading does the same to both of its options.
/// </summary>
public class FirstLookViewModel : ExampleViewModel
{
    /// <summary>
    /// These start values leave ReceiveEmailsChecked indeterminate (true, false) and
    /// PrivateProfileChecked checked (true, true).
    /// </summary>
    private bool someoneFollowsChecked = true;
    private bool someoneSendsMessagesChecked;
    private bool onlyFriendsChecked = true;
    private bool onlyShowToFollowersChecked = true;

    public FirstLookViewModel()
    {
        this.SaveSettingsCommand = new Command(this.SaveSettings);
    }

    public bool? ReceiveEmailsChecked
    {
        get => Heading(this.SomeoneFollowsChecked, this.SomeoneSendsMessagesChecked);
        set
        {
            // A null from the heading checkbox changes nothing; only true or false is copied into
            // both options.
            if (value.HasValue)
            {
                this.SomeoneFollowsChecked = value.Value;
                // Each write notifies the heading, so going from (false, false) to true the
                // heading briefly reads null between the two writes, then true.
                this.SomeoneSendsMessagesChecked = value.Value;
            }
        }
    }

    public bool SomeoneFollowsChecked
    {
        get => this.someoneFollowsChecked;
        set => this.UpdateOption(ref this.someoneFollowsChecked, value, nameof(this.ReceiveEmailsChecked));
    }

    public bool SomeoneSendsMessagesChecked
    {
        get => this.someoneSendsMessagesChecked;
        set => this.UpdateOption(ref this.someoneSendsMessagesChecked, value, nameof(this.ReceiveEmailsChecked));
    }

    public bool? PrivateProfileChecked
    {
        get => Heading(this.OnlyFriendsChecked, this.OnlyShowToFollowersChecked);
        set
        {
            if (value.HasValue)
            {
                this.OnlyFriendsChecked = value.Value;
                this.OnlyShowToFollowersChecked = value.Value;
            }
        }
    }

    public bool OnlyFriendsChecked
    {
        get => this.onlyFriendsChecked;
        set => this.UpdateOption(ref this.onlyFriendsChecked, value, nameof(this.PrivateProfileChecked));
    }

    public bool OnlyShowToFollowersChecked
    {
        get => this.onlyShowToFollowersChecked;
        set => this.UpdateOption(ref this.onlyShowToFollowersChecked, value, nameof(this.PrivateProfileChecked));
    }

    public ICommand SaveSettingsCommand { get; }

    /// <summary>
    /// Equal options give their shared value and differing ones give null: (true, true) is true,
    /// and (true, false) is null.
    /// </summary>
    private static bool? Heading(bool first, bool second) => first == second ? first : null;

    private static string OnOff(bool value) => value ? "on" : "off";

    /// <summary>
    /// CallerMemberName fills propertyName with the calling option's name. The heading is raised
    /// only when UpdateValue reports a change, because its computed getter has no change of its own
    /// to report.
    /// </summary>
    private void UpdateOption(ref bool field, bool value, string headingName, [CallerMemberName] string propertyName = null)
    {
        if (this.UpdateValue(ref field, value, propertyName))
        {
            this.OnPropertyChanged(headingName);
        }
    }

    private void SaveSettings()
    {
        this.DisplayMessageAsync("Settings saved",
            $"E-mails when someone follows me: {OnOff(this.SomeoneFollowsChecked)}; " +
            $"e-mails when someone sends me a message: {OnOff(this.SomeoneSendsMessagesChecked)}; " +
            $"only friends can see my posts: {OnOff(this.OnlyFriendsChecked)}; " +
            $"only friends can see my photos: {OnOff(this.OnlyShowToFollowersChecked)}.");
    }
}
