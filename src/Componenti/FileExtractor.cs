/*
 * Unpacks every file entry of a zip directly into one folder by entry name, overwriting files
 * already there, and returns false on any exception. fileName ends up holding the name of the last
 * file extracted.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace DalriVik.Componenti
{
    public static class FileExtractor
    {
        public static bool ExtractZip(string zipFile, string folder, ref string fileName)
        {
            try
            {
                using (ZipArchive archivio = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry voce in archivio.Entries)
                    {
                        // Directory entries have an empty Name and are skipped.
                        if (voce.Name.Length == 0)
                            continue;
                        voce.ExtractToFile(Path.Combine(folder, voce.Name), true);
                        fileName = voce.Name;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
