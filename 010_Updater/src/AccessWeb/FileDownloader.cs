using System.Net.Http;

namespace Updater.AccessWeb
{
    /// <summary>
    /// Downloads Files one after another into LocalDirectory. Start is called on the form's thread and its
    /// awaits resume there, so every event is raised on that thread. A file that fails is left out (any older
    /// copy is deleted) and the next one goes on; Completed follows the last.
    /// </summary>
    public class FileDownloader
    {
        public delegate void CalculatingFileSizeEventHandler(object sender, int fileNr);

        public event EventHandler StateChanged;
        public event CalculatingFileSizeEventHandler CalculatingFileSize;
        public event EventHandler ProgressChanged;
        public event EventHandler FileDownloadAttempting;
        public event EventHandler FileDownloadStarted;
        public event EventHandler Completed;
        public event EventHandler CancelRequested;
        public event EventHandler DeletingFilesAfterCancel;
        public event EventHandler Canceled;

        private long _received;
        private long _size;

        public List<FileInfo> Files { get; } = new List<FileInfo>();

        public string LocalDirectory { get; set; } = "";

        public double CurrentFilePercentage() => _size > 0 ? _received * 100.0 / _size : 0;

        public async void Start()
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
            using (var http = new HttpClient())
            {
                for (int i = 0; i < Files.Count; i++)
                {
                    CalculatingFileSize?.Invoke(this, i);
                    string localPath = LocalDirectory + Files[i].Name;
                    try
                    {
                        FileDownloadAttempting?.Invoke(this, EventArgs.Empty);
                        using (var response = await http.GetAsync(Files[i].Path, HttpCompletionOption.ResponseHeadersRead))
                        {
                            response.EnsureSuccessStatusCode();
                            _size = response.Content.Headers.ContentLength ?? 0;
                            _received = 0;
                            FileDownloadStarted?.Invoke(this, EventArgs.Empty);
                            using (var source = await response.Content.ReadAsStreamAsync())
                            using (var target = File.Create(localPath))
                            {
                                var buffer = new byte[81920];
                                int read;
                                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                                {
                                    await target.WriteAsync(buffer, 0, read);
                                    _received += read;
                                    ProgressChanged?.Invoke(this, EventArgs.Empty);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        try { File.Delete(localPath); } catch { }
                    }
                }
            }
            StateChanged?.Invoke(this, EventArgs.Empty);
            Completed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A file to download: its URL, and the bare name it is saved under (no query string).</summary>
        public class FileInfo
        {
            public FileInfo(string path, string name, string description)
            {
                Path = path;
                Name = name != "" ? name : System.IO.Path.GetFileName(path.Split('?')[0]);
            }

            public string Path { get; }

            public string Name { get; }

            public override string ToString() => Name;
        }
    }
}
