/*
 * Groups string constants in two nested classes: names of temporary processing files, and
 * three-character line format codes. There is no logic here, only values read by other code.
 */
namespace Quatevia.Pmsi.Pivoine.Metier.Securite
{
    /// <summary>
    /// Constantes des fichiers et des formats
    /// </summary>
    public class MonConstante
    {
        /// <summary>
        /// Fichiers temporaires des traitements
        /// </summary>
        public class fichier_quatevia
        {
            /// <summary>
            /// Each file name is the constant's own name with .txt appended, for example CR_RSA
            /// gives CR_RSA.txt.
            /// </summary>
            public const string CR_FINESS1 = "CR_FINESS1.txt";
            public const string CR_FINESS = "CR_FINESS.txt";
            public const string CR_MEMSEJ = "CR_MEMSEJ.txt";
            public const string CR_META = "CR_META.txt";
            public const string CR_MEMPMSI = "CR_MEMPMSI.txt";
            public const string CR_RETOUR = "CR_RETOUR.txt";
            public const string CR_RSA = "CR_RSA.txt";
            public const string CR_RAPSER = "CR_RAPSER.txt";
            public const string CR_RSF = "CR_RSF.txt";
            public const string CR_PATHO = "CR_PATHO.txt";
            public const string CR_CONTROLE = "CR_CONTROLE.txt";
            public const string CR_RAPA = "CR_RAPA.txt";
            public const string CR_RAPSV = "CR_RAPSV.txt";
            public const string CR_VALO = "CR_VALO.txt";
            public const string CC_MAJOR = "CC_MAJOR.txt";
        }

        /// <summary>
        /// Codes de format des lignes (3 premiers caractères)
        /// </summary>
        public class installation
        {
            /// <summary>
            /// Each value is the last three digits of the year in the constant's name, so val2009
            /// is 009 and val2016 is 016. Each value is three characters long, matching the three
            /// leading characters it is compared with.
            /// </summary>
            public const string val2009 = "009";
            public const string val2010 = "010";
            public const string val2011 = "011";
            public const string val2012 = "012";
            public const string val2013 = "013";
            public const string val2014 = "014";
            public const string val2015 = "015";
            public const string val2016 = "016";
        }
    }
}
