// Stand-in for WixToolset.Dtf.WindowsInstaller(.Package), which no registry here serves and whose
// real classes drive Windows Installer. Only the members that CLEAR calls are here; a package is
// read as a zip archive whose entries are the package's files with their folders.
using System;
using System.IO;
using System.IO.Compression;

namespace WixToolset.Dtf.WindowsInstaller
{
    public enum DatabaseOpenMode
    {
        Direct
    }
}

namespace WixToolset.Dtf.WindowsInstaller.Package
{
    public class InstallPackage : IDisposable
    {
        private readonly ZipArchive archive;
        private readonly string workingDir;

        public InstallPackage(string packagePath, DatabaseOpenMode mode, string sourceDir, string workingDir)
        {
            archive = ZipFile.OpenRead(packagePath);
            this.workingDir = workingDir;
        }

        /// <summary>
        /// Writes every file of the package under the working folder, keeping its folders and
        /// replacing files that are already there.
        /// </summary>
        public void ExtractFiles()
        {
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                string target = Path.Combine(workingDir, entry.FullName.Replace('\\', '/'));
                if (entry.Name.Length == 0)
                {
                    Directory.CreateDirectory(target);
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                entry.ExtractToFile(target, true);
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
