namespace QUATEVIA.DGF.Comp
{
    /// <summary>
    /// Noms des répertoires d'entrée et de sortie des sauvegardes
    /// </summary>
    public class Constantes
    {
        /// <summary>
        /// Plain directory names with no separator, meant to be joined to a base directory.
        /// </summary>
        public const string STRING_CST_Input = "Input";
        public const string STRING_CST_Output = "Output";
    }
}
