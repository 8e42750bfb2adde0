/*
 * Opens barcode examples by tapping through the app's phone navigation and checks the RadBarcode
 * controls they show. For the gallery examples it checks each barcode's symbology type name and
 * value. For the Swiss QR code example it checks the bill's text lines, the barcode's validity and
 * error message, and how changes to the view model reach the barcode or the view model's own
 * validation.
 */
using QSF.Examples.BarcodeControl.SwissQRCodeExample;
using Telerik.Maui.Controls;
using Xunit;

namespace QSF.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// Each expected string joins "SymbologyTypeName:Value" pairs with "|" in visual-tree
        /// order, so barcodes shown in another order also fail the test.
        /// </summary>
        [Theory]
        [InlineData("Barcode1DGallery", "Code128:Telerik UI for .NET MAUI|Code39:TELERIK-MAUI|Codabar:A40156B|EAN13:5901234123457|UPCA:036000291452")]
        [InlineData("BoardingPass", "QRCode:Mrs Nora Fielding SOF LIS S7 129 12C 06 June 2018 6:30 pm 12 36")]
        [InlineData("SpecialOffer", "Codabar:38000106")]
        public void Example_opens_with_its_barcodes(string example, string expected)
        {
            var view = AppHost.OpenExample("Barcode", example);

            var barcodes = view.Find<RadBarcode>().Select(b => b.Symbology.GetType().Name + ":" + b.Value);
            Assert.Equal(expected, string.Join("|", barcodes));
        }

        [Fact]
        public void Swiss_qr_code_shows_the_bill_built_from_the_view_models_data()
        {
            var view = AppHost.OpenExample("Barcode", "SwissQRCode");
            var viewModel = (SwissQRCodeViewModel)view.BindingContext;
            var barcode = view.Find<RadBarcode>().Single();

            Assert.IsType<SwissQRCode>(barcode.Symbology);
            Assert.True(barcode.IsValid);
            var lines = barcode.Value.Split("\r\n");
            Assert.Equal(new[] { "SPC", "0200", "1", "CH5604835012345678009", "S", "Robert Schneider AG" }, lines[..6]);
            Assert.Equal(new[] { "1949.75", "CHF", "S", "Pia-Maria Rutschmann-Schnyder" }, lines[18..22]);
            Assert.Equal(new[] { "NON", "", "Order of 15 June 2020", "EPD" }, lines[^4..]);
            Assert.Equal(31, lines.Length);
            // Either decimal separator is accepted, so the label check holds whichever separator
            // its formatting produces.
            Assert.Contains(view.Find<Microsoft.Maui.Controls.Label>(), l => l.Text == "1949.75" || l.Text == "1949,75");

            // The barcode is read again without reopening the example, so the new total must reach
            // it, and 20.5 must appear with two decimals as "20.50".
            viewModel.Total = 20.5m;
            Assert.Equal("20.50", barcode.Value.Split("\r\n")[18]);
        }

        /// <summary>
        /// The first IBAN differs from the valid one in the bill only in its check digits (57
        /// instead of 56); the second is a German IBAN of 22 characters and must fail the country
        /// and length rule with that message.
        /// </summary>
        [Theory]
        [InlineData("CH5704835012345678009", "The IBAN check digits are wrong.")]
        [InlineData("DE89370400440532013000", "The IBAN must be a Swiss or Liechtenstein IBAN of 21 characters.")]
        public void Swiss_qr_code_with_a_wrong_iban_is_not_valid(string iban, string message)
        {
            var view = AppHost.OpenExample("Barcode", "SwissQRCode");
            var barcode = view.Find<RadBarcode>().Single();

            ((SwissQRCodeViewModel)view.BindingContext).IbanText = iban;

            Assert.False(barcode.IsValid);
            Assert.Equal(message, barcode.ErrorMessage);
        }

        [Fact]
        public void Swiss_qr_code_without_a_creditor_name_is_not_valid()
        {
            var viewModel = (SwissQRCodeViewModel)AppHost.OpenExample("Barcode", "SwissQRCode").BindingContext;

            // A name of only whitespace counts as missing; this case checks the view model's own
            // IsValid and ErrorMessage, not the barcode's.
            viewModel.CreditorName = " ";

            Assert.False(viewModel.IsValid);
            Assert.Contains("name", viewModel.ErrorMessage);
        }
    }
}
