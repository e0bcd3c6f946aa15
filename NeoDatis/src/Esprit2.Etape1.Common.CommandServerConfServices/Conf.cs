using System.Configuration;

namespace Esprit2.Etape1.Common.CommandServerConfServices
{
    /// <summary>
    /// Accès aux paramètres de l'application (appSettings du fichier de configuration)
    /// </summary>
    public class Conf
    {
        /// <summary>
        /// Valeur de la clé dans les appSettings (null si la clé est absente)
        /// </summary>
        public static string GetValue(string cle)
        {
            return ConfigurationManager.AppSettings[cle];
        }
    }
}
