/*
 * Lets the user attach comments to cells of one products workbook, held for the view model's
 * lifetime. Each insert changes that workbook in memory, so comments pile up until the view
 * command saves it under FileName and opens it. A later view saves again over the same file.
 */
using System.Windows.Input;
using ClosedXML.Excel;
using Microsoft.Maui.Controls;
using QSF.ViewModels;

namespace QSF.Examples.SpreadProcessingControl.AddCommentsExample
{
    public class AddCommentsViewModel : ExampleViewModel
    {
        public const string FileName = "RadSpreadProcessingFile1.xlsx";

        private readonly XLWorkbook workbook = SpreadProcessingData.CreateProductsWorkbook();
        private string text = "Best seller of the month";
        private string author = "John Doe";
        private string relatedCell = "A2";

        public AddCommentsViewModel()
        {
            this.InsertCommentCommand = new Command(this.InsertComment);
            this.ViewDocumentWithCommentsCommand = new Command(() => SpreadProcessingData.SaveAndOpenAsync(this.workbook, FileName));
        }

        public string Text { get => this.text; set => this.UpdateValue(ref this.text, value); }

        public string Author { get => this.author; set => this.UpdateValue(ref this.author, value); }

        /// <summary>The reference of the cell to comment, such as B3.</summary>
        public string RelatedCell { get => this.relatedCell; set => this.UpdateValue(ref this.relatedCell, value); }

        public ICommand InsertCommentCommand { get; }

        public ICommand ViewDocumentWithCommentsCommand { get; }

        private void InsertComment()
        {
            // The reference is trimmed and upper-cased before checking, so " b3 " becomes "B3";
            // the messages still quote what was typed.
            var cell = this.RelatedCell?.Trim().ToUpperInvariant();
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                this.DisplayMessageAsync("Insert Comment", "Please enter a comment.");
            }
            else if (string.IsNullOrEmpty(cell) || !XLHelper.IsValidA1Address(cell))
            {
                this.DisplayMessageAsync("Insert Comment", $"\"{this.RelatedCell}\" is not a cell reference such as B3.");
            }
            else
            {
                // Worksheet(1) is the workbook's first sheet, the products sheet, so the reference
                // always points there.
                var comment = this.workbook.Worksheet(1).Cell(cell).CreateComment();
                comment.Author = this.Author;
                comment.AddText(this.Text);
                this.DisplayMessageAsync("Insert Comment", $"The comment was inserted into cell {cell}.");
            }
        }
    }
}
