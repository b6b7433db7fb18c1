using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using OutlookDataFileViewer;
using Paths;
using Xunit;
using static solneMex.Tests.Members;

namespace solneMex.Tests
{
    /// <summary>
    /// Backup and restore through frmMain on a Data folder the test makes in a temporary program
    /// folder. Paths.AppPaths.AppDirectory and the cached backup folder are put back afterwards.
    /// </summary>
    public class BackupRestoreTests : IDisposable
    {
        /// <summary>
        /// Read before any test changes it, so that Dispose can put it back. xUnit makes a new
        /// instance for each test.
        /// </summary>
        private readonly string appDirectory = AppPaths.AppDirectory;
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            AppPaths.AppDirectory = appDirectory;
            // Clears the backup folder a test set, so the next test's frmMain does not reuse this
            // target.
            AppStartup.SetBackupFolder(null);
            // The recursive delete removes the program folder, the target and any zips written
            // there.
            Directory.Delete(root, true);
        }

        [Fact]
        public void Backup_ZipsDataStoreAndDataFolderIntoADatedFolder()
        {
            string target = MakeProgramFolder("db");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "app", "Data", "Sub")).FullName, "note.txt"), "n");
            AppStartup.SetBackupFolder(target);

            using (var boxes = new MessageBoxes())
            {
                // Run returns the method's result, which the backup must report as true.
                object done = Run("CheckSandUserLevel");
                string zip = Directory.GetFiles(target, "*.zip", SearchOption.AllDirectories).Single();
                // The trailing slash matches the folder as the message box shows it once
                // backslashes are turned into slashes.
                string folder = Path.GetDirectoryName(zip) + "/";
                Assert.Equal(true, done);
                // Today's date as dd-MM-yyyy, e.g. Outlook_backup_01-03-2024, then a subfolder
                // named by the culture's short date.
                Assert.StartsWith(Path.Combine(target, "Outlook_backup_" + DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Now.ToShortDateString()), folder);
                Assert.Equal(new[] { "Yedekleme Bu Dizine Kopyalandı " + folder }, boxes.Texts.Select(t => t.Replace('\\', '/')));
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                {
                    // The zip holds the whole Data folder plus a top-level copy of
                    // DataStore.Accdb. With ordinal order, "Data/" sorts before "DataStore",
                    // because '/' comes before 'S'.
                    Assert.Equal(new[] { "Data/DataStore.Accdb", "Data/Sub/note.txt", "DataStore.Accdb" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
                }
            }
        }

        [Fact]
        public void Restore_PutsTheZipsDataStoreIntoAnEmptiedDataFolder()
        {
            MakeProgramFolder("current");
            // It must be gone after the restore, which shows that the Data folder is emptied
            // before the copy.
            File.WriteAllText(Path.Combine(root, "app", "Data", "stale.txt"), "s");
            string saved = Directory.CreateDirectory(Path.Combine(root, "saved")).FullName;
            File.WriteAllText(Path.Combine(saved, "DataStore.Accdb"), "saved");
            string zip = Path.Combine(root, "target", "backup.zip");
            // The entries sit at the zip's root with no base folder, so the zip holds
            // DataStore.Accdb directly.
            ZipFile.CreateFromDirectory(saved, zip);
            AppStartup.SetBackupFolder(Path.Combine(root, "target"));

            using (var boxes = new MessageBoxes())
            using (var modals = new Modals())
            {
                // The path the open dialog will return.
                modals.Paths.Enqueue(zip);
                Run("RestoreData");
                string data = Path.Combine(root, "app", "Data");
                Assert.Equal(new[] { "DataStore.Accdb" }, Directory.GetFiles(data).Select(Path.GetFileName));
                Assert.Equal("saved", File.ReadAllText(Path.Combine(data, "DataStore.Accdb")));
                // The restore must not leave a Backup folder in the program folder.
                Assert.False(Directory.Exists(Path.Combine(root, "app", "Backup")));
                // The Register update after the copy needs OLE DB, which Mono lacks: its error box is
                // shown instead of the success box, and the program is not ended.
                Assert.DoesNotContain("Kayıtlarınız", boxes.Texts.Single());
            }
        }

        /// <summary>
        /// Makes root/app/Data/DataStore.Accdb holding the text, points the program at root/app and
        /// returns an empty root/target folder.
        /// </summary>
        private string MakeProgramFolder(string dataStore)
        {
            AppPaths.AppDirectory = Path.Combine(root, "app");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "app", "Data")).FullName, "DataStore.Accdb"), dataStore);
            return Directory.CreateDirectory(Path.Combine(root, "target")).FullName;
        }

        private static object Run(string method)
        {
            using (var form = new frmMain())
            {
                return Call(form, method);
            }
        }
    }
}
