// Stand-in for the Windows Script Host COM object (WshShell), compiled in where there is no COM.
// Its shortcuts are plain text files at the shortcut's path, holding the properties set.
namespace IWshRuntimeLibrary
{
    using System.IO;

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            public WshShortcut(string fullName)
            {
                FullName = fullName;
            }

            public string FullName { get; private set; }
            public string IconLocation { get; set; }
            public string Description { get; set; }
            public string RelativePath { set { } }
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                string directory = Path.GetDirectoryName(Path.GetFullPath(FullName));
                Directory.CreateDirectory(directory);
                File.WriteAllLines(FullName, new[]
                {
                    "TargetPath=" + TargetPath,
                    "WorkingDirectory=" + WorkingDirectory,
                    "IconLocation=" + IconLocation,
                    "Description=" + Description
                });
            }
        }
    }
}
