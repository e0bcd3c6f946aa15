namespace QUATEVIA.DGF.Comp
{
    /// <summary>
    /// Constantes des chemins de sauvegarde zip
    /// </summary>
    public class ZipCom
    {
        /// <summary>
        /// A single backslash, the Windows path separator.
        /// </summary>
        public const string sPRE_PATH = "\\";
    }
}
