/*
 * Lets the user compose a note, with author and text, and pick the column it belongs to. The
 * command builds a fresh products workbook, attaches the note to the header cell of that column
 * and saves and opens the file. Text is derived from Author and Description, so their setters
 * raise a change for it as well.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using QSF.ViewModels;

namespace QSF.Examples.SpreadProcessingControl.AddNotesExample;

public class AddNotesViewModel : ExampleViewModel
{
    public const string FileName = "SpreadProcessingNotes.xlsx";

    private string author = "John Doe";
    private string description = "The price of one unit, in US dollars.";
    private string selectedItem;

    public AddNotesViewModel()
    {
        // Property initializers run before the constructor body, so Items is already filled here;
        // this picks the third property name.
        this.selectedItem = this.Items[2];
        this.ViewDocumentWithNotesCommand = new Command(this.ViewDocumentWithNotes);
    }

    public string Author
    {
        get => this.author;
        set
        {
            if (this.UpdateValue(ref this.author, value))
            {
                // Text has no setter of its own, so without this notification the preview would
                // keep the old author.
                this.OnPropertyChanged(nameof(this.Text));
            }
        }
    }

    public string Description
    {
        get => this.description;
        set
        {
            if (this.UpdateValue(ref this.description, value))
            {
                this.OnPropertyChanged(nameof(this.Text));
            }
        }
    }

    /// <summary>The note as its preview shows it.</summary>
    public string Text => $"{this.Author}:\n{this.Description}";

    /// <summary>The properties of the data, one per column: the note goes on the header cell of the selected one.</summary>
    public IList<string> Items { get; } = typeof(Product).GetProperties().Select(p => p.Name).ToList();

    public string SelectedItem { get => this.selectedItem; set => this.UpdateValue(ref this.selectedItem, value); }

    public ICommand ViewDocumentWithNotesCommand { get; }

    private void ViewDocumentWithNotes()
    {
        using var workbook = SpreadProcessingData.CreateProductsWorkbook();
        // Row 1 holds the headers and columns count from 1, so Items index 2 maps to column 3.
        var note = workbook.Worksheet(1).Cell(1, this.Items.IndexOf(this.SelectedItem) + 1).CreateComment();
        note.Author = this.Author;
        note.AddText(this.Description);
        // The workbook is passed on before the using block disposes it at the end of the method.
        SpreadProcessingData.SaveAndOpenAsync(workbook, FileName);
    }
}
