/*
 * Describes one downloadable item with up to three links. Its category is held as a short code
 * plus a resolved TitleCategory, and its activity both as a short Active and a bool Enabled.
 */
using System;

namespace GaldaTec.ViewModels
{
    public class DownloadCenterView
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public short Category { get; set; }
        public string Version { get; set; }
        public string DisplayVersion { get; set; }
        public string Serial { get; set; }
        public string Link1 { get; set; }
        public string Link2 { get; set; }
        public string Link3 { get; set; }
        public string Des { get; set; }
        public short Active { get; set; }
        public string LDateTime { get; set; }
        public string TitleCategory { get; set; }
        public string AppName { get; set; }
        public bool Enabled { get; set; }
    }
}
