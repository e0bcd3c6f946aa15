namespace Restore
{
    partial class RestoreJob
    {
        /// <summary>
        /// Fichier des sommes md5 ajouté à l'archive lorsqu'il est présent
        /// </summary>
        public const string NomFichierMd5Sum = "md5sum.txt";
    }
}
