using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Quatevia.PIVOINE.COMMON;
using Quatevia.Pmsi.Pivoine.Metier;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Traitement du fichier RPA : contrôles et anonymisation
    /// </summary>
    public class TraitementRPA
    {
        /// <summary>Format du RPA, dans le répertoire Reference de travail</summary>
        public const string FICHIER_FORMAT_RPA = "RPA.fmt";

        private const string CHAMP_NUM_PATIENT = "NUM_PATIENT";
        private const string CHAMP_DATE_ACTE = "DATE_ACTE";

        private FormatFichier _format;
        private List<string> _lignesAcceptees = new List<string>();
        private dsCtla _ctlaLog = new dsCtla();

        /// <summary>Répertoire de travail</summary>
        public string RepTrav { get; set; }

        public string FichierRPA { get; set; }

        public int Annee { get; set; }

        /// <summary>Index de la période : 0 à 3 les trimestres, 4 l'annuel</summary>
        public int IndexComboTrimestre { get; set; }

        /// <summary>Erreurs des contrôles du RPA (table ficrpac)</summary>
        public dsCtla CtlaLog
        {
            get { return _ctlaLog; }
        }

        /// <summary>
        /// Contrôle préliminaire et contrôle de format du RPA ; les lignes rejetées restent dans les rapports
        /// </summary>
        public void Tt_Preli_RPA()
        {
            // _format is also read by Anonymiser_RPA, so this method must run first or that method
            // fails on a null format.
            _format = new FormatFichier(Folders.Ref + FICHIER_FORMAT_RPA);
            DateTime debut = new DateTime(Annee, 1, 1);
            DateTime fin = FormatFichier.FinPeriode(Annee, IndexComboTrimestre);
            // A new dataset on each run: CtlaLog only holds the errors of the last control, and
            // the controller writes into this new table.
            _ctlaLog = new dsCtla();

            ControleFichier controle = new ControleFichier();
            controle.RapportListe = PivoineManager.ListeErreurEnregistPreRPA;
            controle.RapportFormat = PivoineManager.RapportFormatRPA;
            controle.EnregistrementFormat = PivoineManager.EnregistrementErreurFormatRPA;
            controle.RapportPreliminaire = PivoineManager.RapportPreliminaireRPA;
            controle.Erreurs = _ctlaLog.ficrpac;

            string maintenant = DateTime.Now.ToString();
            // The report headers go out before Controler, which is handed the same report methods.
            PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.ENTETE_LISTE_ERREUR_RPA, maintenant));
            PivoineManager.RapportFormatRPA(string.Format(Log.ENTETE_RAPPORT_FORMAT_RPA, maintenant));
            PivoineManager.RapportPreliminaireRPA(string.Format(Log.ENTETE_RAPPORT_PRELIMINAIRE_RPA, maintenant));
            controle.Controler(FichierRPA, _format, CHAMP_DATE_ACTE, debut, fin);

            _lignesAcceptees = controle.LignesAcceptees;

            // With no accepted line the treatment stops here, so Anonymiser_RPA never writes empty
            // files.
            if (_lignesAcceptees.Count == 0)
            {
                throw new Exception(Message.ENREGISTREMENT_RPA_NON_EXPLOIT);
            }
        }

        /// <summary>
        /// Anonymisation du RPA accepté : numéro séquentiel par patient (FichierAnoIdCor), RPA anonyme (FichierAnoId),
        /// ajouté au fichier de transmission (créé s'il n'y a pas eu de RPS)
        /// </summary>
        public void Anonymiser_RPA()
        {
            NumerotationSequentielle numerotation = new NumerotationSequentielle();
            List<string> lignesAnonymes = new List<string>();

            foreach (string ligne in _lignesAcceptees)
            {
                // The patient number is trimmed, so surrounding spaces never give two keys for the
                // same patient.
                string numSeq = numerotation.Numero(_format.Valeur(ligne, CHAMP_NUM_PATIENT).Trim());
                lignesAnonymes.Add(_format.Remplacer(ligne, CHAMP_NUM_PATIENT, numSeq));
            }

            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.FichierAnoIdCor, numerotation.Correspondance, Encoding.Default);
            File.WriteAllLines(Folders.WorkspaceFolder + Moteur.FichierAnoId, lignesAnonymes, Encoding.Default);
            // AppendAllLines creates the file if missing. Chainer_RPS rewrites this file from
            // scratch, so it must run before this append or the RPA lines are lost.
            File.AppendAllLines(Folders.WorkspaceFolder + TraitementRPS.FICHIER_TRANSMISSION, lignesAnonymes, Encoding.Default);
        }
    }
}
