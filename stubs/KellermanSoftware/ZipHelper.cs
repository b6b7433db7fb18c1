// Stand-in for the KellermanSoftware zip wrapper (KellermanSoftware.SharpZipWrapper), which is not
// served. It has only the two calls frmMain makes, handed on to the framework's
// System.IO.Compression. Parameter meanings are read from those calls: BackupAll adds a file and
// then a folder to the same target, a folder path ending in a separator; RestoreData extracts the
// zip the user picked into a folder and then reads DataStore.Accdb from that folder's top. The
// callers pass "" for the remaining text arguments, which are not used here.
using System;
using System.IO;
using System.IO.Compression;

namespace KellermanSoftware.SharpZipWrapper
{
    public class ZipHelper
    {
        /// <summary>
        /// Adds a file (by its name) or a folder (by its name, with its files below it) to the zip,
        /// creating the zip and its folder when missing. A zipPath ending in a separator names a
        /// folder, and the zip is Backup.zip in it. Subfolders are taken only when recurse is set.
        /// </summary>
        public void AddFilesToZip(string zipPath, string fileOrFolder, string option, bool recurse, string option2)
        {
            if (Path.GetFileName(zipPath).Length == 0)
                zipPath += "Backup.zip";
            Directory.CreateDirectory(Path.GetDirectoryName(zipPath));
            using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Update))
            {
                if (Directory.Exists(fileOrFolder))
                    AddFolder(zip, new DirectoryInfo(fileOrFolder), Path.GetFileName(fileOrFolder) + "/", recurse);
                else
                    zip.CreateEntryFromFile(fileOrFolder, Path.GetFileName(fileOrFolder));
            }
        }

        /// <summary>
        /// Extracts every entry of the zip into the folder, keeping the zip's folder structure.
        /// </summary>
        public void ExtractFilesFromZip(string zipPath, string folder, string option)
        {
            ZipFile.ExtractToDirectory(zipPath, folder);
        }

        private static void AddFolder(ZipArchive zip, DirectoryInfo folder, string entryPrefix, bool recurse)
        {
            foreach (FileInfo file in folder.GetFiles())
                zip.CreateEntryFromFile(file.FullName, entryPrefix + file.Name);
            if (recurse)
                foreach (DirectoryInfo sub in folder.GetDirectories())
                    AddFolder(zip, sub, entryPrefix + sub.Name + "/", true);
        }
    }
}
