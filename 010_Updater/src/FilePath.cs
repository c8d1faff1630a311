namespace Updater
{
    /// <summary>One downloadable file read from a list: its URL, folder, name and description.</summary>
    public class FilePath
    {
        public string Url { get; set; }
        public string Path { get; set; }
        public string FileName { get; set; }
        public string Des { get; set; }
    }
}
