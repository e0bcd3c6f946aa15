/*
 * Format strings for the chaining and RPS/RPA reports, filled by string.Format through the
 * numbered placeholders in each text. ControleFichier uses the line, period and summary texts, and
 * FormatFichier.ControlerChamp uses the ERR_CHAMP texts. The argument order of each call must
 * match the placeholder numbers, and a text with more placeholders than arguments makes
 * string.Format throw FormatException.
 */
namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Textes des rapports écrits par le chaînage et par les traitements RPS / RPA
    /// </summary>
    internal class Log
    {
        #region Rapport de chaînage des séjours (ChainagePsy)

        public const string ENTETE_RAPPORT_CHAINAGE_SEJOUR = "RAPPORT DU CHAINAGE DES SEJOURS - {0}";
        public const string FIN_RAPPORT = "--------------------------------------------------------------------------------";

        public const string RCS_P1_RAPPORT_CHAINAGE_SEJOUR = "1. Lecture du fichier HOSP-PMSI";
        /// <summary>
        /// Placeholders in order: lines read, correct lines, incorrect lines.
        /// </summary>
        public const string RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR = "{0} ligne(s) lue(s), {1} ligne(s) correcte(s), {2} ligne(s) incorrecte(s)";
        public const string RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR = "Les lignes incorrectes (21 à 40 caractères attendus) sont listées dans le fichier des erreurs HOSP-PMSI";
        public const string RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR = "{0} ligne(s) vide(s) ignorée(s)";

        public const string RCS_P2_RAPPORT_CHAINAGE_SEJOUR = "2. Lecture du fichier ANO-HOSP";
        public const string RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR = "{0} ligne(s) lue(s), {1} ligne(s) correcte(s), {2} ligne(s) incorrecte(s)";
        public const string RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR = "Les lignes incorrectes (longueur ou signature invalide) sont listées dans le fichier des erreurs ANO-HOSP";
        public const string RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR = "{0} ligne(s) vide(s) ignorée(s)";

        public const string RCS_P3_RAPPORT_CHAINAGE_SEJOUR = "3. Cohérence des séjours et des numéros administratifs";
        public const string RCS_P3_RPS_MEME_NUMSEJ_DATEDIF = "Séjours RPS ayant plusieurs dates d'entrée :";
        /// <summary>
        /// Item texts start with four spaces so they sit indented under the heading above them.
        /// </summary>
        public const string RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF = "    Séjour {0}";
        public const string RCS_P3_ANOHOSP_NUMADM_PATIENTDIF = "Numéros administratifs ANO-HOSP ayant plusieurs numéros anonymes (lignes écartées) :";
        public const string RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF = "    Numéro administratif {0}";
        public const string RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF = "Séjours HOSP-PMSI ayant plusieurs numéros administratifs (lignes écartées) :";
        public const string RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF = "    Séjour {0}";
        public const string RCS_P3_AUCUNE_ERREUR = "    Aucune erreur";

        /// <summary>
        /// The heading and items of section 4 follow the same indent convention as section 3.
        /// </summary>
        public const string RCS_P4_NUMADM_NON_PRESENT_ANOHOSP = "4. Numéros administratifs HOSP-PMSI absents du fichier ANO-HOSP :";
        public const string RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP = "    Numéro administratif {0}";
        public const string RCS_P4_AUCUNE_ERREUR = "    Aucun";

        #endregion

        #region Rapports des contrôles RPS / RPA (TraitementRPS, TraitementRPA)

        public const string ENTETE_RAPPORT_PRELIMINAIRE_RPS = "RAPPORT PRELIMINAIRE DU FICHIER RPS - {0}";
        public const string ENTETE_RAPPORT_PRELIMINAIRE_RPA = "RAPPORT PRELIMINAIRE DU FICHIER RPA - {0}";
        public const string ENTETE_LISTE_ERREUR_RPS = "ENREGISTREMENTS RPS REJETES AU CONTROLE PRELIMINAIRE - {0}";
        public const string ENTETE_LISTE_ERREUR_RPA = "ENREGISTREMENTS RPA REJETES AU CONTROLE PRELIMINAIRE - {0}";
        public const string ENTETE_RAPPORT_FORMAT_RPS = "CONTROLE DU FORMAT DES ENREGISTREMENTS RPS - {0}";
        public const string ENTETE_RAPPORT_FORMAT_RPA = "CONTROLE DU FORMAT DES ENREGISTREMENTS RPA - {0}";
        public const string RAPPORT_PRELIMINAIRE_FICHIER = "Fichier : {0}";
        public const string RAPPORT_PRELIMINAIRE_PERIODE = "Période : du {0} au {1}";
        /// <summary>
        /// ControleFichier passes the read, accepted, rejected and blank counts in that order.
        /// </summary>
        public const string RAPPORT_PRELIMINAIRE_NB = "{0} ligne(s) lue(s), {1} ligne(s) acceptée(s), {2} ligne(s) rejetée(s), {3} ligne(s) vide(s)";

        /// <summary>
        /// {0} is the line number counted from 1, blank lines included; {1} is the preliminary
        /// error text.
        /// </summary>
        public const string LIGNE_ERREUR_PRELIMINAIRE = "Ligne {0} : {1}";
        /// <summary>
        /// {0} is the line number, {1} the field name, {2} the ErrMessage set by ControlerChamp.
        /// </summary>
        public const string LIGNE_ERREUR_FORMAT = "Ligne {0} - champ {1} : {2}";
        /// <summary>
        /// {0} is the raw field value, {1} the field name, and {2} and {3} the period bounds
        /// written dd/MM/yyyy.
        /// </summary>
        public const string ERR_PERIODE = "La date {0} du champ {1} est hors de la période du {2} au {3}.";
        /// <summary>
        /// Used when a non-optional field is blank; optional blank fields produce no error.
        /// </summary>
        public const string ERR_CHAMP_OBLIGATOIRE = "Le champ {0} est obligatoire.";
        /// <summary>
        /// These texts get the untrimmed field value, so the quotes show any padding blanks.
        /// </summary>
        public const string ERR_CHAMP_NUMERIQUE = "Le champ {0} doit être numérique : \"{1}\".";
        public const string ERR_CHAMP_DATE = "Le champ {0} n'est pas une date valide (JJMMAAAA) : \"{1}\".";
        public const string ERR_CHAMP_VALEUR = "Le champ {0} n'a pas une valeur autorisée : \"{1}\".";

        #endregion
    }
}
