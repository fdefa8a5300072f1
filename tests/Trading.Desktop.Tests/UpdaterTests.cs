/*
 * Checks the Trading.Update IOHelper. A package zip is extracted into a folder and copied over a
 * target, and an entry whose path leaves the extraction folder is refused. Zip writes each entry's
 * name as its content, so every copied file can be traced back to its entry.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Trading.Update;
using Xunit;

namespace Trading.Desktop.Tests
{
    public class UpdaterTests
    {
        private static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        private static string Zip(string dir, params string[] entries)
        {
            var file = Path.Combine(dir, "client.zip");
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
                foreach (var name in entries)
                    using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                        writer.Write(name);
            return file;
        }

        [Fact]
        public void ExtractsPackageAndCopiesItIntoTarget()
        {
            var temp = NewDir();
            var target = NewDir();
            // The old app.exe must be overwritten by the copy.
            File.WriteAllText(Path.Combine(target, "app.exe"), "old");
            var progress = new List<int>();

            IOHelper.ExtractToDirectory(Zip(temp, "app.exe", "lib/a.dll"), Path.Combine(temp, "client"), progress.Add);
            IOHelper.CopyFiles(Path.Combine(temp, "client"), target, progress.Add);

            Assert.Equal("app.exe", File.ReadAllText(Path.Combine(target, "app.exe")));
            Assert.Equal("lib/a.dll", File.ReadAllText(Path.Combine(target, "lib", "a.dll")));
            // Progress is a percentage per file. With two files, extraction reports 50 then 100,
            // and copying reports 50 then 100 again.
            Assert.Equal(new[] { 50, 100, 50, 100 }, progress);
        }

        [Fact]
        public void RefusesEntryOutsideTarget()
        {
            var temp = NewDir();

            // "../evil.txt" would land one level above the client folder. IOException is expected,
            // and no file may be written there.
            Assert.Throws<IOException>(() => IOHelper.ExtractToDirectory(Zip(temp, "../evil.txt"), Path.Combine(temp, "client"), null));
            Assert.False(File.Exists(Path.Combine(temp, "evil.txt")));
        }
    }
}
