namespace Trading.Desktop.Models
{
    /// <summary>
    /// updater.json: the package to download, its release notes, its version and whether it must be installed.
    /// </summary>
    public class UpdaterMetadata
    {
        public string Url { get; set; }
        public string Changelog { get; set; }
        public string Version { get; set; }
        public bool Mandatory { get; set; }
    }
}
