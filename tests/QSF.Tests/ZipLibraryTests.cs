/*
 * Checks the ZipLibrary create-archive example. Tapping list rows toggles each FileItem's
 * selection. The create button zips only the selected files and reports the archive's path in an
 * "open" line. With nothing selected, it alerts and writes no file. The last test calls the size
 * converter directly.
 */
using System.Globalization;
using System.IO.Compression;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using QSF.Examples.ZipLibraryControl.CreateArchiveExample;
using QSF.Examples.ZipLibraryControl.CreateArchiveExample.Converters;
using Telerik.Maui.Controls.Compatibility.DataControls;
using Xunit;

namespace QSF.Tests
{
    public class ZipLibraryTests
    {
        [Fact]
        public void Tapped_files_are_packed_into_the_archive()
        {
            var view = AppHost.OpenExample("ZipLibrary", "CreateArchive");
            var list = view.Find<RadListView>().Single();
            var files = list.ItemsSource.Cast<FileItem>().ToList();
            Assert.Equal(new[] { "logo.svg", "notes.md", "products.csv", "readme.txt" }, files.Select(f => f.FileName));

            list.TapItem(files[1]);
            list.TapItem(files[3]);
            // Tapping the first file twice toggles it back off, which gives false, true, false,
            // true.
            list.TapItem(files[0]);
            list.TapItem(files[0]);

            Assert.Equal(new[] { false, true, false, true }, files.Select(f => f.IsSelected));
            // Selected and unselected rows must differ in background colour.
            Assert.NotEqual(list.ItemViews[0].BackgroundColor, list.ItemViews[1].BackgroundColor);
            var output = AppHost.Output(() => view.FindText<Button>("Create Zip Archive").SendClicked());
            using var archive = ZipFile.OpenRead(output.TrimEnd()["open ".Length..]);
            Assert.Equal(new[] { "notes.md", "readme.txt" }, archive.Entries.Select(e => e.FullName));
            using var reader = new StreamReader(archive.GetEntry("readme.txt").Open());
            Assert.StartsWith("Telerik UI for .NET MAUI - ZipLibrary example", reader.ReadToEnd());
            // The entry's uncompressed Length must equal the FileSize the list shows for
            // readme.txt.
            Assert.Equal(files[3].FileSize, archive.GetEntry("readme.txt").Length);
        }

        [Fact]
        public void With_no_file_chosen_nothing_is_written()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, CreateArchiveViewModel.ArchiveName);
            // The archive is deleted first, so File.Exists being false proves this press wrote
            // nothing.
            File.Delete(path);
            var view = AppHost.OpenExample("ZipLibrary", "CreateArchive");

            var output = AppHost.Output(() => view.FindText<Button>("Create Zip Archive").SendClicked());

            Assert.Equal("alert Create Zip Archive: Please choose at least one file.\n", output);
            Assert.False(File.Exists(path));
        }

        [Theory]
        [InlineData(512L, "512 B")]
        [InlineData(1536L, "1.5 KB")]
        [InlineData(5L * 1024 * 1024, "5 MB")]
        public void File_sizes_read_in_bytes_kilobytes_or_megabytes(long bytes, string text)
        {
            Assert.Equal(text, new FileSizeConverter().Convert(bytes, typeof(string), null, CultureInfo.InvariantCulture));
        }
    }
}
