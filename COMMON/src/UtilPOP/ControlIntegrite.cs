using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UtilPOP
{
    /// <summary>
    /// Calcul des signatures d'intégrité
    /// </summary>
    public class ControlIntegrite
    {
        /// <summary>
        /// MD5 du contenu des fichiers existants de la liste, dans l'ordre, en 32 chiffres hexadécimaux majuscules
        /// </summary>
        public static string CalculVersion(string[] fichiers)
        {
            using (MD5 md5 = MD5.Create())
            {
                foreach (string fichier in fichiers)
                {
                    // Null or missing entries are skipped silently.
                    if (fichier == null || !File.Exists(fichier))
                    {
                        continue;
                    }
                    byte[] contenu = File.ReadAllBytes(fichier);
                    // All contents feed one running hash, so the result equals the MD5 of the
                    // files joined end to end. An empty list gives the MD5 of zero bytes.
                    md5.TransformBlock(contenu, 0, contenu.Length, null, 0);
                }
                // Hash is only available after the final block.
                md5.TransformFinalBlock(new byte[0], 0, 0);
                return EnHexa(md5.Hash);
            }
        }

        /// <summary>
        /// Octets en chiffres hexadécimaux majuscules
        /// </summary>
        public static string EnHexa(byte[] octets)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in octets)
            {
                // One byte gives two digits, e.g. 10 gives "0A".
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
