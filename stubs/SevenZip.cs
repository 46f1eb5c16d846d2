// Stand-in for SevenZipSharp and its Windows-only 7-Zip library: unpacks zip archives with System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
namespace SevenZip
{
    public static class SevenZipBase
    {
        public static void SetLibraryPath(string libraryPath)
        {
            if (!File.Exists(libraryPath))
                throw new FileNotFoundException("7-Zip library not found: " + libraryPath);
        }
    }
    public class ArchiveEntry
    {
        public string FileName;
        public int Index;
    }
    public class SevenZipExtractor : ZipArchive
    {
        /// <summary>
        /// Opening a 7z, rar or other non-zip archive throws InvalidDataException here, since
        /// ZipArchive reads only zip, while SevenZipExtractor reads those formats through the 7-Zip
        /// library.
        /// </summary>
        public SevenZipExtractor(string archiveFileName) : base(File.OpenRead(archiveFileName))
        {
        }
        public IEnumerable<ArchiveEntry> ArchiveFileData
        {
            get
            {
                for (int i = 0; i < Entries.Count; i++)
                    yield return new ArchiveEntry { FileName = Entries[i].FullName, Index = i };
            }
        }
        public void ExtractFiles(string directory, params int[] indexes)
        {
            foreach (int i in indexes)
            {
                if (Entries[i].FullName.EndsWith("/"))
                    continue;
                string path = Path.Combine(directory, Entries[i].FullName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream source = Entries[i].Open(), target = File.Create(path))
                    source.CopyTo(target);
            }
        }
    }
}
