using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace QUATEVIA.API.PP.Commun.Utils
{
    /// <summary>
    /// Compression de fichiers au format zip
    /// </summary>
    public class QuateviaZipNetLib
    {
        /// <summary>
        /// Zip never empties this list, so a second Zip call includes earlier files again. Only
        /// ZipFolder replaces the list.
        /// </summary>
        private List<string> _fichiers = new List<string>();

        /// <summary>
        /// Répertoire dont tous les fichiers sont compressés par ZipFolder
        /// </summary>
        public string FolderToZip { get; set; }

        /// <summary>
        /// Chemin du fichier zip produit
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// Répertoire de sortie
        /// </summary>
        public string OutputFolder { get; set; }

        /// <summary>
        /// Compresse tous les fichiers de FolderToZip dans ZipFileName
        /// </summary>
        public void ZipFolder()
        {
            _fichiers.Clear();
            // Only the files directly in FolderToZip are taken, not those in subdirectories.
            _fichiers.AddRange(Directory.GetFiles(FolderToZip));
            Zip();
        }

        /// <summary>
        /// Ajoute un fichier à compresser par Zip
        /// </summary>
        public void AddFileToZip(string cheminFichier)
        {
            _fichiers.Add(cheminFichier);
        }

        /// <summary>
        /// Compresse les fichiers ajoutés dans ZipFileName
        /// </summary>
        public void Zip()
        {
            // ZipArchiveMode.Create cannot open an existing file, so an older zip is deleted
            // first.
            if (File.Exists(ZipFileName))
            {
                File.Delete(ZipFileName);
            }
            using (ZipArchive archive = ZipFile.Open(ZipFileName, ZipArchiveMode.Create))
            {
                foreach (string fichier in _fichiers)
                {
                    // Entries are named by file name only, so two files with the same name from
                    // different directories give two entries with the same name.
                    archive.CreateEntryFromFile(fichier, Path.GetFileName(fichier));
                }
            }
        }
    }
}
