/*
 * Lists the sample files embedded in the assembly, toggles their selection on tap, and zips the
 * chosen ones into one archive in the app data folder before opening it.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using QSF.ViewModels;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample
{
    public class CreateArchiveViewModel : ExampleViewModel
    {
        public const string ArchiveName = "Archive.zip";
        private const string ResourcePrefix = "SampleFiles/";

        public CreateArchiveViewModel()
        {
            // Only resources whose names start with the SampleFiles/ prefix count, and the list is
            // fixed after construction.
            this.Files = typeof(CreateArchiveViewModel).Assembly.GetManifestResourceNames()
                .Where(name => name.StartsWith(ResourcePrefix))
                .Select(name =>
                {
                    // The prefix is cut off, so "SampleFiles/a.txt" is opened and listed as
                    // "a.txt". The stream is opened only to read its length.
                    using var stream = OpenSampleFile(name[ResourcePrefix.Length..]);
                    return new FileItem { FileName = name[ResourcePrefix.Length..], FileExtension = Path.GetExtension(name), FileSize = stream.Length };
                })
                .OrderBy(file => file.FileName)
                .ToList();
            this.ItemTapCommand = new Command<FileItem>(file => file.IsSelected = !file.IsSelected);
            this.CreateArchiveCommand = new Command(this.CreateArchive);
        }

        public IList<FileItem> Files { get; }

        public ICommand ItemTapCommand { get; }

        public ICommand CreateArchiveCommand { get; }

        private static Stream OpenSampleFile(string fileName) => typeof(CreateArchiveViewModel).Assembly.GetManifestResourceStream(ResourcePrefix + fileName);

        private void CreateArchive()
        {
            var chosen = this.Files.Where(file => file.IsSelected).ToList();
            // With nothing chosen, no archive file is created or opened.
            if (chosen.Count == 0)
            {
                this.DisplayMessageAsync("Create Zip Archive", "Please choose at least one file.");
                return;
            }

            var path = Path.Combine(FileSystem.AppDataDirectory, ArchiveName);
            // File.Create replaces any earlier archive. The archive, and with it the file stream,
            // is disposed before the file is opened.
            using (var archive = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                foreach (var file in chosen)
                {
                    // Each entry stream is closed at the end of its iteration, because a
                    // ZipArchive in Create mode allows only one open entry at a time.
                    using var entry = archive.CreateEntry(file.FileName).Open();
                    using var source = OpenSampleFile(file.FileName);
                    source.CopyTo(entry);
                }
            }

            Launcher.OpenAsync(new OpenFileRequest { Title = ArchiveName, File = new ReadOnlyFile(path) });
        }
    }
}
