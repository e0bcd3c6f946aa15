namespace Backup
{
    partial class BackupJob
    {
        /// <summary>
        /// Préfixe du zip des fichiers d'entrée dans le répertoire de sauvegarde
        /// </summary>
        public const string NomFichierArchiveIn = "PivoineIn_";

        /// <summary>
        /// Préfixe du zip des fichiers produits dans le répertoire de sauvegarde
        /// </summary>
        public const string NomFichierArchiveOut = "PivoineOut_";

        /// <summary>
        /// Préfixe du zip complet des fichiers d'entrée
        /// </summary>
        public const string NomFichierArchiveCompletIn = "PivoineCompletIn_";

        /// <summary>
        /// Préfixe du zip complet des fichiers produits
        /// </summary>
        public const string NomFichierArchiveCompletOut = "PivoineCompletOut_";

        /// <summary>
        /// Répertoire du workspace où sont copiés les fichiers pour la signature datim
        /// </summary>
        public const string WksArchivPivIn = "ArchivPivIn";

        /// <summary>
        /// Fichier des signatures datim et version et du nombre de N° anonymes distincts
        /// </summary>
        public const string FichierTempCalculIntegriteDatim = "IntegriteDatim.txt";
    }
}
