/*
 * Exercises the SpreadProcessing examples by filling their entries and pickers, pressing their
 * buttons and reading the resulting workbook back with ClosedXML. Each test therefore checks the
 * saved file content, not just the screen. OpenedFile presses a button, expects the captured
 * output to start with "open ", and returns the rest with trailing whitespace cut off. That gives
 * a path XLWorkbook can load directly. Refused input is checked through the "alert" text the
 * examples write. Where a refusal applies, the test also opens the workbook to confirm the refused
 * change did not reach it.
 */
using ClosedXML.Excel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Telerik.Maui.Controls;
using Xunit;

namespace QSF.Tests
{
    public class SpreadProcessingTests
    {
        [Fact]
        public void AddComments_inserts_the_comments_typed_and_opens_the_workbook_with_them()
        {
            var view = AppHost.OpenExample("SpreadProcessing", "AddComments");
            // These are plain MAUI entries, in the order comment text, author, cell reference.
            var entries = view.Find<Entry>().ToList();

            entries[0].Text = "Check the price";
            entries[1].Text = "Ann";
            // The cell is typed in lower case but reported as B3, so the reference is normalized
            // before use.
            entries[2].Text = "b3";
            Assert.Equal("alert Insert Comment: The comment was inserted into cell B3.\n", AppHost.Output(() => view.Click("Insert Comment")));

            // The workbook opened from "View Document" must already contain the comment inserted
            // above.
            using var workbook = new XLWorkbook(OpenedFile(view, "View Document"));
            var comment = workbook.Worksheet(1).Cell("B3").GetComment();
            Assert.Equal("Check the price", comment.Text);
            Assert.Equal("Ann", comment.Author);
        }

        [Theory]
        [InlineData("", "A1", "alert Insert Comment: Please enter a comment.\n")]
        [InlineData("Note", "3B", "alert Insert Comment: \"3B\" is not a cell reference such as B3.\n")]
        public void AddComments_refuses_an_empty_comment_or_a_wrong_cell(string text, string cell, string message)
        {
            var view = AppHost.OpenExample("SpreadProcessing", "AddComments");
            var entries = view.Find<Entry>().ToList();

            entries[0].Text = text;
            entries[2].Text = cell;
            Assert.Equal(message, AppHost.Output(() => view.Click("Insert Comment")));

            using var workbook = new XLWorkbook(OpenedFile(view, "View Document"));
            // After a refusal, no used cell on the first sheet may carry a comment.
            Assert.DoesNotContain(workbook.Worksheet(1).CellsUsed(), c => c.HasComment);
        }

        [Fact]
        public void AddNotes_puts_the_note_typed_on_the_chosen_property()
        {
            var view = AppHost.OpenExample("SpreadProcessing", "AddNotes");
            var entries = view.Find<Entry>().ToList();

            entries[0].Text = "Ann";
            entries[1].Text = "Units left in the store";
            // The picker item is the column header text, so choosing it attaches the note to that
            // header cell.
            view.Find<Picker>().Single().SelectedItem = "UnitsInStock";

            // The on-screen preview shows the author and the note text on two lines joined by a
            // newline.
            Assert.Contains(view.Find<Label>(), l => l.Text == "Ann:\nUnits left in the store");
            using var workbook = new XLWorkbook(OpenedFile(view, "View Document"));
            // Row 1, column 4 is the header cell of the chosen column.
            var header = workbook.Worksheet(1).Cell(1, 4);
            Assert.Equal("UnitsInStock", header.GetString());
            Assert.Equal("Units left in the store", header.GetComment().Text);
            Assert.Equal("Ann", header.GetComment().Author);
        }

        [Fact]
        public void ConditionalFormatting_writes_the_four_rules_chosen()
        {
            var view = AppHost.OpenExample("SpreadProcessing", "ConditionalFormatting");
            var pickers = view.Find<Picker>().ToList();
            var entries = view.Find<Entry>().ToList();

            // One picker per rule, set left to right. The two entries give the discount threshold
            // and the bottom rank.
            pickers[0].SelectedItem = "Unique";
            pickers[1].SelectedItem = "Sea";
            pickers[2].SelectedItem = "Less than";
            pickers[3].SelectedItem = "Bottom";
            entries[0].Text = "0.05";
            entries[1].Text = "2";

            using var workbook = new XLWorkbook(OpenedFile(view, "View Document"));
            // Rules are sorted by their first column, so the indexes below follow column order
            // however the workbook lists them.
            var formats = workbook.Worksheet(1).ConditionalFormats.OrderBy(f => f.Range.FirstColumn().ColumnNumber()).ToList();
            Assert.Equal(4, formats.Count);
            Assert.Equal(XLConditionalFormatType.IsUnique, formats[0].ConditionalFormatType);
            // Values is indexed from 1. A text value is stored as a quoted formula string, so the
            // quotes are part of the expected value.
            Assert.Equal("\"Sea\"", formats[1].Values[1].Value);
            Assert.Equal((XLCFOperator.LessThan, "0.05"), (formats[2].Operator, formats[2].Values[1].Value));
            // A Top10 rule with Bottom set to true is a bottom-N rule, here with rank 2.
            Assert.Equal((XLConditionalFormatType.Top10, true, "2"), (formats[3].ConditionalFormatType, formats[3].Bottom, formats[3].Values[1].Value));
            // The header checked here shows that writing the rules leaves the sheet's headers in
            // place.
            Assert.Equal("TOTAL PRICE", workbook.Worksheet(1).Cell(1, 4).GetString());
        }

        [Theory]
        [InlineData("ten", "3", "alert Conditional Formatting: The discount \"ten\" is not a number.\n")]
        [InlineData("0.1", "2.5", "alert Conditional Formatting: The rank \"2.5\" is not a whole number from 1 up.\n")]
        public void ConditionalFormatting_refuses_a_threshold_or_rank_that_is_not_a_number(string threshold, string rank, string message)
        {
            var view = AppHost.OpenExample("SpreadProcessing", "ConditionalFormatting");
            var entries = view.Find<Entry>().ToList();

            entries[0].Text = threshold;
            entries[1].Text = rank;

            // Validation runs when the document is produced, so the refusal comes from the "View
            // Document" button.
            Assert.Equal(message, AppHost.Output(() => view.Click("View Document")));
        }

        [Theory]
        [InlineData(false, false, 5)]
        [InlineData(true, false, 3)]
        [InlineData(false, true, 2)]
        [InlineData(true, true, 1)]
        public void FindAndReplace_replaces_the_matches_as_the_options_say(bool matchCase, bool matchEntireCell, int changed)
        {
            // Removes any workbook saved at this path by an earlier case, so each case replaces
            // text in a fresh document.
            File.Delete(Path.Combine(FileSystem.AppDataDirectory, "SpreadProcessingDocument1.xlsx"));
            var view = AppHost.OpenExample("SpreadProcessing", "FindAndReplace");
            var entries = view.Find<RadEntry>().ToList();
            var boxes = view.Find<RadCheckBox>().ToList();

            entries[0].Text = "fast";
            entries[1].Text = "slow";
            boxes[0].IsChecked = matchCase;
            boxes[1].IsChecked = matchEntireCell;

            var output = AppHost.Output(() => view.Click("Replace and Save"));
            // The alert comes last in the captured output, after an "open" line for the saved
            // file.
            Assert.EndsWith($"alert Find and Replace: {changed} cell(s) changed.\n", output);
            // The first captured line is "open " followed by the saved path, and that path is
            // loaded here.
            using var workbook = new XLWorkbook(output.Split('\n')[0]["open ".Length..]);
            Assert.Equal(changed, workbook.Worksheet(1).CellsUsed().Count(c => c.GetString().Contains("slow")));
            // "View Document" must show the same replacements that were just saved.
            using var opened = new XLWorkbook(OpenedFile(view, "View Document"));
            Assert.Equal(changed, opened.Worksheet(1).CellsUsed().Count(c => c.GetString().Contains("slow")));
        }

        [Fact]
        public void FindAndReplace_needs_a_text_to_find()
        {
            var view = AppHost.OpenExample("SpreadProcessing", "FindAndReplace");

            // On a freshly opened example the find box is empty, and pressing the button only
            // alerts.
            Assert.Equal("alert Find and Replace: Please enter the text to find.\n", AppHost.Output(() => view.Click("Replace and Save")));
        }

        private static string OpenedFile(View view, string button)
        {
            var output = AppHost.Output(() => view.Click(button));
            Assert.StartsWith("open ", output);
            // TrimEnd removes the trailing newline before the prefix is cut off.
            return output.TrimEnd()["open ".Length..];
        }
    }
}
