/*
 * Checks an RPS file against its format and period, then turns the accepted lines into a derived
 * HOSP-PMSI file, an anonymised RPS and the TabCor table. It finally chains séjours to anonymous
 * numbers and builds the transmission file. Tt_Preli_RPS must run first: it loads _format and
 * fills _lignesAcceptees, which the other methods read. Anonymiser_RPS must come before
 * Chainer_RPS, which reads the anonymised RPS back. Creer_HOSP_PMSI can supply the FichierHospPmsi
 * path that Chainer_RPS passes to ChainagePsy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using Quatevia.PIVOINE.COMMON;
using Quatevia.Pivoine.DAL;
using Quatevia.Pmsi.Pivoine.Metier;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Traitement du fichier RPS : contrôles, anonymisation, chaînage des séjours aux numéros anonymes
    /// </summary>
    public class TraitementRPS
    {
        /// <summary>Format du RPS, dans le répertoire Reference de travail</summary>
        public const string FICHIER_FORMAT_RPS = "RPS.fmt";

        /// <summary>Résultat du chaînage (lignes ANO), dans le workspace</summary>
        public const string FICHIER_ANO = "ENR_Finess.iph";

        /// <summary>Fichier de transmission, dans le workspace</summary>
        public const string FICHIER_TRANSMISSION = "bdn7002a.in";

        private const string CHAMP_NUM_SEJOUR = "NUM_SEJOUR";
        private const string CHAMP_DATE_ENTREE = "DATE_ENTREE";
        private const string CHAMP_DATE_SORTIE = "DATE_SORTIE";
        /// <summary>
        /// The sequence-end date, not the entry date, is what Controler checks against the period.
        /// </summary>
        private const string CHAMP_DATE_FIN_SEQUENCE = "DATE_FIN_SEQ";

        /// <summary>
        /// Null until Tt_Preli_RPS runs. Creer_HOSP_PMSI and Anonymiser_RPS read it only inside
        /// loops over _lignesAcceptees, so with no accepted lines they write empty outputs rather
        /// than fail.
        /// </summary>
        private FormatFichier _format;
        private List<string> _lignesAcceptees = new List<string>();
        private dsCtls _ctlsLog = new dsCtls();
        private dsAno _anoLog = new dsAno();

        public string FichierRPS { get; set; }

        public string FichierAnoHosp { get; set; }

        public string FichierHospPmsi { get; set; }

        public int Annee { get; set; }

        /// <summary>Index de la période : 0 à 3 les trimestres, 4 l'annuel</summary>
        public int IndexCombo { get; set; }

        /// <summary>Erreurs des contrôles du RPS (table ficrpss)</summary>
        public dsCtls CtlsLog
        {
            get { return _ctlsLog; }
        }

        /// <summary>Erreurs du chaînage (table anologm)</summary>
        public dsAno AnoLog
        {
            get { return _anoLog; }
        }

        /// <summary>
        /// Contrôle préliminaire et contrôle de format du RPS : les lignes acceptées vont dans CritCorrPmsi,
        /// les rejetées dans CritRejetPmsi
        /// </summary>
        public void Tt_Preli_RPS()
        {
            _format = new FormatFichier(Folders.Ref + FICHIER_FORMAT_RPS);
            DateTime debut = new DateTime(Annee, 1, 1);
            DateTime fin = FormatFichier.FinPeriode(Annee, IndexCombo);
            // Renewed before controle.Erreurs is bound to its table, so errors from a previous run
            // are not mixed in. A reference taken from CtlsLog before a rerun keeps the old
            // errors.
            _ctlsLog = new dsCtls();

            ControleFichier controle = new ControleFichier();
            controle.RapportListe = PivoineManager.RapportListeErreurEnregistPreRPS;
            controle.RapportFormat = PivoineManager.RapportFormatRPS;
            controle.EnregistrementFormat = PivoineManager.EnregistrementErreurFormatRPS;
            controle.RapportPreliminaire = PivoineManager.RapportPreliminaireRPS;
            controle.Erreurs = _ctlsLog.ficrpss;

            // One timestamp is shared by the three report headers.
            string maintenant = DateTime.Now.ToString();
            PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.ENTETE_LISTE_ERREUR_RPS, maintenant));
            PivoineManager.RapportFormatRPS(string.Format(Log.ENTETE_RAPPORT_FORMAT_RPS, maintenant));
            PivoineManager.RapportPreliminaireRPS(string.Format(Log.ENTETE_RAPPORT_PRELIMINAIRE_RPS, maintenant));
            controle.Controler(FichierRPS, _format, CHAMP_DATE_FIN_SEQUENCE, debut, fin);

            // Both files are written before the empty check, so CritRejetPmsi is produced even
            // when every line is rejected.
            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.CritCorrPmsi, controle.LignesAcceptees, Encoding.Default);
            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.CritRejetPmsi, controle.LignesRejetees, Encoding.Default);
            _lignesAcceptees = controle.LignesAcceptees;

            if (_lignesAcceptees.Count == 0)
            {
                throw new Exception(Message.ENR_RPS_INEXPLOITABLE);
            }
        }

        /// <summary>
        /// Fichier HOSP-PMSI tiré du RPS accepté : une ligne par séjour, le numéro de séjour servant de numéro administratif
        /// </summary>
        public void Creer_HOSP_PMSI()
        {
            string chemin = Folders.WorkspaceFolder + Moteur.FichierHospPmsiGenere;
            List<string> sejours = new List<string>();
            HashSet<string> vus = new HashSet<string>();
            foreach (string ligne in _lignesAcceptees)
            {
                string noSejour = _format.Valeur(ligne, CHAMP_NUM_SEJOUR).Trim();
                // HashSet.Add returns false for a number already seen, so each séjour is written
                // once, in order of first appearance.
                if (vus.Add(noSejour))
                {
                    // The number is padded to 20 characters twice: ABC gives ABC plus 17 spaces,
                    // then the same again, 40 characters in all. A number longer than 20 is not
                    // cut, so its line is longer.
                    sejours.Add(noSejour.PadRight(20) + noSejour.PadRight(20));
                }
            }

            File.WriteAllLines(chemin, sejours, Encoding.Default);
            // Overwrites any path the caller set, so Chainer_RPS then uses the generated file.
            FichierHospPmsi = chemin;
        }

        /// <summary>
        /// Anonymisation du RPS accepté : numéro séquentiel par séjour (FichierReCor), RPS anonyme (FichierReRaff),
        /// table TabCor du chaînage
        /// </summary>
        public void Anonymiser_RPS()
        {
            // Each call starts a fresh numbering, so numbers restart at 000001 on every run.
            NumerotationSequentielle numerotation = new NumerotationSequentielle();
            List<string> lignesAnonymes = new List<string>();
            List<object> lignesTabCor = new List<object>();

            foreach (string ligne in _lignesAcceptees)
            {
                string noSejour = _format.Valeur(ligne, CHAMP_NUM_SEJOUR).Trim();
                // Séjours read in the order A, B, A get 000001, 000002, 000001.
                string numSeq = numerotation.Numero(noSejour);
                lignesAnonymes.Add(_format.Remplacer(ligne, CHAMP_NUM_SEJOUR, numSeq));
                // Adds one TabCor row per accepted line, not per séjour. The value order matches
                // the "?" order of INSERTION_TABCOR and the formats below, and the dates are
                // stored as text made by DateTabCor.
                lignesTabCor.Add(new object[] { noSejour, numSeq, DateTabCor(_format.Valeur(ligne, CHAMP_DATE_ENTREE)), DateTabCor(_format.Valeur(ligne, CHAMP_DATE_SORTIE)) });
            }

            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.FichierReCor, numerotation.Correspondance, Encoding.Default);
            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.FichierReRaff, lignesAnonymes, Encoding.Default);

            List<Format> listeFormat = new List<Format>();
            listeFormat.Add(new Format("NOSEJ", 20, DbType.String, true));
            listeFormat.Add(new Format("NUMSEQ", 6, DbType.String, false));
            // 19 is the length of yyyy-MM-dd HH:mm:ss, the text DateTabCor produces.
            listeFormat.Add(new Format("DATEENT", 19, DbType.String, false));
            listeFormat.Add(new Format("DATESORT", 19, DbType.String, false));

            GestionBase gestionBase = new GestionBase();
            // TabCor is dropped and recreated before the insert, so it holds only this run's
            // lines.
            gestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_TABCOR);
            gestionBase.Insertion(Requete.INSERTION_TABCOR, lignesTabCor, listeFormat);
        }

        /// <summary>
        /// Chaînage des séjours aux numéros anonymes (ENR_Finess.iph), puis fichier de transmission :
        /// le RPS anonyme suivi des lignes ANO
        /// </summary>
        public void Chainer_RPS()
        {
            ChainagePsy chainage = new ChainagePsy();
            chainage.AnoHosp_File = FichierAnoHosp;
            chainage.chaineHospPMSI_File = FichierHospPmsi;
            chainage.chaineResultFile = Folders.WorkspaceFolder + FICHIER_ANO;
            chainage.chaineRepTrav = Folders.Log;
            chainage.chaineFINESS_EJ = Moteur.ChaineNoFiness;
            chainage.chaineFINESS_GEO = Moteur.ChaineNoFinessGeo;
            chainage.CreerANO();

            _anoLog = new dsAno();
            foreach (AnoDataSet.ERREURRow erreur in chainage.AnoLog.ERREUR.Rows)
            {
                // A null NumControl becomes 0 and is then matched against TYPE_ERREUR like any
                // other code.
                int numControl = erreur.IsNull("NumControl") ? 0 : erreur.NumControl;
                string libType = string.Empty;
                // The scan does not stop at a match. If several types share a NumControl, the last
                // one's label is kept; with no match the label stays empty.
                foreach (AnoDataSet.TYPE_ERREURRow typeErreur in chainage.AnoLog.TYPE_ERREUR.Rows)
                {
                    if (typeErreur.NumControl == numControl)
                    {
                        libType = typeErreur.LibType;
                    }
                }
                _anoLog.anologm.AddanologmRow(numControl, libType, erreur.NumSejour, erreur.NumSequentiel, erreur.LibCodeRetour);
            }

            // The transmission file is rewritten as the anonymised RPS lines followed by the ANO
            // lines. Anonymiser_RPA appends to this same file, so RPA lines follow these when it
            // runs afterwards.
            List<string> transmission = new List<string>(File.ReadAllLines(Folders.WorkspaceFolder + Moteur.FichierReRaff, Encoding.Default));
            transmission.AddRange(File.ReadAllLines(chainage.chaineResultFile, Encoding.Default));
            File.WriteAllLines(Folders.WorkspaceFolder + FICHIER_TRANSMISSION, transmission, Encoding.Default);
        }

        /// <summary>
        /// Date JJMMAAAA du RPS au format de la base ; une date vide est DateTime.MinValue
        /// </summary>
        private static string DateTabCor(string date)
        {
            // A blank value gives DateTime.MinValue, written as 0001-01-01 00:00:00, and 01022015
            // gives 2015-02-01 00:00:00. A non-blank value that does not match ddMMyyyy exactly,
            // including one with surrounding spaces, throws FormatException.
            DateTime valeur = date.Trim().Length == 0 ? DateTime.MinValue : DateTime.ParseExact(date, "ddMMyyyy", CultureInfo.InvariantCulture);
            return valeur.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
