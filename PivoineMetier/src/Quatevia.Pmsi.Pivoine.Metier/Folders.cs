namespace Quatevia.Pmsi.Pivoine.Metier
{
    /// <summary>
    /// Holds process-wide folder paths as public static fields. Nothing here assigns them, so each
    /// stays null until set elsewhere, and readers such as RestoreJob use them directly.
    /// WorkspaceFolder is joined to a file name with no separator, so its value must end with a
    /// directory separator.
    /// </summary>
    public class Folders
    {
        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Démarrage dans lequel étaient placés entre autres 
        /// quatevia.pmsi.pivoine.win.exe.config, quatevia.pmsi.pivoine.metier.dll_metier_pivoine.config
        /// </summary>
        public static string Demarrage;

        /// <summary>
        /// Le répertoire sas\Travail
        /// </summary>
        public static string Travail;


        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Work
        /// </summary>
        public static string WorkspaceFolder;


        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Work\POP
        /// </summary>
        public static string WksTmp;

        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Work\ArchivPiv\Entree
        /// </summary>
        public static string BackupInputFolder;

        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Work\ArchivPiv\Sortie
        /// </summary>
        public static string WksSauvOut;

        /// <summary>
        /// Le répertoire sas\Métier\Pivoine\Log
        /// </summary>
        public static string Log;

        /// <summary>
        /// Le répertoire TMP\s99
        /// </summary>
        public static string Ref;

        /// <summary>
        /// Le répertoire SLI\EXTRACT
        /// </summary>        
        public static string Sys;

        /// <summary>
        /// Le répertoire LocalDB
        /// </summary>        
        public static string DatabaseFolder;

        /// <summary>
        /// Le répertoire SLI\EXTRACT
        /// </summary>        
        public static string Export;

        /// <summary>
        /// Le répertoire Archives\Pivoine
        /// </summary>        
        public static string Sauvegarde;
     
    }
}
