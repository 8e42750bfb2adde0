/*
 * Collects four rule choices, one per column of an orders table, and applies them as conditional
 * formats to a new orders workbook, using ClosedXML. The command first parses the two typed
 * values, the discount threshold and the price rank, and stops with a message if either is
 * unusable. It then adds one format to the data rows of each of the first four columns: clients,
 * shipping term, discount and price. Finally it saves and opens the file.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using ClosedXML.Excel;
using Microsoft.Maui.Controls;
using QSF.ViewModels;

namespace QSF.Examples.SpreadProcessingControl.ConditionalFormattingExample
{
    /// <summary>The orders table with four conditional formats, one per column, as the rules chosen say.</summary>
    public class ConditionalFormattingViewModel : ExampleViewModel
    {
        public const string FileName = "SpreadProcessingConditionalFormatting.xlsx";

        private string selectedClientsRule;
        private string selectedShippingTerm;
        private string selectedDiscountComparison;
        private string discountThreshold = "0.1";
        private string selectedPriceFilter;
        private string priceRank = "3";

        public ConditionalFormattingViewModel()
        {
            // Every selection starts at the first entry of its list, so no picker opens empty.
            this.selectedClientsRule = this.ClientsRules[0];
            this.selectedShippingTerm = this.ShippingTerms[0];
            this.selectedDiscountComparison = this.DiscountComparisonOperators[0];
            this.selectedPriceFilter = this.PriceFilters[0];
            this.ViewFormattedDocumentCommand = new Command(this.ViewFormattedDocument);
        }

        public IList<string> ClientsRules { get; } = new[] { "Duplicate", "Unique" };

        public string SelectedClientsRule { get => this.selectedClientsRule; set => this.UpdateValue(ref this.selectedClientsRule, value); }

        public IList<string> ShippingTerms { get; } = new[] { "Air", "Sea", "Ground" };

        public string SelectedShippingTerm { get => this.selectedShippingTerm; set => this.UpdateValue(ref this.selectedShippingTerm, value); }

        public IList<string> DiscountComparisonOperators { get; } = new[] { "Greater than", "Less than", "Equal to" };

        public string SelectedDiscountComparison { get => this.selectedDiscountComparison; set => this.UpdateValue(ref this.selectedDiscountComparison, value); }

        public string DiscountThreshold { get => this.discountThreshold; set => this.UpdateValue(ref this.discountThreshold, value); }

        public IList<string> PriceFilters { get; } = new[] { "Top", "Bottom" };

        public string SelectedPriceFilter { get => this.selectedPriceFilter; set => this.UpdateValue(ref this.selectedPriceFilter, value); }

        public string PriceRank { get => this.priceRank; set => this.UpdateValue(ref this.priceRank, value); }

        public ICommand ViewFormattedDocumentCommand { get; }

        private void ViewFormattedDocument()
        {
            // Invariant parsing: "0.1" is accepted, while "0,1" is rejected because
            // NumberStyles.Float does not allow a thousands separator.
            if (!double.TryParse(this.DiscountThreshold, NumberStyles.Float, CultureInfo.InvariantCulture, out var threshold))
            {
                this.DisplayMessageAsync("Conditional Formatting", $"The discount \"{this.DiscountThreshold}\" is not a number.");
                return;
            }

            // Zero, negative and fractional ranks are rejected here, so the top or bottom rule
            // always gets at least one item.
            if (!int.TryParse(this.PriceRank, NumberStyles.Integer, CultureInfo.InvariantCulture, out var rank) || rank < 1)
            {
                this.DisplayMessageAsync("Conditional Formatting", $"The rank \"{this.PriceRank}\" is not a whole number from 1 up.");
                return;
            }

            using var workbook = SpreadProcessingData.CreateOrdersWorkbook();
            var sheet = workbook.Worksheet(1);
            // The data rows start at row 2, below the header row, so the last row is the order
            // count plus one; 20 orders give rows 2 to 21.
            var last = SpreadProcessingData.Orders.Count + 1;

            var clients = sheet.Range(2, 1, last, 1).AddConditionalFormat();
            (this.SelectedClientsRule == "Unique" ? clients.WhenIsUnique() : clients.WhenIsDuplicate()).Fill.SetBackgroundColor(XLColor.LightGreen);

            // The term is wrapped in double quotes so the rule compares against the text "Air"
            // rather than reading Air as a formula name.
            sheet.Range(2, 2, last, 2).AddConditionalFormat().WhenEquals($"\"{this.SelectedShippingTerm}\"").Fill.SetBackgroundColor(XLColor.LightBlue);

            var discounts = sheet.Range(2, 3, last, 3).AddConditionalFormat();
            // Any text other than the two listed operators falls to "greater than", so the first
            // entry in the list is also the fallback.
            var discountStyle = this.SelectedDiscountComparison switch
            {
                "Less than" => discounts.WhenLessThan(threshold),
                "Equal to" => discounts.WhenEquals(threshold),
                _ => discounts.WhenGreaterThan(threshold),
            };
            discountStyle.Fill.SetBackgroundColor(XLColor.LightSalmon);

            // XLTopBottomType.Items makes the rank a count of cells, not a percentage, so rank 3
            // marks the three highest or lowest prices.
            var prices = sheet.Range(2, 4, last, 4).AddConditionalFormat();
            (this.SelectedPriceFilter == "Bottom" ? prices.WhenIsBottom(rank, XLTopBottomType.Items) : prices.WhenIsTop(rank, XLTopBottomType.Items)).Fill.SetBackgroundColor(XLColor.Gold);

            SpreadProcessingData.SaveAndOpenAsync(workbook, FileName);
        }
    }
}
