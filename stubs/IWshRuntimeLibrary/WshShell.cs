// Stand-in for the Windows Script Host COM interop (IWshRuntimeLibrary): writes shell-link (.lnk) files itself.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>Returns a shortcut for pathLink; nothing is written until Save.</summary>
        public object CreateShortcut(string pathLink) => new WshShortcut(pathLink);
    }

    /// <summary>A shell link in the MS-SHLLINK format: header, then name, relative path and working directory as strings.</summary>
    public class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public string TargetPath { get; set; } = "";
        public string Description { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public void Save()
        {
            using var w = new BinaryWriter(File.Create(FullName));
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            w.Write(0x04 | 0x08 | 0x10 | 0x80); // HasName, HasRelativePath, HasWorkingDir, IsUnicode
            w.Write(new byte[76 - 24]);
            foreach (var s in new[] { Description, TargetPath, WorkingDirectory })
            {
                w.Write((ushort)(s ?? "").Length);
                w.Write(Encoding.Unicode.GetBytes(s ?? ""));
            }
        }
    }
}
