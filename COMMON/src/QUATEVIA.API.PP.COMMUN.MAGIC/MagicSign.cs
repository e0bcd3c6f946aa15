using System.Security.Cryptography;
using System.Text;
using UtilPOP;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    /// <summary>
    /// Signature des lignes ANO-HOSP
    /// </summary>
    public class MagicSign
    {
        /// <summary>
        /// Les 8 premiers chiffres hexadécimaux majuscules du MD5 du texte
        /// </summary>
        public static string MagicSign_8(string texte)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The text is encoded with Encoding.Default, so non-ASCII text can sign
                // differently on machines with different code pages.
                return ControlIntegrite.EnHexa(md5.ComputeHash(Encoding.Default.GetBytes(texte))).Substring(0, 8);
            }
        }
    }
}
