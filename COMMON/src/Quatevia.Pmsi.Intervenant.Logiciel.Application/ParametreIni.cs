/*
 * String constants for ini section, key and value names; each text equals its constant's name
 * except STATUT_DGF, whose text is "DGF".
 */
namespace Quatevia.Pmsi.Intervenant.Logiciel.Application
{
    /// <summary>
    /// Sections, clés et valeurs des fichiers ini
    /// </summary>
    public class ParametreIni
    {
        public const string UTILISATEUR = "UTILISATEUR";
        public const string TRAITEMENT = "TRAITEMENT";
        public const string FINESS = "FINESS";
        public const string ANNEE = "ANNEE";
        public const string TRIMESTRE = "TRIMESTRE";
        public const string STATUT = "STATUT";
        public const string STATUT_DGF = "DGF";
    }
}
