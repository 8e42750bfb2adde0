using QSF.ViewModels;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample
{
    /// <summary>A sample file to choose for the archive.</summary>
    public class FileItem : ViewModelBase
    {
        private bool isSelected;

        public string FileName { get; set; }

        public string FileExtension { get; set; }

        /// <summary>The size in bytes.</summary>
        public long FileSize { get; set; }

        public bool IsSelected { get => this.isSelected; set => this.UpdateValue(ref this.isSelected, value); }
    }
}
