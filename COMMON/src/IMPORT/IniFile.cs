/*
 * Reads and writes key=value lines grouped under [section] headers, using the system default
 * encoding. Nothing is cached: each call rereads the whole file, and each write rewrites it
 * completely. Section and key matching ignores case and surrounding spaces. The first matching key
 * in any matching section is the one read or replaced.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IMPORT
{
    /// <summary>
    /// Lecture et écriture d'un fichier ini ([section] puis cle=valeur)
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// The file does not need to exist: reads then return "", and the first write creates it.
        /// </summary>
        private string _chemin;

        public IniFile(string chemin)
        {
            _chemin = chemin;
        }

        /// <summary>
        /// Valeur de la clé dans la section, "" si absente
        /// </summary>
        public string IniReadValue(string section, string cle)
        {
            List<string> lignes = LireLignes();
            int i = ChercherCle(lignes, section, cle);
            if (i < 0)
            {
                return string.Empty;
            }
            // The value is everything after the first '=', trimmed, so "Chemin = C:\a=b " gives
            // "C:\a=b".
            return lignes[i].Substring(lignes[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Écrit la valeur de la clé dans la section (crée la section et le fichier au besoin)
        /// </summary>
        public void IniWriteValue(string section, string cle, string valeur)
        {
            List<string> lignes = LireLignes();
            int i = ChercherCle(lignes, section, cle);
            if (i >= 0)
            {
                // The whole line is rebuilt with the caller's key casing and no spaces around '='.
                lignes[i] = cle + "=" + valeur;
            }
            else
            {
                int debut = lignes.FindIndex(l => l.Trim().ToUpper() == "[" + section.ToUpper() + "]");
                if (debut < 0)
                {
                    lignes.Add("[" + section + "]");
                    lignes.Add(cle + "=" + valeur);
                }
                else
                {
                    // A new key goes directly after the header, so it becomes the section's first
                    // entry.
                    lignes.Insert(debut + 1, cle + "=" + valeur);
                }
            }
            // Creates the file if needed. It throws if the directory does not exist.
            File.WriteAllLines(_chemin, lignes.ToArray(), Encoding.Default);
        }

        private List<string> LireLignes()
        {
            if (!File.Exists(_chemin))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_chemin, Encoding.Default));
        }

        private int ChercherCle(List<string> lignes, string section, string cle)
        {
            // Switched on by a matching header and off by any other header, so a repeated section
            // is searched too.
            bool dansSection = false;
            for (int i = 0; i < lignes.Count; i++)
            {
                string ligne = lignes[i].Trim();
                if (ligne.StartsWith("["))
                {
                    dansSection = ligne.ToUpper() == "[" + section.ToUpper() + "]";
                }
                else if (dansSection && ligne.Contains("=")
                    && ligne.Substring(0, ligne.IndexOf('=')).Trim().ToUpper() == cle.ToUpper())
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
