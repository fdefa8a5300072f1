/*
 * Unpacks a zip archive into a folder and copies a folder tree into another folder. Each operation
 * reports whole-number percent progress through an optional callback after every entry or file.
 * ExtractToDirectory resolves each entry's path against the destination and rejects any that land
 * outside it. It then creates folders for directory entries and streams file entries through
 * ExtractToFile. CopyFiles lists the source tree depth-first with EnumerateFiles and recreates
 * each file at the same relative path under the destination, overwriting what is there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Trading.Update
{
    static public class IOHelper
    {
        public static void ExtractToDirectory(string zipFile, string destinationDir, Action<int> progressChanged)
        {
            using (var fs = File.OpenRead(zipFile))
            using (var archive = new ZipArchive(fs, ZipArchiveMode.Read))
            {
                int position = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // The destination folder is created if missing and given a trailing separator,
                    // so the prefix test below cannot match a sibling such as 'out2' against
                    // 'out'.
                    var destinationDirFullPath = Directory.CreateDirectory(destinationDir).FullName;

                    if (!destinationDirFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        destinationDirFullPath += Path.DirectorySeparatorChar;

                    string fullPath = Path.GetFullPath(Path.Combine(destinationDirFullPath, entry.FullName));
                    if (!fullPath.StartsWith(destinationDirFullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Extracting results are in outside");
                    }

                    // An entry whose name ends in a separator resolves to a path with no file
                    // name, so it is a directory and must carry no data.
                    if (Path.GetFileName(fullPath).Length == 0)
                    {
                        if (entry.Length != 0L)
                            throw new IOException("DirectoryNameWithData");

                        Directory.CreateDirectory(fullPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                        ExtractToFile(entry, fullPath, false);
                    }

                    // Integer percent of entries done: with 3 entries this reports 33, 66, 100.
                    progressChanged?.Invoke(++position * 100 / archive.Entries.Count);
                }
            }

        }

        /// <summary>
        /// Because callers pass overwrite as false, FileMode.CreateNew makes an already existing
        /// file throw instead of being replaced.
        /// </summary>
        private static void ExtractToFile(ZipArchiveEntry source, string destinationFileName, bool overwrite)
        {
            // Rely on FileStream's ctor for further checking destinationFileName parameter
            FileMode fileMode = overwrite ? FileMode.Create : FileMode.CreateNew;
            using (Stream fileStream = new FileStream(destinationFileName, fileMode, FileAccess.Write, FileShare.None, bufferSize: 0x1000, useAsync: false))
            using (Stream entryStream = source.Open())
            {
                entryStream.CopyTo(fileStream);
            }

            try
            {
                // Copying the entry's timestamp is best effort; any failure is ignored once the
                // data is written.
                File.SetLastWriteTime(destinationFileName, source.LastWriteTime.DateTime);
            }
            catch { }
        }

        public static void CopyFiles(string sourceDir, string destinationDir, Action<int> progressChanged)
        {
            // Strips the base folder prefix and any leading separators, e.g. base 'C:\src' and
            // 'C:\src\lib\a.dll' give 'lib\a.dll'; it assumes path starts with basePath.
            string GetRelativePath(string path, string basePath)
            {
                return path
                    .Remove(0, basePath.Length)
                    .TrimStart(Path.DirectorySeparatorChar);
            }

            // The list is materialised so the total is known for the percentage; an empty tree
            // skips the loop and reports nothing.
            var files = EnumerateFiles(sourceDir).ToArray();
            int position = 0;

            foreach (var file in files)
            {
                var destinationFileName = Path.Combine(destinationDir, GetRelativePath(file, sourceDir));

                Directory.CreateDirectory(Path.GetDirectoryName(destinationFileName));
                File.Copy(file, destinationFileName, true);

                progressChanged?.Invoke(++position * 100 / files.Length);
            }
        }

        /// <summary>
        /// Yields a folder's own files before recursing into each subfolder, so files in the top
        /// folder come first.
        /// </summary>
        static IEnumerable<string> EnumerateFiles(string dir)
        {
            foreach (string file in Directory.EnumerateFiles(dir))
                yield return file;

            foreach (string subdirectory in Directory.EnumerateDirectories(dir))
                foreach (string subDirFile in EnumerateFiles(subdirectory))
                    yield return subDirFile;
        }
    }    
}
