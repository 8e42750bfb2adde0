/*
 * Drives the input examples (check boxes, a combo box form, entries, masked entries and numeric
 * inputs) and checks the state their controls and view models reach, plus the text they write
 * through AppHost.Output, whose expected lines start with "alert". Each test opens a fresh example
 * and gets its controls with Find in the order they sit in the visual tree. It then picks controls
 * by index, so reordering controls in an example's XAML changes which control each index reaches.
 */
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;
using Xunit;

namespace QSF.Tests
{
    public class InputTests
    {
        [Fact]
        public void CheckBox_saves_the_settings_ticked_in_its_boxes()
        {
            var view = AppHost.OpenExample("CheckBox", "FirstLook");
            var boxes = view.Find<RadCheckBox>().ToList();

            // Box 0 starts indeterminate (null, see the next test). Ticking box 2 alone turns it
            // true, so the other option under that heading must already be ticked.
            boxes[2].IsChecked = true;

            Assert.True(boxes[0].IsChecked);
            // The expected message lists four settings, all "on". It therefore also depends on
            // boxes 3 to 5 starting ticked, as the next test shows for box 3.
            var output = AppHost.Output(() => view.Click("Save Settings"));
            Assert.Equal("alert Settings saved: E-mails when someone follows me: on; e-mails when someone sends me a message: on; "
                + "only friends can see my posts: on; only friends can see my photos: on.\n", output);
        }

        [Fact]
        public void CheckBox_heading_follows_its_two_options_and_sets_them()
        {
            var boxes = AppHost.OpenExample("CheckBox", "FirstLook").Find<RadCheckBox>().ToList();
            // Null is the mixed state of a three-state box: one of its options is ticked and the
            // other is not.
            Assert.Null(boxes[0].IsChecked);
            Assert.True(boxes[3].IsChecked);

            // Unticking the heading pushes false down to both of its options, boxes 4 and 5.
            boxes[3].IsChecked = false;
            Assert.Equal(new bool?[] { false, false }, new[] { boxes[4].IsChecked, boxes[5].IsChecked });

            // With exactly one option ticked, the heading goes back to mixed. Ticking the second
            // option makes it true again.
            boxes[5].IsChecked = true;
            Assert.Null(boxes[3].IsChecked);

            boxes[4].IsChecked = true;
            Assert.True(boxes[3].IsChecked);
        }

        [Fact]
        public void ComboBox_takes_the_choices_and_opens_the_search_popup_on_each_press()
        {
            var view = AppHost.OpenExample("ComboBox", "FirstLook");
            var viewModel = (Examples.ComboBoxControl.FirstLookExample.FirstLookViewModel)view.BindingContext;
            var comboBoxes = view.Find<RadComboBox>().ToList();
            // The popup is not a child in the tree. It is attached to a border, so the last border
            // that carries a popup is searched for and the popup is read from it.
            var popup = RadPopup.GetPopup(view.Find<RadBorder>().Last(b => RadPopup.GetPopup(b) != null));

            comboBoxes[0].SelectedIndex = 1;
            comboBoxes[2].SelectedIndex = 2;
            view.Click("Find Jobs");

            // The middle box was never touched, so its index stays -1, meaning no selection.
            Assert.Equal((1, -1, 2), (viewModel.SelectedSkillIndex, viewModel.SelectedJobTypeIndex, viewModel.SelectedTimeIndex));
            Assert.True(popup.IsOpen);
            // Closing the popup from the control side must clear the view model flag. Only then
            // does the second press show a real reopen, rather than a flag that was never reset.
            popup.IsOpen = false;
            Assert.False(viewModel.IsJobSearchNotificationOpen);
            view.Click("Find Jobs");
            Assert.True(popup.IsOpen);
        }

        [Theory]
        [InlineData("secret", "alert Subscribe: ann@example.com is subscribed to our monthly newsletter.\n")]
        [InlineData("secreT", "alert Subscribe: The passwords do not match.\n")]
        [InlineData("", "alert Subscribe: Please fill in all fields.\n")]
        public void Entry_subscribes_the_address_typed_when_the_passwords_match(string repeatPassword, string message)
        {
            var view = AppHost.OpenExample("Entry", "FirstLook");
            var entries = view.Find<RadEntry>().ToList();

            // Entry order is name, e-mail, password, repeated password.
            entries[0].Text = "ann";
            entries[1].Text = "ann@example.com";
            entries[2].Text = "secret";
            entries[3].Text = repeatPassword;

            Assert.Equal(message, AppHost.Output(() => view.Click("Subscribe")));
        }

        [Fact]
        public void MaskedEntry_submits_the_values_typed()
        {
            var view = AppHost.OpenExample("MaskedEntry", "FirstLook");
            var viewModel = (Examples.MaskedEntryControl.FirstLookExample.FirstLookViewModel)view.BindingContext;
            var entries = view.Find<RadMaskedEntryBase>().ToList();

            entries[0].Value = "ann@example.com";
            entries[1].Value = "(415)-555-2671";
            entries[2].Value = "192.168.0.1";
            entries[3].Value = "1234-567";
            entries[4].Value = "12.5";

            // The text "12.5" typed into the fifth masked entry reaches the view model as the
            // decimal 12.5.
            Assert.Equal(12.5m, viewModel.Currency);
            var output = AppHost.Output(() => view.Click("Submit"));
            // Only the prefix is compared, so the format of the total cost is not pinned by this
            // test.
            Assert.StartsWith("alert Survey submitted: Thank you! E-mail: ann@example.com; phone: (415)-555-2671; IP address: 192.168.0.1; zip code: 1234-567; total cost: ", output);
        }

        [Fact]
        public void NumericInput_calculates_the_calories_from_the_values_typed()
        {
            var view = AppHost.OpenExample("NumericInput", "FirstLook");
            var inputs = view.Find<RadNumericInput>().ToList();

            inputs[0].Value = 40;
            inputs[1].Value = 180;
            inputs[2].Value = 6;
            inputs[3].Value = 4;
            // Index 1 picks the second segment, which feeds into the expected total below.
            view.Find<RadSegmentedControl>().Single().SelectedIndex = 1;
            view.Click("Calculate");

            // `?.` with `== true` skips labels whose Text is null, and Single fails if more than
            // one label starts with "Calories".
            Assert.Equal("Calories: 2478", view.Find<Label>().Single(l => l.Text?.StartsWith("Calories") == true).Text);
        }
    }
}
