// Stand-in for the Windows Script Host Object Model (COM library IWshRuntimeLibrary): only the members
// SetupVariables.CreateShortCut calls. Save writes a small text file (target, working folder, description)
// at the shortcut's path instead of a Windows .lnk file.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string _path;

        public WshShortcut(string path)
        {
            _path = path;
        }

        public string Description { get; set; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllText(_path, "TargetPath=" + TargetPath + "\nWorkingDirectory=" + WorkingDirectory + "\nDescription=" + Description + "\n");
        }
    }
}
