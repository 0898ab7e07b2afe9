/*
 * Packs a directory into a zip archive and unpacks an archive into a directory, using the
 * Ionic.Zip library. Both methods check up front that their source exists. Unzipping checks each
 * entry's resolved path against the destination before extracting it.
 */
using System;
using Ionic.Zip;
using System.IO;

namespace IS.Helper
{
    public static class Compression
    {
        public static void ZipDirectory(string directoryToZip, string destinationZipFile)
        {
            // A missing source directory throws ArgumentException before any archive is created or
            // written.
            if (!Directory.Exists(directoryToZip))
            {
                throw new ArgumentException("Directory does not exist.");
            }

            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectory(directoryToZip);
                zip.Save(destinationZipFile);
            }
        }

        public static void UnzipDirectory(string sourceZipFile, string destinationDirectory)
        {
            if (!File.Exists(sourceZipFile))
            {
                throw new ArgumentException("File does not exist.");
            }

            using (ZipFile zip = ZipFile.Read(sourceZipFile))
            {
                foreach (ZipEntry e in zip)
                {
                    // The check runs entry by entry inside the loop, so entries that come earlier
                    // in the archive are already written to disk when a later one throws.
                    if (!IsInsideDirectory(destinationDirectory, e.FileName))
                    {
                        throw new InvalidDataException("Zip entry '" + e.FileName + "' points outside the destination directory.");
                    }
                    // Files already in the destination are overwritten without being reported.
                    e.Extract(destinationDirectory, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        private static bool IsInsideDirectory(string baseDirectory, string entryName)
        {
            // A null or empty base resolves through "." to the current working directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            // The trailing separator keeps a sibling such as "C:\outX\a" from passing a prefix
            // test against "C:\out".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments, so an entry "..\x.txt" under "C:\out\" becomes
            // "C:\x.txt" and fails the prefix test below.
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // Comparison ignores case, so "C:\OUT\a" still counts as inside "C:\out\".
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
