using System;
using System.IO;
using Quatevia.Commun.ParametrageRepertoire.Properties;

namespace Quatevia.Commun.ParametrageRepertoire
{
    /// <summary>
    /// Export et import du fichier de paramètres des répertoires
    /// </summary>
    public class ParamRepertoire
    {
        /// <summary>
        /// Copie le fichier de paramètres nomFichier (du répertoire du fichier de paramètres)
        /// vers destination ; faux si le fichier est absent ou la copie impossible
        /// </summary>
        public static bool ExporterParametre(string nomFichier, string destination)
        {
            try
            {
                // nomFichier is taken relative to the directory of the settings file.
                string source = Path.Combine(Path.GetDirectoryName(Settings.CheminFichier), nomFichier);
                if (!File.Exists(source))
                {
                    return false;
                }

                // Copying a file onto itself would fail, so the same path counts as a successful
                // export.
                if (MemeFichier(source, destination))
                {
                    return true;
                }

                // An existing destination is overwritten.
                File.Copy(source, destination, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copie source sur destination si source est un fichier de paramètres valide ;
        /// faux sinon, ou si la copie est impossible
        /// </summary>
        public static bool ImporterParametre(string source, string destination)
        {
            try
            {
                string travail;
                string sauvegarde;
                // The file is checked before copying: it must exist, parse as xml and have the
                // ParametrageRepertoire root. The values read are not used.
                if (!Settings.Lire(source, out travail, out sauvegarde))
                {
                    return false;
                }

                if (MemeFichier(source, destination))
                {
                    return true;
                }

                string repertoire = Path.GetDirectoryName(destination);
                if (!string.IsNullOrEmpty(repertoire))
                {
                    // The directory is empty when destination is a bare file name, which is then
                    // copied into the current directory.
                    Directory.CreateDirectory(repertoire);
                }

                File.Copy(source, destination, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool MemeFichier(string chemin1, string chemin2)
        {
            // Full paths are compared without case, as on Windows. Two different paths that lead
            // to the same file by links are not detected.
            return string.Equals(Path.GetFullPath(chemin1), Path.GetFullPath(chemin2), StringComparison.OrdinalIgnoreCase);
        }
    }
}
