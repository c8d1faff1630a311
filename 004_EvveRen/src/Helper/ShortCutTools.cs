/*
 * Creates a Windows shortcut file through the Windows Script Host COM object.
 */
using System;
using IWshRuntimeLibrary;
using System.IO;

namespace EvveRen.Helper
{
    public class ShortCutTools
    {
        /// <summary>
        /// Creates or overwrites the shortcut at shortcutPath, starting in the target's folder; any
        /// failure is swallowed, so callers get no signal.
        /// </summary>
        public static void CreateShortcut(string shortcutPath,string targetPath, string shortcutName,string description)
        {
            try
            {
                WshShell shell = new WshShell();
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = targetPath;
                shortcut.Description = description;
                shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(targetPath);
                shortcut.Save();
            }
            catch (Exception)
            {

            }
        }
    }
}
