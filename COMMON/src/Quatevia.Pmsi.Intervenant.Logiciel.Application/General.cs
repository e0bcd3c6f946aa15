namespace Quatevia.Pmsi.Intervenant.Logiciel.Application
{
    /// <summary>
    /// Noms des paramètres généraux
    /// </summary>
    public class General
    {
        /// <summary>
        /// Clé appSettings du répertoire courant des fichiers de paramètres
        /// </summary>
        public const string P_DIRCUR = "DIRCUR";

        /// <summary>
        /// Fichier ini des paramètres de l'utilisateur
        /// </summary>
        public const string P_PARAMETRES = "Parametres.ini";

        /// <summary>
        /// Fichier ini du traitement en cours
        /// </summary>
        public const string P_ADELINE = "Adeline.ini";
    }
}
