/*
 * Finds and replaces text in the first sheet of a workbook and saves the result under FileName.
 * OpenWorkbook prefers the file saved last, so repeated replacements build on each other, while
 * viewing shows the current state. Search text is treated as a literal, optionally case sensitive
 * or matching a whole cell, and the user sees how many cells changed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Input;
using ClosedXML.Excel;
using Microsoft.Maui.Controls;
using QSF.ViewModels;

namespace QSF.Examples.SpreadProcessingControl.FindAndReplaceExample
{
    public class FindAndReplaceViewModel : ExampleViewModel
    {
        public const string FileName = "SpreadProcessingDocument1.xlsx";

        private string findWhat;
        private string replaceWith;
        private bool matchCase;
        private bool matchEntireCellContents;

        public FindAndReplaceViewModel()
        {
            this.ViewDocumentCommand = new Command(() =>
            {
                // The workbook is saved back under the same name before disposal, so viewing also
                // creates the file on first use.
                using var workbook = OpenWorkbook();
                SpreadProcessingData.SaveAndOpenAsync(workbook, FileName);
            });
            this.ReplaceAndSaveCommand = new Command(this.ReplaceAndSave);
        }

        public string ViewDocumentText => "View Document";

        public string ReplaceAndSaveText => "Replace and Save";

        public string FindWhat { get => this.findWhat; set => this.UpdateValue(ref this.findWhat, value); }

        public string ReplaceWith { get => this.replaceWith; set => this.UpdateValue(ref this.replaceWith, value); }

        public bool MatchCase { get => this.matchCase; set => this.UpdateValue(ref this.matchCase, value); }

        public bool MatchEntireCellContents { get => this.matchEntireCellContents; set => this.UpdateValue(ref this.matchEntireCellContents, value); }

        public ICommand ViewDocumentCommand { get; }

        public ICommand ReplaceAndSaveCommand { get; }

        /// <summary>The document as it stands: the one saved last, else the sample.</summary>
        private static XLWorkbook OpenWorkbook()
        {
            var path = SpreadProcessingData.GetPath(FileName);
            // Until the first save there is no file, and the sample text workbook is used instead.
            return File.Exists(path) ? new XLWorkbook(path) : SpreadProcessingData.CreateTextWorkbook();
        }

        private void ReplaceAndSave()
        {
            if (string.IsNullOrEmpty(this.FindWhat))
            {
                this.DisplayMessageAsync("Find and Replace", "Please enter the text to find.");
                return;
            }

            // Escaping makes characters such as "." or "*" match themselves instead of acting as
            // regex operators.
            var pattern = Regex.Escape(this.FindWhat);
            // With the anchors the whole cell text must match; "cat" then changes the cell "cat"
            // but leaves "category" alone.
            var regex = new Regex(this.MatchEntireCellContents ? $"^{pattern}$" : pattern, this.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            using var workbook = OpenWorkbook();
            var changed = 0;
            // Only text cells are visited, so numbers and dates are never rewritten.
            foreach (var cell in workbook.Worksheet(1).CellsUsed(c => c.Value.IsText))
            {
                var text = cell.GetString();
                if (regex.IsMatch(text))
                {
                    // Doubling "$" keeps the replacement literal: "$5" is passed as "$$5" and
                    // writes "$5" rather than a group reference.
                    cell.Value = regex.Replace(text, (this.ReplaceWith ?? string.Empty).Replace("$", "$$"));
                    changed++;
                }
            }

            SpreadProcessingData.SaveAndOpenAsync(workbook, FileName);
            // The count is of cells, not occurrences; a cell with three matches counts once.
            this.DisplayMessageAsync("Find and Replace", $"{changed} cell(s) changed.");
        }
    }
}
