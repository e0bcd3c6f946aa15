/*
 * Holds the SQLite text for chaining séjours, grouped by step: loading TabCor, HospPMSI and
 * AnoHosp, reducing them to one row per séjour and per administrative number, joining them into
 * AnoPmsi, building AnoFinal and dropping the work tables. Each creation string holds two
 * statements, a drop and then a create, so a rerun starts from an empty table. Some steps only
 * give the right result in a given order, noted at the constants concerned.
 */
namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Requêtes SQLite du chaînage des séjours (paramètres positionnels "?")
    /// </summary>
    internal class Requete
    {
        #region TabCor (TraitementRPS) : une ligne par RPS accepté

        public const string CREATION_TABLE_TABCOR = "DROP TABLE IF EXISTS TabCor; CREATE TABLE TabCor (NOSEJ VARCHAR(20), NUMSEQ VARCHAR(6), DATEENT DATETIME, DATESORT DATETIME)";
        /// <summary>
        /// The four "?" are bound by position, so the value order in each row built by
        /// Anonymiser_RPS and the order of its column formats must both follow NOSEJ, NUMSEQ,
        /// DATEENT, DATESORT.
        /// </summary>
        public const string INSERTION_TABCOR = "INSERT INTO TabCor (NOSEJ, NUMSEQ, DATEENT, DATESORT) VALUES (?, ?, ?, ?)";

        #endregion

        #region HOSP-PMSI : numéro de séjour / numéro administratif

        public const string CREATION_TABLE_HOSP_PMSI = "DROP TABLE IF EXISTS HospPMSI; CREATE TABLE HospPMSI (IDENTIFIANT VARCHAR(20), ADMINISTRATIF VARCHAR(20))";
        public const string INSERT_HOSP_PMSI = "INSERT INTO HospPMSI (IDENTIFIANT, ADMINISTRATIF) VALUES (?, ?)";
        public const string UPDATE_HOSP_PMSI_TRIMIDADMIN = "UPDATE HospPMSI SET ADMINISTRATIF = TRIM(ADMINISTRATIF)";
        /// <summary>
        /// Both trims run before DELETE_HOSP_PMSI_NOSEJ, so an identifier made only of spaces
        /// becomes '' and is deleted. Trimmed identifiers then compare equal to the NOSEJ values
        /// that Anonymiser_RPS trims before storing.
        /// </summary>
        public const string UPDATE_HOSP_PMSI_TRIMNOSEJ = "UPDATE HospPMSI SET IDENTIFIANT = TRIM(IDENTIFIANT)";
        public const string DELETE_HOSP_PMSI_NOSEJ = "DELETE FROM HospPMSI WHERE IDENTIFIANT IS NULL OR IDENTIFIANT = ''";

        #endregion

        #region ANO-HOSP : numéro anonyme par numéro administratif

        public const string CREATION_TABLE_ANO_HOSP = "DROP TABLE IF EXISTS AnoHosp; CREATE TABLE AnoHosp (TYPEMSG VARCHAR(4), EXE_SOC_ID VARCHAR(17), RSA_NUM VARCHAR(20), PAS_NDA VARCHAR(78), PAS_NUMDOS VARCHAR(3))";
        public const string INSERTION_ANO_HOSP = "INSERT INTO AnoHosp (TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS) VALUES (?, ?, ?, ?, ?)";
        // Doublons exacts : on garde la première ligne
        public const string DELETE_ANO_HOSP = "DELETE FROM AnoHosp WHERE rowid NOT IN (SELECT MIN(rowid) FROM AnoHosp GROUP BY TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS)";

        #endregion

        #region Préparation des séjours (TableSSr)

        public const string CREATION_TABLE_INFOSEJ = "DROP TABLE IF EXISTS infoSej; CREATE TABLE infoSej (NOSEJ VARCHAR(20), NUMSEQ VARCHAR(6), DATEENT DATETIME, DATESORT DATETIME)";
        /// <summary>
        /// Copies every TabCor row, so infoSej starts with one row per accepted RPS line, often
        /// several per séjour.
        /// </summary>
        public const string INSERTION_INFOSEJ_TABCOR = "INSERT INTO infoSej (NOSEJ, NUMSEQ, DATEENT, DATESORT) SELECT NOSEJ, NUMSEQ, DATEENT, DATESORT FROM TabCor";
        public const string CREATION_INDEX_NOSEJ = "CREATE INDEX IF NOT EXISTS IDX_INFOSEJ_NOSEJ ON infoSej (NOSEJ)";
        public const string CREATION_TABLE_TMPTABCOR = "DROP TABLE IF EXISTS TmpTabCor; CREATE TABLE TmpTabCor (NOSEJ VARCHAR(20), DATEENT DATETIME)";
        /// <summary>
        /// Must be filled before DELETE_INFOSEJ runs, because that deletion leaves one entry date
        /// per séjour and SELECT_NOSEJ_SUP_1 would then find nothing. DISTINCT keeps each entry
        /// date once. Example: séjour A with lines entering 2015-01-01 and 2015-01-05 gives two
        /// TmpTabCor rows, so A is listed.
        /// </summary>
        public const string INSERTION_TMPTABCOR = "INSERT INTO TmpTabCor (NOSEJ, DATEENT) SELECT DISTINCT NOSEJ, DATEENT FROM infoSej";
        public const string CREATION_INDEX_TMPTABCOR = "CREATE INDEX IF NOT EXISTS IDX_TMPTABCOR_NOSEJ ON TmpTabCor (NOSEJ)";
        // Une ligne par séjour : la dernière ligne RPS du séjour
        public const string DELETE_INFOSEJ = "DELETE FROM infoSej WHERE rowid NOT IN (SELECT MAX(rowid) FROM infoSej GROUP BY NOSEJ)";
        // Séjours ayant plusieurs dates d'entrée
        public const string SELECT_NOSEJ_SUP_1 = "SELECT NOSEJ FROM TmpTabCor GROUP BY NOSEJ HAVING COUNT(*) > 1 ORDER BY NOSEJ";
        // Numéros administratifs ayant plusieurs numéros anonymes
        public const string SELECT_IDADMIN_SUP_1 = "SELECT RSA_NUM FROM AnoHosp GROUP BY RSA_NUM HAVING COUNT(DISTINCT EXE_SOC_ID) > 1 ORDER BY RSA_NUM";
        public const string CREATE_INDEX_HOSPPMSI_IDADMIN = "CREATE INDEX IF NOT EXISTS IDX_HOSPPMSI_ADMINISTRATIF ON HospPMSI (ADMINISTRATIF)";
        public const string CREATE_INDEX_HOSPPMSI_NOSEJ = "CREATE INDEX IF NOT EXISTS IDX_HOSPPMSI_IDENTIFIANT ON HospPMSI (IDENTIFIANT)";
        /// <summary>
        /// Uses the same grouping as SELECT_IDADMIN_SUP_1, so that query must run first to report
        /// the numbers. This statement then removes every line of such a number, leaving it with no
        /// match in INSERT_ANO_PMSI.
        /// </summary>
        public const string DELETE_ANOHOSP_IDADMIN = "DELETE FROM AnoHosp WHERE RSA_NUM IN (SELECT RSA_NUM FROM AnoHosp GROUP BY RSA_NUM HAVING COUNT(DISTINCT EXE_SOC_ID) > 1)";
        public const string CREATION_TABLE_ANO_HOSP_TMP = "DROP TABLE IF EXISTS AnoHospTmp; CREATE TABLE AnoHospTmp (TYPEMSG VARCHAR(4), EXE_SOC_ID VARCHAR(17), RSA_NUM VARCHAR(20), PAS_NDA VARCHAR(78), PAS_NUMDOS VARCHAR(3))";
        /// <summary>
        /// Together with DELETE_ALL_ANO_HOSP and INSERT_ANO_HOSP_WO_DOUB, this rebuilds AnoHosp in
        /// place. The lines are copied to AnoHospTmp, AnoHosp is emptied, and only the lowest-rowid
        /// line of each RSA_NUM is copied back. Example: two lines for RSA_NUM R1 that differ only
        /// in PAS_NDA leave just the first copied.
        /// </summary>
        public const string INSERT_ANO_HOSP_TMP = "INSERT INTO AnoHospTmp (TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS) SELECT TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS FROM AnoHosp";
        /// <summary>
        /// Must follow INSERT_ANO_HOSP_TMP, since AnoHospTmp then holds the only copy of the lines.
        /// </summary>
        public const string DELETE_ALL_ANO_HOSP = "DELETE FROM AnoHosp";
        // Une ligne par numéro administratif
        public const string INSERT_ANO_HOSP_WO_DOUB = "INSERT INTO AnoHosp (TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS) SELECT TYPEMSG, EXE_SOC_ID, RSA_NUM, PAS_NDA, PAS_NUMDOS FROM AnoHospTmp WHERE rowid IN (SELECT MIN(rowid) FROM AnoHospTmp GROUP BY RSA_NUM)";
        // Séjours ayant plusieurs numéros administratifs
        public const string SELECT_NOSEJ_HOSP_PMSI = "SELECT IDENTIFIANT FROM HospPMSI GROUP BY IDENTIFIANT HAVING COUNT(DISTINCT ADMINISTRATIF) > 1 ORDER BY IDENTIFIANT";
        /// <summary>
        /// Removes every HospPMSI row of the given séjour, not just the extra ones. Such a séjour
        /// then has no AnoPmsi row and no HospPMSI row, so INSERT_ANO_FINAL2 gives it code 210000.
        /// </summary>
        public const string DELETE_HOSP_PMSI_PAR_NOSEJ = "DELETE FROM HospPMSI WHERE IDENTIFIANT = '{0}'";

        #endregion

        #region Croisement HOSP-PMSI / ANO-HOSP (AnoSsr)

        public const string CREATION_TABLE_ANOPMSI = "DROP TABLE IF EXISTS AnoPmsi; CREATE TABLE AnoPmsi (NOSEJ VARCHAR(20), ADMINISTRATIF VARCHAR(20), EXE_SOC_ID VARCHAR(17), TYPEMSG VARCHAR(4), PAS_NDA VARCHAR(78))";
        public const string CREATION_INDEX_ANOHOSP = "CREATE INDEX IF NOT EXISTS IDX_ANOHOSP_RSA_NUM ON AnoHosp (RSA_NUM)";
        /// <summary>
        /// The inner join keeps only séjours whose administrative number appears in AnoHosp. Once
        /// AnoHosp holds one line per RSA_NUM, each séjour/administrative-number pair yields one
        /// row.
        /// </summary>
        public const string INSERT_ANO_PMSI = "INSERT INTO AnoPmsi (NOSEJ, ADMINISTRATIF, EXE_SOC_ID, TYPEMSG, PAS_NDA) SELECT DISTINCT H.IDENTIFIANT, H.ADMINISTRATIF, A.EXE_SOC_ID, A.TYPEMSG, A.PAS_NDA FROM HospPMSI H INNER JOIN AnoHosp A ON H.ADMINISTRATIF = A.RSA_NUM";
        // Numéros administratifs absents du fichier ANO-HOSP
        public const string SELECT_HOSP_PMSI = "SELECT DISTINCT ADMINISTRATIF FROM HospPMSI WHERE ADMINISTRATIF NOT IN (SELECT RSA_NUM FROM AnoHosp) ORDER BY ADMINISTRATIF";

        #endregion

        #region Résultat (CreerResultat)

        /// <summary>
        /// CODE_CONTROLE holds six characters. Chained séjours get 000000. Other séjours get 2,
        /// then 0 or 1, then 0000: 200000 when the séjour has a HospPMSI row but no anonymous
        /// match, 210000 when it has no HospPMSI row. The two inserts split infoSej on whether an
        /// AnoPmsi row exists, so every séjour gets at least one row, and a chained séjour gets one
        /// per AnoPmsi match.
        /// </summary>
        public const string CREATION_TABLE_ANO_FINAL = "DROP TABLE IF EXISTS AnoFinal; CREATE TABLE AnoFinal (EXE_SOC_ID VARCHAR(17), DATEENT DATETIME, DATESORT DATETIME, CODE_CONTROLE VARCHAR(6), NUMSEQ VARCHAR(6), PAS_NDA VARCHAR(78), TYPEMSG VARCHAR(4))";
        public const string CREATION_INDEX_INFOSEJ = "CREATE INDEX IF NOT EXISTS IDX_INFOSEJ_NUMSEQ ON infoSej (NUMSEQ)";
        public const string CREATION_INDEX_ANO_PMSI_NOSEJ = "CREATE INDEX IF NOT EXISTS IDX_ANOPMSI_NOSEJ ON AnoPmsi (NOSEJ)";
        // Séjours chaînés à un numéro anonyme : code de contrôle 000000
        public const string INSERT_ANO_FINAL = "INSERT INTO AnoFinal (EXE_SOC_ID, DATEENT, DATESORT, CODE_CONTROLE, NUMSEQ, PAS_NDA, TYPEMSG) SELECT A.EXE_SOC_ID, I.DATEENT, I.DATESORT, '000000', I.NUMSEQ, A.PAS_NDA, A.TYPEMSG FROM infoSej I INNER JOIN AnoPmsi A ON I.NOSEJ = A.NOSEJ";
        // Séjours restants : identité absente (2), puis 1 sans ligne HOSP-PMSI, 0 sinon
        public const string INSERT_ANO_FINAL2 = "INSERT INTO AnoFinal (EXE_SOC_ID, DATEENT, DATESORT, CODE_CONTROLE, NUMSEQ, PAS_NDA, TYPEMSG) SELECT '', I.DATEENT, I.DATESORT, '2' || CASE WHEN EXISTS (SELECT 1 FROM HospPMSI H WHERE H.IDENTIFIANT = I.NOSEJ) THEN '0' ELSE '1' END || '0000', I.NUMSEQ, '', '    ' FROM infoSej I WHERE NOT EXISTS (SELECT 1 FROM AnoPmsi A WHERE A.NOSEJ = I.NOSEJ)";
        public const string CREATION_INDEX_ANOFIN = "CREATE INDEX IF NOT EXISTS IDX_ANOFINAL_NUMSEQ ON AnoFinal (NUMSEQ)";
        /// <summary>
        /// NUMSEQ is zero-padded to six digits, so text order matches numeric order: 000009 sorts
        /// before 000010.
        /// </summary>
        public const string SELECT_ANO_FINAL = "SELECT EXE_SOC_ID, DATEENT, DATESORT, CODE_CONTROLE, NUMSEQ, PAS_NDA, TYPEMSG FROM AnoFinal ORDER BY NUMSEQ";

        #endregion

        #region Suppression des tables de travail

        /// <summary>
        /// Each drop does nothing when its table is absent, so cleanup can run even for tables
        /// never created. RPS, ERR, VarErr and Var are not created by any statement here.
        /// </summary>
        public const string DROP_TABLE_ANO_FINAL = "DROP TABLE IF EXISTS AnoFinal";
        public const string DROP_TABLE_ANO_HOSP = "DROP TABLE IF EXISTS AnoHosp";
        public const string DROP_TABLE_ANO_HOSP_TMP = "DROP TABLE IF EXISTS AnoHospTmp";
        public const string DROP_TABLE_ANO_PMSI = "DROP TABLE IF EXISTS AnoPmsi";
        public const string DROP_TABLE_HOSP_PMSI = "DROP TABLE IF EXISTS HospPMSI";
        public const string DROP_INFOSEJ = "DROP TABLE IF EXISTS infoSej";
        public const string DROP_RPS = "DROP TABLE IF EXISTS RPS";
        public const string DROP_ERR = "DROP TABLE IF EXISTS ERR";
        public const string DROP_VARERR = "DROP TABLE IF EXISTS VarErr";
        public const string DROP_VAR = "DROP TABLE IF EXISTS Var";
        public const string DROP_TABLE_TABCOR = "DROP TABLE IF EXISTS TabCor";
        public const string DROP_TABLE_TMPTABCOR = "DROP TABLE IF EXISTS TmpTabCor";

        #endregion
    }
}
