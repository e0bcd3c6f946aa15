using System.Collections.Generic;
using System.IO;
using UtilPOP;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Panier de fichiers à transmettre à la plate-forme ePOP
    /// </summary>
    public class Basket
    {
        private string _nom;
        private List<string> _fichiers = new List<string>();

        public Basket(string nom)
        {
            _nom = nom;
        }

        /// <summary>
        /// Fichiers du panier
        /// </summary>
        internal List<string> Fichiers
        {
            get { return _fichiers; }
        }

        /// <summary>
        /// Ajoute un fichier au panier
        /// </summary>
        public void AddFile(string cheminFichier)
        {
            // Paths are stored as given, with no check for existence or duplicates.
            _fichiers.Add(cheminFichier);
        }

        /// <summary>
        /// Copie tous les fichiers du panier dans le répertoire
        /// </summary>
        public void Export(string repertoire)
        {
            // All files are checked first, so a missing one aborts before any copy is made.
            foreach (string fichier in _fichiers)
            {
                if (!File.Exists(fichier))
                {
                    throw new FileNotFoundException("Fichier introuvable : " + fichier, fichier);
                }
            }
            foreach (string fichier in _fichiers)
            {
                // Only the file name is kept, so files of the same name from different folders
                // overwrite each other. The directory must already exist.
                File.Copy(fichier, Path.Combine(repertoire, Path.GetFileName(fichier)), true);
            }
        }

        /// <summary>
        /// Signature de la bibliothèque ePOP
        /// </summary>
        public static string CalculateEpopSigning()
        {
            // MD5 of this library's own file.
            return ControlIntegrite.CalculVersion(new string[] { typeof(Basket).Assembly.Location });
        }
    }
}
