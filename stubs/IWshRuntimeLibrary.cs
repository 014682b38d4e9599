/*
 * Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which can't be had here.
 * A shortcut is saved as a small text file that names its target.
 */
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut(pathLink);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string path;

            public Shortcut(string path)
            {
                this.path = path;
            }

            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public string Description { get; set; }

            public void Save()
            {
                File.WriteAllText(path, "[Desktop Entry]\nType=Application\nName=" + Description + "\nExec=" + TargetPath + "\nPath=" + WorkingDirectory + "\n");
            }
        }
    }
}
