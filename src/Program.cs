/*
 * Unpacks WOT_Skinsetter.zip from the program's own folder into that folder, then starts
 * Wot_Skinsetter.exe and exits. Any exception on the way is shown in a message box instead, and
 * nothing is launched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SevenZip;
using System.Windows.Forms;
namespace Unzip_WOTS
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        static void Main()
        {
            string ExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            try
            {
                string DLLLocation;
                // IntPtr.Size is 8 only in a 64-bit process, so the native 7-Zip library chosen
                // matches the process bitness.
                if (IntPtr.Size == 8)
                    DLLLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\7z64.dll";
                else
                    DLLLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\7z.dll";
                SevenZipBase.SetLibraryPath(DLLLocation);
                using (SevenZipExtractor extractor = new SevenZipExtractor(ExecutablePath + "\\WOT_Skinsetter.zip"))
                {
                    List<int> ToExtractIDs = new List<int>();
                    foreach (var entry in extractor.ArchiveFileData)
                    {
                        // FileName keeps any folder path, so only root-level entries with these
                        // names are left out; lowercasing makes the match case-insensitive.
                        if (entry.FileName.ToLower() != "unzip_wots.exe"
                            && entry.FileName.ToLower() != "sevenzipsharp.dll"
                            && entry.FileName.ToLower() != "7z.dll"
                            && entry.FileName.ToLower() != "7z64.dll")
                            ToExtractIDs.Add(entry.Index);
                    }
                    // Entries are picked by their archive index; an empty list still calls
                    // ExtractFiles.
                    extractor.ExtractFiles(ExecutablePath, ToExtractIDs.ToArray());
                }
                System.Diagnostics.Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\Wot_Skinsetter.exe");

                // Reached only if extraction and launch both succeeded.
                Environment.Exit(0);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
