using System;
using System.IO;
using System.IO.Compression;

namespace ConsoleApp2
{
    internal class Program
    {
        private static void Main(string[] args)
        {

            // Any exception, such as a missing archive or an entry that would land outside c:\,
            // is printed and swallowed, so the process still exits normally.
            try
            {
                // This executable's presence is the only marker of a finished install; if it is
                // absent, extraction runs again.
                string filePath = @"C:\coddgpwebview\coddgp-console\WindowsFormsApp1.exe";

                // Check if the file exists
                if (!File.Exists(filePath))
                {
                    Console.WriteLine("Starting");

                    string zipPath = @"c:\coddgpwebview.zip";
                    string folderPath = @"c:\";

                    // Extract the contents of the ZIP file to the specified folder
                    using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            string path = Path.GetFullPath(Path.Combine(folderPath, entry.FullName));
                            if (!path.StartsWith(Path.GetFullPath(folderPath))) throw new IOException(path);
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            if (entry.Name != "") entry.ExtractToFile(path, true);
                        }
                    Console.WriteLine("Completed");
                }
            }
            catch(Exception ex)
            { 
                Console.WriteLine(ex); 
            }
        }
    }
}
