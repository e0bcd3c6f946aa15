/*
 * Runs a file-processing workflow behind one window, using static state in Folders, Moteur and
 * Utils that the rest of the program shares. At load it sets the start, work and backup folders,
 * checks the version signature, fills the quarter and year lists, and opens the options dialog if
 * no transmission configuration file is set. The user picks RPS, RPA, anonymity and HospPmsi
 * files; picking an RPS or RPA file reads the Finess number from its first line. The start button
 * saves the period, initializes Moteur, runs TraitementRPS and then TraitementRPA, and keeps their
 * control datasets in fields. It then opens reports by clicking menu items in code.
 * Moteur.BoolTraitementOk decides whether processing, report display and export generation go
 * ahead.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

using Quatevia.PIVOINE.SERVICE;
using Quatevia.PIVOINE.COMMON;

using Quatevia.ePOP3;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.Commun.ParametrageRepertoire.Properties;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Holds only the three control datasets from the last run and the transmission configuration.
    /// Folder paths, the Finess number and the run flags live in the static Moteur, Folders and
    /// Utils classes, so other forms see the same values.
    /// </summary>
    public class frmPivoine : System.Windows.Forms.Form
    {	
		/// <summary>
		/// Replaced by TraitementRPS.CtlsLog after a successful RPS run; btnRapRPS_Click binds its
		/// "ficrpss" table to a report view.
		/// </summary>
		private dsCtls _ctls;
        /// <summary>
        /// Replaced by TraitementRPA.CtlaLog after a successful RPA run; btnRapRPA_Click shows its
        /// "ficrpac" table.
        /// </summary>
        private dsCtla _ctla;
        /// <summary>
        /// Replaced by TraitementRPS.AnoLog after a successful RPS run; btnImprimerAno_Click shows
        /// its "anologm" table.
        /// </summary>
        private dsAno _ano;

        /// <summary>
        /// Loaded from file in Demarrage and loaded again on every send, so changes saved through
        /// frmOptions after start-up are used for the next transmission.
        /// </summary>
        private EPOPClientConfiguration _configurationEPOP;
        
        /// <summary>
        /// The datasets are created before the controls, so the report menus open empty views
        /// rather than failing on null when no run has happened yet.
        /// </summary>
        public frmPivoine()
        {
            _ctls = new dsCtls();
            _ctla = new dsCtla();
            _ano = new dsAno();

            InitializeComponent();
        }
                
        #region SENDRECEIVE

        /// <summary>
        /// Builds a basket that holds the single export file, computes the static signing value and
        /// hands both to ClientTransmitter. The inner finally re-enables the form, restores the
        /// cursor and brings the window forward whether transmission succeeds or throws. The outer
        /// catch then shows the error, after that state has been restored.
        /// </summary>
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {             
                    _configurationEPOP = new EPOPClientConfiguration();
                    _configurationEPOP.LoadFromFile();

                    Quatevia.ePOP3.Basket basket = new Quatevia.ePOP3.Basket("");
                    
                    // The path is a plain concatenation of the export folder, the run's root name
                    // and the extension from Utils, so Folders.Export has to end with a separator
                    // for the name to land inside that folder.
                    basket.AddFile(Folders.Export + Moteur.ChaineRacineNomTraitement + Utils.getExtensionExportEPOP());

                    // The same static call supplies the signature value that
                    // mnuCredSignature_Click displays.
                    Basket.CalculateEpopSigning();

                    ClientTransmitter.TransmitBasket(basket, _configurationEPOP);
                }
                catch (Exception ex)
                {
                    // Rethrown so that the finally block runs first and the outer catch reports
                    // the message.
                    throw ex;
                }
                finally
                {
                    this.Enabled = true;
                    this.Cursor = Cursors.Default;
                    this.Focus();
                    this.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion

        #region CHARGEMENT

        /// <summary>
        /// A false result from Demarrage means it has already shown its own error, so loading stops
        /// without a second message. The form stays open after either error.
        /// </summary>
        private void frmPivoine_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Demarrage()) return;

                #region Contrôle de version

                // Moteur.ChaineSignatureVersion is computed in Demarrage, so this comparison is
                // only meaningful after it returns true; a mismatch with the VersionApp app
                // setting is reported through the catch below.
                if (Moteur.ChaineSignatureVersion != ConfigurationManager.AppSettings["VersionApp"])
                    throw new Exception(Message.VERSION_INCORRECT);

                #endregion
            }
            catch (Exception ex)
            {
                string message = Message.ERREUR_CHGT_APP ;
                message += Environment.NewLine + Environment.NewLine + ex.Message;

                MessageBox.Show(message, Message.PREMIERE_INIT_SOFT, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets up everything the run needs, in this order: folders, version signature, period
        /// lists, Moteur folders, selected period and title, and then the transmission
        /// configuration. It returns false when Moteur.InitialiserRep refuses or when any step
        /// throws; in the second case it shows a message here first.
        /// </summary>
        private bool Demarrage()
        {
            try
            {
                FileInfo _file = new FileInfo (Application.ExecutablePath);

                // A trailing separator is added so that later code can append file names directly
                // to Folders.Demarrage.
                Folders.Demarrage = _file.DirectoryName + "\\";
                                
                Moteur.ChaineSignatureVersion = Quatevia.Pmsi.Pivoine.Metier.Versionnalisation.SignatureApplication.CalcCtlVersion ();

                //TESTER SI LE REPERTOIRE DE TRAVAIL A ETE ENREGISTRE DANS LES PARAMETRES
                if (string.IsNullOrEmpty(Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail ))
                {
                    // When no work folder has been saved, the AppSettings value is appended to the
                    // roaming application-data path with no separator added, so that value has to
                    // begin with its own backslash.
                    Folders.Travail = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                            ConfigurationSettings.AppSettings["CheminRacineRepTravail"];
                }
                else
                {
                    Folders.Travail = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;
                }


                 //TESTER SI LE REPERTOIRE DE SAUVEGARDE A ETE ENREGISTRE DANS LES PARAMETRES
                if (string.IsNullOrEmpty(Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde))
                {
                    // The default backup folder is the roaming application-data path followed by
                    // two AppSettings values, concatenated as they are.
                    Folders.Sauvegarde = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 
                                ConfigurationManager.AppSettings["CheminRacineRepSauvNormal"] + 
                                ConfigurationManager.AppSettings["CheminRacineRepSauvSpecifique"];
                }
                else
                {
                    Folders.Sauvegarde = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
                }
                
                // Keeps Utils' copy of the work folder in step with Folders.Travail.
                Utils.RepTrav = Folders.Travail;

                // Both lists must be filled before initialiserCombos runs, because setting
                // SelectedIndex past the item count throws ArgumentOutOfRangeException.
                chargerComboTrim();
                chargerComboAnnee();

                // Cleared at start-up so that btnGenFichExport_Click and btnLancer_Click refuse to
                // proceed until something sets it back to true.
                Moteur.BoolTraitementOk = false;

                // A refusal here skips the period selection and the configuration load, and
                // frmPivoine_Load then stops before the version check.
                if (!Moteur.InitialiserRep()) return false;

                initialiserCombos();
                GetInfosTraitement();
                
                _configurationEPOP = new EPOPClientConfiguration();
                _configurationEPOP.LoadFromFile ();
                
                // An empty FileName means no configuration has been saved yet. The options dialog
                // opens modally with the transmission settings shown, and loading continues after
                // it closes.
                if (string.IsNullOrEmpty(_configurationEPOP.FileName))
                {
                    frmOptions frmOptions = new frmOptions();
                    frmOptions.AfficheParamEPop = true;
                    frmOptions.ShowDialog();
                }

                return true;
            }
            catch (Exception ex)
            {
                string message = Message.CHARGEMENT_SOFT;
                message += Environment.NewLine + Environment.NewLine + ex.Message;

                MessageBox.Show(message, Message.ERREUR_CHGT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        
        #endregion

        #region FICHIER A TRAITER

        /// <summary>
        /// Stores the chosen path and reads the Finess number from the file's first line. If
        /// reading fails, the text box is cleared so that an unreadable file does not stay
        /// selected. Because Moteur.ChaineNoFiness is overwritten, the last RPS or RPA file picked
        /// sets the number.
        /// </summary>
        private void btnChFRPS_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.OpenDialog.ShowDialog() == DialogResult.OK){
                    txtSelFRPS.Text = OpenDialog.FileName;
                    
                    getInfoFinessFromFichier(txtSelFRPS.Text);
                }
                                                    
            }
            catch (Exception ex)
            {
                txtSelFRPS.Clear();
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the RPS picker, including clearing the text box and overwriting the Finess
        /// number.
        /// </summary>
        private void btnChFRPA_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.OpenDialog.ShowDialog() == DialogResult.OK){
                    txtSelFRPA.Text = OpenDialog.FileName;

                    getInfoFinessFromFichier(txtSelFRPA.Text);
                }
            }
            catch (Exception ex)
            {
                txtSelFRPA.Clear();
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only stores the path; nothing checks this file until a run starts.
        /// </summary>
        private void btnChFAno_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.OpenDialog.ShowDialog() == DialogResult.OK){
                    txtSelAno.Text = this.OpenDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only stores the path. An empty or missing path is handled during the run, which offers
        /// to create the file.
        /// </summary>
        private void btnChFHospPMSI_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.OpenDialog.ShowDialog() == DialogResult.OK){
                    txtSelFHospPMSI.Text = this.OpenDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region START TRAITEMENT

        /// <summary>
        /// Runs one processing pass. It cleans the folders, saves the period and initializes
        /// Moteur, processes the selected files, and only then, if the flag is still set, calls
        /// Moteur.Lancer and opens the reports. A false result from miseajourInformationTraitement
        /// ends the pass before any file is touched, after that method has shown its own message.
        /// </summary>
        private void btnLancer_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                // Called before the period is validated, so the folders are cleaned even when
                // initialization then refuses.
                Moteur.NettoyageRepAvantTraitement();

                if(!miseajourInformationTraitement())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                
                #region Chargement des noms de fichiers

                // This never throws: each file block catches its own errors and clears
                // Moteur.BoolTraitementOk, which makes the check below skip Lancer and every
                // report.
                initialisationFichiersAtraiterRPSEtRPA();
                
                #endregion

                try
                {
                    if (Moteur.BoolTraitementOk)
                    {
                        // Returning here still runs the finally that restores the cursor, but it
                        // skips the trace call after the try.
                        if (!Moteur.Lancer()) return;

                        if (Moteur.BoolTraitementRPS)
                        {
                            // PerformClick calls the same handlers as the menu items. These three
                            // open the verification, first and processing report files from
                            // Folders.Log, or say that a report was not generated.
                            rbVerifRPS.PerformClick();
                            rapRPS1.PerformClick();
                            repTt_RPS.PerformClick();

                            // The dataset views for the RPS controls and anonymity controls open
                            // only while the flag is still true at this point.
                            if (Moteur.BoolTraitementOk)
                            {
                                btnRapRPS.PerformClick();
                                btnImprimerAno.PerformClick();
                            }
                        }

                        if (Moteur.BoolTraitementRPA)
                        {
                            // For RPA, the first report depends on the flag, but the control
                            // dataset view opens in any case.
                            rbVerifRPA.PerformClick();

                            if (Moteur.BoolTraitementOk)
                            {
                                rapRPA1.PerformClick();
                            }

                            btnRapRPA.PerformClick();
                        }
                    }

                    // The prompt to go to the export menu appears only while the flag is true, and
                    // btnGenFichExport_Click applies the same condition.
                    if (Moteur.BoolTraitementOk)
                    {
                        string message = Message.ALLER_MENU_GENERER_FICHIER_EXPORT;

                         MessageBox.Show(message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                catch (Exception ex)
                {
                    string message = Message.LANCEMENT_TRAITEMENT;
                    message += Environment.NewLine + Environment.NewLine + ex.Message;

                    MessageBox.Show(message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                // Reached after the inner try completes, including after its catch has shown an
                // error, but not after either early return.
                PivoineManager.trace(Message.DEROULEMENT_NORMAL);
            }
            catch (Exception ex)
            {
                string message = Message.LANCEMENT_TRAITEMENT;
                message += Environment.NewLine + Environment.NewLine + ex.Message;

                MessageBox.Show(message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Création des fichiers CTLS et ANO à partir du fichier RPS

        /// <summary>
        /// Processes the RPS file and then the RPA file in separate try blocks, so a failure in one
        /// does not stop the other. Each block runs only if its path names an existing file, so an
        /// empty text box skips that part without any message. Values from the form are copied into
        /// a fresh processing object for each block.
        /// </summary>
        private void initialisationFichiersAtraiterRPSEtRPA()
        {
            try
            {
                if (System.IO.File.Exists(txtSelFRPS.Text))
                {
                    Moteur.FichierRPS = txtSelFRPS.Text;
                    Moteur.FichierAnoHosp = txtSelAno.Text;

                    PivoineManager.trace(Message.ETAPE_TRAITEMENT);

                    TraitementRPS _traitementRPS = new TraitementRPS();

                    _traitementRPS.FichierRPS = txtSelFRPS.Text;
                    _traitementRPS.FichierAnoHosp = txtSelAno.Text;
                    _traitementRPS.FichierHospPmsi = txtSelFHospPMSI.Text;
                    // If no year is selected, SelectedItem is null and Convert.ToInt32 returns 0.
                    // The quarter is passed as the raw list index, where 0 to 3 are the quarters
                    // and 4 is the annual entry.
                    _traitementRPS.Annee = Convert.ToInt32(cboAnnee.SelectedItem);
                    _traitementRPS.IndexCombo = cboTrimestre.SelectedIndex;

                    //Vérifier le RPS
                    PivoineManager.trace(Message.ETAPE_VERIFICATION);
                    // The preliminary check runs before the HospPmsi question, so a file that
                    // fails it never reaches creation, anonymisation or chaining.
                    _traitementRPS.Tt_Preli_RPS();

                    /* On test si le fichier hospPmsi existe. 
                     * Si Ok on initialise notre variable Moteur.FichierHospPmsi sinon 
                     * on demande à l'utilisateur si il souhaite générer le fichier hospPmsi.
                     * */
                    if (!System.IO.File.Exists(txtSelFHospPMSI.Text))
                    {
                        // Yes asks the processing object to create the file and shows the path it
                        // reports. No leaves the typed path in Moteur and in the processing object
                        // even though no file exists there, and processing continues.
                        if (MessageBox.Show(Message.HOSP_PMSI_NON_TROUVE, Message.CONF_OPERATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _traitementRPS.Creer_HOSP_PMSI();

                            txtSelFHospPMSI.Text = _traitementRPS.FichierHospPmsi;
                        }
                        else
                        {
                            Moteur.FichierHospPmsi = txtSelFHospPMSI.Text;
                            _traitementRPS.FichierHospPmsi = txtSelFHospPMSI.Text;
                        }
                    }
                    else
                        Moteur.FichierHospPmsi = txtSelFHospPMSI.Text;

                    PivoineManager.trace(Message.ETAPE_ANONYMISATION);
                    PivoineManager.trace(Message.ETAPE_ANONYMISATION_RPS);
                    // Anonymisation runs before chaining with the HospPmsi data, and both must
                    // finish before the datasets are read.
                    _traitementRPS.Anonymiser_RPS();

                    PivoineManager.trace(Message.ETAPE_FUSION);
                    PivoineManager.trace(Message.ETAPE_FUSION_RPS_HOSPPMSI);
                    _traitementRPS.Chainer_RPS();
                    
                    //Récupérer les datasets.
                    PivoineManager.trace(Message.ETAPE_RECUPERATION_CONTROLE);
                    // The datasets are read only after every step has succeeded, so a failure
                    // earlier leaves the previous run's datasets in the fields.
                    _ctls = _traitementRPS.CtlsLog;
                    _ano = _traitementRPS.AnoLog;

                    PivoineManager.trace(Message.ETAPE_VERIFICATION_TERMINE);
                    // Set only when the whole RPS block has completed; btnLancer_Click uses it to
                    // open the RPS reports.
                    Moteur.BoolTraitementRPS = true;
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag makes btnLancer_Click skip Lancer and the reports.
                // Moteur.BoolTraitementRPS keeps whatever value it had before.
                Moteur.BoolTraitementOk = false;
                MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + ex.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // Unlike the RPS object, the RPA object is given the work folder explicitly, and
                // no HospPmsi or anonymity file is involved.
                if (System.IO.File.Exists(txtSelFRPA.Text))
                {
                    Moteur.FichierRPA = txtSelFRPA.Text;

                    PivoineManager.trace(Message.ETAPE_VERIFICATION_RPA);

                    TraitementRPA _traitementRPA = new TraitementRPA();

                    _traitementRPA.RepTrav = Folders.Travail;
                    _traitementRPA.FichierRPA = txtSelFRPA.Text;
                    _traitementRPA.Annee = Convert.ToInt32(cboAnnee.SelectedItem);
                    _traitementRPA.IndexComboTrimestre = cboTrimestre.SelectedIndex;

                    PivoineManager.trace(Message.ETAPE_VERIFICATION_RPA_PRELIMINAIRE);
                    //Vérifier le RPA
                    _traitementRPA.Tt_Preli_RPA();

                    PivoineManager.trace(Message.ETAPE_ANONYMISATION);
                    PivoineManager.trace(Message.ETAPE_ANONYMISATION_RPA);
                    _traitementRPA.Anonymiser_RPA();

                    PivoineManager.trace(Message.ETAPE_RECUPERATION_CONTROLE);
                    // The RPA run yields only a control dataset; the anonymity dataset still comes
                    // from the RPS run.
                    _ctla = _traitementRPA.CtlaLog;

                    PivoineManager.trace(Message.ETAPE_VERIFICATION_RPA_TERMINE);
                    Moteur.BoolTraitementRPA = true;
                }
            }
            catch (Exception ex)
            {
                // Shows the error and clears the flag, so the RPS results from the same pass are
                // not exported either.
                MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + ex.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Moteur.BoolTraitementOk = false;
            }
        }

        #endregion
                
        #endregion

        #region ENVOI PAR EPOP
        /// <summary>
        /// Shows a modal window with the signing value computed by the static Basket call and the
        /// version signature calculated at start-up.
        /// </summary>
        private void mnuCredSignature_Click(object sender, System.EventArgs e)
        {
            try
            {
                SignatureForm Fenetre = new SignatureForm();
                Fenetre.DefinirSignatureEpop(Basket.CalculateEpopSigning());
                Fenetre.DefinirSignatureVersion(Moteur.ChaineSignatureVersion);
                Fenetre.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region GENERER LE FICHIER POUR EXPORT MFT

        /// <summary>
        /// Generates the export file only after a successful pass. The user chooses a target
        /// folder, which is refused if it lies under the program's folder, and Moteur then writes
        /// the file named from the run's root name.
        /// </summary>
        private void btnGenFichExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Moteur.BoolTraitementOk)
                {
                    //ajour select folder
                    folderBrowserDialog1.Description = Message.CHOISIR_REP;

                    if (folderBrowserDialog1.ShowDialog(this) != DialogResult.Cancel)
                    {
                        string path = folderBrowserDialog1.SelectedPath;

                        // This is a plain string-prefix test, so with a startup path of C:\App a
                        // choice of C:\App\Out is refused.
                        if (path.StartsWith(Application.StartupPath))
                        {
                            string msg = Message.CHOISIR_PATH_PAS_DANS_REP;

                            MessageBox.Show(msg, Message.CONF_OPERATION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }                        

                        // A false result shows no message here; only success is reported, along
                        // with the chosen path.
                        if (Moteur.GenererFichierExport(path, Moteur.ChaineRacineNomTraitement))
                        {
                            MessageBox.Show(Message.FICHIER_GENERER + path, Message.OPERATION_REUSSI, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        // Reached when the folder dialog is cancelled.
                        MessageBox.Show(Message.NON_GENERATION_SOUHAITE, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(Message.DONNEES_INCORRECTS, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Message.PROB_GENERATION_FICHIER + Environment.NewLine + ex.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
                
        #endregion

        #region FERMER

        /// <summary>
        /// Closing the main form ends the message loop that runs it.
        /// </summary>
        private void btnFermer_Click(object sender, System.EventArgs e)
        {            	
            Close();
		}

        #endregion

        #region RAPPORT

        /// <summary>
        /// Each of these report handlers reads a file name from an appSettings key and passes it to
        /// Afficher_Rapport. btnLancer_Click reaches several of them through PerformClick after a
        /// run.
        /// </summary>
        private void repTt_RPS_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Tt_RPS"]);
        }

        private void repTt_RPA_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Tt_RPA"]);
        }

        private void rapAno_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Ano_RPS"]);
        }

        private void rapRPS1_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Rap1_RPS"]);
        }

        private void rapRPS2_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Rap2_RPS"]);
        }

        private void rbVerifRPS_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Verif_RPS"]);
        }

        private void rbContRPS_Click(object sender, System.EventArgs e)
        {
			Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Cont_RPS"]);							
		}

        /// <summary>
        /// Opens a non-modal report view over the "ficrpss" table of _ctls, so several views can
        /// stay open together. Before any run, _ctls is the empty dataset created in the
        /// constructor.
        /// </summary>
        private void btnRapRPS_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmReportView Fenetre = new frmReportView();

                Fenetre.ModuleRapport = frmReportView.Module.Ctls ;
                Fenetre.RepertoireTravail = Folders.Travail;
                Fenetre.TitreReport = Message.RAPPORT_CTLS;
                Fenetre.DataSetXml  = _ctls ;
                Fenetre.NomDataTable = "ficrpss";

                Fenetre.Show ();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }
        }

        private void rapRPA1_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Rap1_RPA"]);
        }

        private void rapRPA2_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Rap2_RPA"]);
        }

        private void rbVerifRPA_Click(object sender, System.EventArgs e)
        {
            Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Verif_RPA"]);
        }
                        
        private void rbContRPA_Click(object sender, System.EventArgs e)
        {
			Afficher_Rapport(ConfigurationSettings.AppSettings["fichRetour_Cont_RPA"]);	
		}

        /// <summary>
        /// Same as btnRapRPS_Click, but over the "ficrpac" table of _ctla.
        /// </summary>
        private void btnRapRPA_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmReportView Fenetre = new frmReportView();

                Fenetre.ModuleRapport = frmReportView.Module.Ctla;
                Fenetre.RepertoireTravail = Folders.Travail;
                Fenetre.TitreReport = Message.RAPPORT_CTLA;
                Fenetre.DataSetXml = _ctla;
                Fenetre.NomDataTable  = "ficrpac";
                Fenetre.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region DIALOG LISTENER
        
        #region OPTIONS

        /// <summary>
        /// Opens the options window non-modally and passes it the current work folder. Demarrage,
        /// by contrast, opens it modally on first start.
        /// </summary>
        private void mnuFichierParametres_Click(object sender, System.EventArgs e)
        {
            frmOptions Fenetre = new frmOptions();
            Fenetre.RepAncien = Folders.Travail;
            Fenetre.Show();
        }

        /// <summary>
        /// Copies the parameter file named "ParamDir.xml" into the chosen folder; for example,
        /// D:\Save gives D:\Save\ParamDir.xml. The boolean result decides which message is shown.
        /// </summary>
        private void exporterParametrage_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (ParamRepertoire.ExporterParametre("ParamDir.xml", folderBrowserDialog1.SelectedPath + "\\ParamDir.xml"))
                {
                    MessageBox.Show(string.Format(Message.EXPORT_PARAM_OK, folderBrowserDialog1.SelectedPath + "\\ParamDir.xml"),
                        Message.CONF_OPERATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Message.EXPORT_PARAM_KO, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void importerParametrage_Click(object sender, EventArgs e)
        {
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // The target is under the local, not the roaming, application-data folder, with
                // the CheminParamDir setting appended after a backslash.
                if (ParamRepertoire.ImporterParametre(OpenDialog.FileName, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + ConfigurationManager.AppSettings["CheminParamDir"]))
                {
                    MessageBox.Show(Message.IMPORT_PARAM_OK,Message.CONF_OPERATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Message.IMPORT_PARAM_KO, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs the EXPLORE.vbs script from the start folder with its associated program. Windows
        /// file names are not case-sensitive by default, so the two spellings of the extension
        /// refer to the same file. Any exception, including one from Folders.Demarrage, ends in the
        /// same message about the user folder.
        /// </summary>
        private void viewDossier_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists ( Quatevia.Pmsi.Pivoine.Metier.Folders.Demarrage + @"\EXPLORE.VBS"))
                {
                    System.Diagnostics.Process.Start(Quatevia.Pmsi.Pivoine.Metier.Folders.Demarrage + @"\EXPLORE.vbs");
                }
                else
                    MessageBox.Show(Message.FICHIER_EXPLORE_INTROUVABLE, Message.NON_TROUVE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(Message.PAS_DE_REP_USER + Environment.NewLine + Message.ATTENTION_PARAMETRER_REP_USER, Message.INFO
                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region IMPRESSION

        /// <summary>
        /// Opens a non-modal view over the "anologm" table of _ano under a wait cursor. The catch
        /// handles every exception, so the cursor reset after it always runs.
        /// </summary>
        private void btnImprimerAno_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                frmReportView Fenetre = new frmReportView ();

                Fenetre.ModuleRapport = frmReportView.Module.Ano;
                Fenetre.RepertoireTravail = Folders.Travail;
                Fenetre.TitreReport = Message.CONTROL_FICHIER_ANO;
                Fenetre.DataSetXml = _ano ;
                Fenetre.NomDataTable = "anologm" ;

                Fenetre.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }
        
        #endregion

        #endregion

        #region SERVICES
        
        /// <summary>
        /// Ouvrir le fichier (doc) / apercu rapport
        /// </summary>
        /// <param name="_nomRapport"></param>
        private void Afficher_Rapport(string _nomRapport)
        {
            // The path is Folders.Log with the name appended, and an existing file is opened with
            // its associated program. If the appSettings key is missing, the name is null and the
            // path is just Folders.Log. File.Exists returns false for a folder, so that case shows
            // the "not generated" message.
            if (File.Exists(Folders.Log + _nomRapport))
                System.Diagnostics.Process.Start(Folders.Log + _nomRapport);
            else
            {
                MessageBox.Show(Message.RAPPORT_NON_GENERER, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills the year list from the "Annees" group of the embedded Parametre resource, in
        /// resource order. Items are appended, so the list is filled once, from Demarrage. Any
        /// failure is wrapped with a message about loading years.
        /// </summary>
        private void chargerComboAnnee()
        {
            try
            {
                UtileConfig UCFG = new UtileConfig(Quatevia.PIVOINE.Properties.Resources.Parametre);

                String[] _donnees = UCFG.GetGroupeValeur("Annees");

                foreach (string s in _donnees)
                {
                    cboAnnee.Items.Add(s);
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.CONF_PARAM_CHARG_ANNEE );
            }
        }

        /// <summary>
        /// Fills the quarter list from the "Trimestres" group. initialiserCombos maps saved quarter
        /// n to index n-1 and the annual value to index 4, so the group has to list the four
        /// quarters first and then the annual entry.
        /// </summary>
        private void chargerComboTrim()
        {
            try
            {
                UtileConfig UCFG = new UtileConfig(Quatevia.PIVOINE.Properties.Resources.Parametre);

                String[] _donnees = UCFG.GetGroupeValeur("Trimestres");

                foreach (string s in _donnees)
                {
                    cboTrimestre.Items.Add(s);
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.CONF_PARAM_CHARG_TRIMESTRE);
            }
        }
        
        /// <summary>
        /// Selects the saved period and writes it back. Saved quarter "3" selects index 2, the
        /// SIGNATURE_ANNUEL value selects index 4, and an empty value clears the selection. A value
        /// that is not a number throws and is wrapped.
        /// </summary>
        private void initialiserCombos()
        {
            try
            {
                string _trim = Utils.LireTRIMESTRE();

                //trimestre
                if (string.IsNullOrEmpty(_trim))
                {
                    cboTrimestre.SelectedIndex = -1;
                }
                else if (_trim == ConfigurationSettings.AppSettings["SIGNATURE_ANNUEL"])
                {
                    cboTrimestre.SelectedIndex = 4;
                }
                else
                    cboTrimestre.SelectedIndex = Convert.ToInt32(_trim) - 1;

                //annee
                string _annee = Utils.LireANNEE();

                if (string.IsNullOrEmpty(_annee))
                {
                    cboAnnee.SelectedIndex = -1;
                }
                else
                {
                    int i = 0;

                    while (i < cboAnnee.Items.Count && string.Compare(_annee, cboAnnee.Items[i].ToString()) != 0) i++;

                    if (i < cboAnnee.Items.Count)
                        cboAnnee.SelectedIndex = i;
                    else
                        cboAnnee.SelectedIndex = 0;
                }

                GetInfosTraitement();

                // Saves index plus one. An annual selection is therefore saved as 5, and a cleared
                // quarter as 0. A cleared year is saved as 0, because Convert.ToInt32 returns 0
                // for a null SelectedItem.
                Utils.SaveParams(cboTrimestre.SelectedIndex + 1, Convert.ToInt32(cboAnnee.SelectedItem));
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.CONF_PARAM_INIT_COMBO);
            }
        }

        /// <summary>
        /// The window title always shows the product name and version. When Moteur holds a Finess
        /// number, " - 123456789/" is appended and the text box is updated. An empty number leaves
        /// the text box showing the previous value.
        /// </summary>
        private void GetInfosTraitement()
        {
            if (Moteur.ChaineNoFiness == null || Moteur.ChaineNoFiness.Trim() =="")
            {
                this.Text = Application.ProductName + " version " + Application.ProductVersion;
                return;
            }

            this.Text = Application.ProductName  + " version " + Application.ProductVersion + " - "
                + Moteur.ChaineNoFiness + "/";

            txtNoFiness.Text = Moteur.ChaineNoFiness;
        }
        
        /// <summary>
        /// Reads the first line of the file using the system default encoding. The first nine
        /// characters become the Finess number and the next nine the geographic number. An empty
        /// file (ReadLine returns null) or a line shorter than eighteen characters throws, and the
        /// error is wrapped with a message saying the Finess number could not be determined.
        /// </summary>
        private void getInfoFinessFromFichier(string _fichier)
        {
            StreamReader _srFichier = null;
            string _strContenuLigne = string.Empty;
            
            try
            {
                _srFichier = new StreamReader(_fichier , System.Text.Encoding.Default);
                _strContenuLigne = _srFichier.ReadLine();

                Moteur.ChaineNoFiness = _strContenuLigne.Substring(0, 9);
                Moteur.ChaineNoFinessGeo = _strContenuLigne.Substring(9, 9);

                // The tested string is exactly nine characters long, so the nine-digit pattern
                // only matches if every character is a digit. Both numbers are already stored in
                // Moteur when this check fails.
                if (!Regex.IsMatch(Moteur.ChaineNoFiness, "[0-9]{9}"))
                {
                    throw new Exception(string.Format(Message.FORMAT_FINESS_INCORRECT,
                        Moteur.ChaineNoFiness) + Environment.NewLine + _fichier);
                }
                
                GetInfosTraitement();
                
            }
            catch(Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.DETERMINATION_FINESS_IMP);
            }
            finally
            {
                // The reader is closed on both success and failure.
                if (_srFichier != null)
                {
                    _srFichier.Close();
                }
            }
        }
        
        /// <summary>
        /// Deletes the files directly in the folder; subfolders are not touched. GetFiles runs
        /// outside the try, so a missing folder throws unwrapped. A failed delete stops the loop
        /// with the earlier files already gone.
        /// </summary>
        private void viderDossier(string _repertoire)
        {
            DirectoryInfo _folder = new DirectoryInfo(_repertoire);
            FileInfo[] _files = _folder.GetFiles();

            try
            {
                for (int i = 0; i < _files.Length; i++)
                {
                    _files[i].Delete();
                }
            }
            catch(Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.RAZ_REP_XML);
            }
        }

        /// <summary>
        /// Converts the selected quarter index to a quarter number through Utils, saves it with the
        /// selected year, and refreshes the title.
        /// </summary>
        private void initialiserParamDate()
        {
            int _noTrim=0;
            
            try
            {
                Utils.CalcNoTrimestre(ref _noTrim, cboTrimestre.SelectedIndex);
                Utils.SaveParams(_noTrim, Convert.ToInt32(cboAnnee.SelectedItem));
                GetInfosTraitement();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.INIT_PARAM_DATE);
            }
        }

        #endregion

        #region DEBUT / MODIF

        /// <summary>
        /// Releases the designer container, which holds the tooltip component, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPivoine));
            this.grpPeriodeTraitement = new System.Windows.Forms.GroupBox();
            this.cboAnnee = new System.Windows.Forms.ComboBox();
            this.cboTrimestre = new System.Windows.Forms.ComboBox();
            this.grpFichierRPS = new System.Windows.Forms.GroupBox();
            this.btnChFRPS = new System.Windows.Forms.Button();
            this.txtSelFRPS = new System.Windows.Forms.TextBox();
            this.lblFRPS = new System.Windows.Forms.Label();
            this.grpFichierRPA = new System.Windows.Forms.GroupBox();
            this.btnChFRPA = new System.Windows.Forms.Button();
            this.txtSelFRPA = new System.Windows.Forms.TextBox();
            this.lblFRPA = new System.Windows.Forms.Label();
            this.grpFichierAnonymisation = new System.Windows.Forms.GroupBox();
            this.btnChFHospPMSI = new System.Windows.Forms.Button();
            this.txtSelFHospPMSI = new System.Windows.Forms.TextBox();
            this.lblFHospPMSI = new System.Windows.Forms.Label();
            this.btnChFAno = new System.Windows.Forms.Button();
            this.txtSelAno = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLancer = new System.Windows.Forms.Button();
            this.btnGenFichExport = new System.Windows.Forms.Button();
            this.btnEPOP = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.mnuMenuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnuFichier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecupRapport = new System.Windows.Forms.ToolStripMenuItem();
            this.repTt_RPS = new System.Windows.Forms.ToolStripMenuItem();
            this.repTt_RPA = new System.Windows.Forms.ToolStripMenuItem();
            this.rapAno = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapportsRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.rapRPS1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rapRPS2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlesRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.rbVerifRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.rbContRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRapRPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapportsRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.rapRPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rapRPA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlesRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.rbVerifRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.rbContRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRapRPA = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImprimerAno = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierParametres = new System.Windows.Forms.ToolStripMenuItem();
            this.exporterParametrage = new System.Windows.Forms.ToolStripMenuItem();
            this.importerParametrage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCredSignature = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDossier = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtNoFiness = new System.Windows.Forms.TextBox();
            this.toolTipAide = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpPeriodeTraitement.SuspendLayout();
            this.grpFichierRPS.SuspendLayout();
            this.grpFichierRPA.SuspendLayout();
            this.grpFichierAnonymisation.SuspendLayout();
            this.mnuMenuPrincipal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPeriodeTraitement
            // 
            this.grpPeriodeTraitement.Controls.Add(this.cboAnnee);
            this.grpPeriodeTraitement.Controls.Add(this.cboTrimestre);
            this.grpPeriodeTraitement.Location = new System.Drawing.Point(12, 40);
            this.grpPeriodeTraitement.Name = "grpPeriodeTraitement";
            this.grpPeriodeTraitement.Size = new System.Drawing.Size(244, 51);
            this.grpPeriodeTraitement.TabIndex = 1;
            this.grpPeriodeTraitement.TabStop = false;
            this.grpPeriodeTraitement.Text = "Periode de traitement";
            this.toolTipAide.SetToolTip(this.grpPeriodeTraitement, resources.GetString("grpPeriodeTraitement.ToolTip"));
            // 
            // cboAnnee
            // 
            this.cboAnnee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnnee.FormattingEnabled = true;
            this.cboAnnee.Location = new System.Drawing.Point(159, 19);
            this.cboAnnee.Name = "cboAnnee";
            this.cboAnnee.Size = new System.Drawing.Size(79, 21);
            this.cboAnnee.TabIndex = 2;
            this.toolTipAide.SetToolTip(this.cboAnnee, "Sélectionner l\'annéee");
            // 
            // cboTrimestre
            // 
            this.cboTrimestre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrimestre.FormattingEnabled = true;
            this.cboTrimestre.Location = new System.Drawing.Point(6, 19);
            this.cboTrimestre.Name = "cboTrimestre";
            this.cboTrimestre.Size = new System.Drawing.Size(147, 21);
            this.cboTrimestre.TabIndex = 1;
            this.toolTipAide.SetToolTip(this.cboTrimestre, "Sélectionner Trimestre ou Annuel");
            // 
            // grpFichierRPS
            // 
            this.grpFichierRPS.Controls.Add(this.btnChFRPS);
            this.grpFichierRPS.Controls.Add(this.txtSelFRPS);
            this.grpFichierRPS.Controls.Add(this.lblFRPS);
            this.grpFichierRPS.Location = new System.Drawing.Point(12, 111);
            this.grpFichierRPS.Name = "grpFichierRPS";
            this.grpFichierRPS.Size = new System.Drawing.Size(839, 63);
            this.grpFichierRPS.TabIndex = 2;
            this.grpFichierRPS.TabStop = false;
            this.grpFichierRPS.Text = "Fichier à traiter :";
            // 
            // btnChFRPS
            // 
            this.btnChFRPS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChFRPS.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnChFRPS.Location = new System.Drawing.Point(800, 20);
            this.btnChFRPS.Name = "btnChFRPS";
            this.btnChFRPS.Size = new System.Drawing.Size(31, 34);
            this.btnChFRPS.TabIndex = 5;
            this.toolTipAide.SetToolTip(this.btnChFRPS, "Accéder à l\'explorateur windows et sélectionner le fichier à traiter");
            this.btnChFRPS.UseVisualStyleBackColor = true;
            this.btnChFRPS.Click += new System.EventHandler(this.btnChFRPS_Click);
            // 
            // txtSelFRPS
            // 
            this.txtSelFRPS.Location = new System.Drawing.Point(89, 28);
            this.txtSelFRPS.Name = "txtSelFRPS";
            this.txtSelFRPS.Size = new System.Drawing.Size(698, 20);
            this.txtSelFRPS.TabIndex = 4;
            // 
            // lblFRPS
            // 
            this.lblFRPS.AutoSize = true;
            this.lblFRPS.Location = new System.Drawing.Point(5, 31);
            this.lblFRPS.Name = "lblFRPS";
            this.lblFRPS.Size = new System.Drawing.Size(63, 13);
            this.lblFRPS.TabIndex = 0;
            this.lblFRPS.Text = "Fichier S";
            // 
            // grpFichierRPA
            // 
            this.grpFichierRPA.Controls.Add(this.btnChFRPA);
            this.grpFichierRPA.Controls.Add(this.txtSelFRPA);
            this.grpFichierRPA.Controls.Add(this.lblFRPA);
            this.grpFichierRPA.Location = new System.Drawing.Point(12, 180);
            this.grpFichierRPA.Name = "grpFichierRPA";
            this.grpFichierRPA.Size = new System.Drawing.Size(840, 71);
            this.grpFichierRPA.TabIndex = 3;
            this.grpFichierRPA.TabStop = false;
            this.grpFichierRPA.Text = "Fichier à traiter :";
            // 
            // btnChFRPA
            // 
            this.btnChFRPA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChFRPA.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnChFRPA.Location = new System.Drawing.Point(801, 21);
            this.btnChFRPA.Name = "btnChFRPA";
            this.btnChFRPA.Size = new System.Drawing.Size(31, 34);
            this.btnChFRPA.TabIndex = 7;
            this.toolTipAide.SetToolTip(this.btnChFRPA, "Accéder à l\'explorateur windows et sélectionner le fichier à traiter");
            this.btnChFRPA.UseVisualStyleBackColor = true;
            this.btnChFRPA.Click += new System.EventHandler(this.btnChFRPA_Click);
            // 
            // txtSelFRPA
            // 
            this.txtSelFRPA.Location = new System.Drawing.Point(97, 29);
            this.txtSelFRPA.Name = "txtSelFRPA";
            this.txtSelFRPA.Size = new System.Drawing.Size(698, 20);
            this.txtSelFRPA.TabIndex = 6;
            // 
            // lblFRPA
            // 
            this.lblFRPA.AutoSize = true;
            this.lblFRPA.Location = new System.Drawing.Point(4, 32);
            this.lblFRPA.Name = "lblFRPA";
            this.lblFRPA.Size = new System.Drawing.Size(63, 13);
            this.lblFRPA.TabIndex = 1;
            this.lblFRPA.Text = "Fichier A";
            // 
            // grpFichierAnonymisation
            // 
            this.grpFichierAnonymisation.Controls.Add(this.btnChFHospPMSI);
            this.grpFichierAnonymisation.Controls.Add(this.txtSelFHospPMSI);
            this.grpFichierAnonymisation.Controls.Add(this.lblFHospPMSI);
            this.grpFichierAnonymisation.Controls.Add(this.btnChFAno);
            this.grpFichierAnonymisation.Controls.Add(this.txtSelAno);
            this.grpFichierAnonymisation.Controls.Add(this.label2);
            this.grpFichierAnonymisation.Location = new System.Drawing.Point(11, 257);
            this.grpFichierAnonymisation.Name = "grpFichierAnonymisation";
            this.grpFichierAnonymisation.Size = new System.Drawing.Size(839, 108);
            this.grpFichierAnonymisation.TabIndex = 3;
            this.grpFichierAnonymisation.TabStop = false;
            this.grpFichierAnonymisation.Text = "Fichier d\'anonymisation :";
            // 
            // btnChFHospPMSI
            // 
            this.btnChFHospPMSI.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChFHospPMSI.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnChFHospPMSI.Location = new System.Drawing.Point(802, 60);
            this.btnChFHospPMSI.Name = "btnChFHospPMSI";
            this.btnChFHospPMSI.Size = new System.Drawing.Size(31, 34);
            this.btnChFHospPMSI.TabIndex = 11;
            this.toolTipAide.SetToolTip(this.btnChFHospPMSI, "Accéder à l\'explorateur windows et sélectionner le fichier à traiter");
            this.btnChFHospPMSI.UseVisualStyleBackColor = true;
            this.btnChFHospPMSI.Click += new System.EventHandler(this.btnChFHospPMSI_Click);
            // 
            // txtSelFHospPMSI
            // 
            this.txtSelFHospPMSI.Location = new System.Drawing.Point(110, 68);
            this.txtSelFHospPMSI.Name = "txtSelFHospPMSI";
            this.txtSelFHospPMSI.Size = new System.Drawing.Size(686, 20);
            this.txtSelFHospPMSI.TabIndex = 10;
            // 
            // lblFHospPMSI
            // 
            this.lblFHospPMSI.AutoSize = true;
            this.lblFHospPMSI.Location = new System.Drawing.Point(7, 71);
            this.lblFHospPMSI.Name = "lblFHospPMSI";
            this.lblFHospPMSI.Size = new System.Drawing.Size(100, 13);
            this.lblFHospPMSI.TabIndex = 5;
            this.lblFHospPMSI.Text = "Fichier HospPmsi :";
            // 
            // btnChFAno
            // 
            this.btnChFAno.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChFAno.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnChFAno.Location = new System.Drawing.Point(802, 15);
            this.btnChFAno.Name = "btnChFAno";
            this.btnChFAno.Size = new System.Drawing.Size(31, 34);
            this.btnChFAno.TabIndex = 9;
            this.toolTipAide.SetToolTip(this.btnChFAno, "Accéder à l\'explorateur windows et sélectionner le fichier à traiter");
            this.btnChFAno.UseVisualStyleBackColor = true;
            this.btnChFAno.Click += new System.EventHandler(this.btnChFAno_Click);
            // 
            // txtSelAno
            // 
            this.txtSelAno.Location = new System.Drawing.Point(110, 23);
            this.txtSelAno.Name = "txtSelAno";
            this.txtSelAno.Size = new System.Drawing.Size(686, 20);
            this.txtSelAno.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Fichier Anonymat :";
            // 
            // btnLancer
            // 
            this.btnLancer.Location = new System.Drawing.Point(10, 385);
            this.btnLancer.Name = "btnLancer";
            this.btnLancer.Size = new System.Drawing.Size(75, 23);
            this.btnLancer.TabIndex = 12;
            this.btnLancer.Text = "Démarrer";
            this.toolTipAide.SetToolTip(this.btnLancer, "Démarrer le contrôle préliminaire du fichier à traiter.");
            this.btnLancer.UseVisualStyleBackColor = true;
            this.btnLancer.Click += new System.EventHandler(this.btnLancer_Click);
            // 
            // btnGenFichExport
            // 
            this.btnGenFichExport.Location = new System.Drawing.Point(91, 385);
            this.btnGenFichExport.Name = "btnGenFichExport";
            this.btnGenFichExport.Size = new System.Drawing.Size(75, 23);
            this.btnGenFichExport.TabIndex = 13;
            this.btnGenFichExport.Text = "Générer EPOP";
            this.toolTipAide.SetToolTip(this.btnGenFichExport, resources.GetString("btnGenFichExport.ToolTip"));
            this.btnGenFichExport.UseVisualStyleBackColor = true;
            this.btnGenFichExport.Click += new System.EventHandler(this.btnGenFichExport_Click);
            // 
            // btnEPOP
            // 
            this.btnEPOP.Location = new System.Drawing.Point(172, 385);
            this.btnEPOP.Name = "btnEPOP";
            this.btnEPOP.Size = new System.Drawing.Size(120, 23);
            this.btnEPOP.TabIndex = 14;
            this.btnEPOP.Text = "Envoyer par ePop";
            this.toolTipAide.SetToolTip(this.btnEPOP, resources.GetString("btnEPOP.ToolTip"));
            this.btnEPOP.UseVisualStyleBackColor = true;
            this.btnEPOP.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Location = new System.Drawing.Point(775, 385);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 15;
            this.btnFermer.Text = "Fermer";
            this.toolTipAide.SetToolTip(this.btnFermer, "Fermer l\'application ");
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // mnuMenuPrincipal
            // 
            this.mnuMenuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichier,
            this.mnuOptions,
            this.mnuAide});
            this.mnuMenuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.mnuMenuPrincipal.Name = "mnuMenuPrincipal";
            this.mnuMenuPrincipal.Size = new System.Drawing.Size(864, 24);
            this.mnuMenuPrincipal.TabIndex = 0;
            this.mnuMenuPrincipal.Text = "menuStrip1";
            // 
            // mnuFichier
            // 
            this.mnuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRecupRapport,
            this.toolStripSeparator1,
            this.mnuRapportsRPS,
            this.mnuControlesRPS,
            this.btnRapRPS,
            this.toolStripSeparator2,
            this.mnuRapportsRPA,
            this.mnuControlesRPA,
            this.btnRapRPA,
            this.btnImprimerAno});
            this.mnuFichier.Name = "mnuFichier";
            this.mnuFichier.Size = new System.Drawing.Size(63, 20);
            this.mnuFichier.Text = "&Fichiers";
            // 
            // mnuRecupRapport
            // 
            this.mnuRecupRapport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.repTt_RPS,
            this.repTt_RPA,
            this.rapAno});
            this.mnuRecupRapport.Name = "mnuRecupRapport";
            this.mnuRecupRapport.Size = new System.Drawing.Size(231, 22);
            this.mnuRecupRapport.Text = "&Récupérer les rapports générés";
            // 
            // repTt_RPS
            // 
            this.repTt_RPS.Name = "repTt_RPS";
            this.repTt_RPS.Size = new System.Drawing.Size(178, 22);
            this.repTt_RPS.Text = "Rapport de &RPS";
            this.repTt_RPS.Click += new System.EventHandler(this.repTt_RPS_Click);
            // 
            // repTt_RPA
            // 
            this.repTt_RPA.Name = "repTt_RPA";
            this.repTt_RPA.Size = new System.Drawing.Size(178, 22);
            this.repTt_RPA.Text = "Rapport de &RPA";
            this.repTt_RPA.Click += new System.EventHandler(this.repTt_RPA_Click);
            // 
            // rapAno
            // 
            this.rapAno.Name = "rapAno";
            this.rapAno.Size = new System.Drawing.Size(178, 22);
            this.rapAno.Text = "Rapport d\'&anomalie";
            this.rapAno.Click += new System.EventHandler(this.rapAno_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // mnuRapportsRPS
            // 
            this.mnuRapportsRPS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rapRPS1,
            this.rapRPS2});
            this.mnuRapportsRPS.Name = "mnuRapportsRPS";
            this.mnuRapportsRPS.Size = new System.Drawing.Size(231, 22);
            this.mnuRapportsRPS.Text = "Rapports RPS";
            // 
            // rapRPS1
            // 
            this.rapRPS1.Name = "rapRPS1";
            this.rapRPS1.Size = new System.Drawing.Size(256, 22);
            this.rapRPS1.Text = "Rapport RPS &1";
            this.rapRPS1.Click += new System.EventHandler(this.rapRPS1_Click);
            // 
            // rapRPS2
            // 
            this.rapRPS2.Name = "rapRPS2";
            this.rapRPS2.Size = new System.Drawing.Size(256, 22);
            this.rapRPS2.Text = "Rapport RPS &2";
            this.rapRPS2.Click += new System.EventHandler(this.rapRPS2_Click);
            // 
            // mnuControlesRPS
            // 
            this.mnuControlesRPS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbVerifRPS,
            this.rbContRPS});
            this.mnuControlesRPS.Name = "mnuControlesRPS";
            this.mnuControlesRPS.Size = new System.Drawing.Size(231, 22);
            this.mnuControlesRPS.Text = "Contrôles RPS";
            // 
            // rbVerifRPS
            // 
            this.rbVerifRPS.Name = "rbVerifRPS";
            this.rbVerifRPS.Size = new System.Drawing.Size(256, 22);
            this.rbVerifRPS.Text = "&Vérification de RPS";
            this.rbVerifRPS.Click += new System.EventHandler(this.rbVerifRPS_Click);
            // 
            // rbContRPS
            // 
            this.rbContRPS.Name = "rbContRPS";
            this.rbContRPS.Size = new System.Drawing.Size(256, 22);
            this.rbContRPS.Text = "&Contrôle de RPS";
            this.rbContRPS.Click += new System.EventHandler(this.rbContRPS_Click);
            // 
            // btnRapRPS
            // 
            this.btnRapRPS.Name = "btnRapRPS";
            this.btnRapRPS.Size = new System.Drawing.Size(231, 22);
            this.btnRapRPS.Text = "Imprimer les contrôles RPS";
            this.btnRapRPS.Click += new System.EventHandler(this.btnRapRPS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(228, 6);
            // 
            // mnuRapportsRPA
            // 
            this.mnuRapportsRPA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rapRPA1,
            this.rapRPA2});
            this.mnuRapportsRPA.Name = "mnuRapportsRPA";
            this.mnuRapportsRPA.Size = new System.Drawing.Size(231, 22);
            this.mnuRapportsRPA.Text = "Rapports RPA";
            // 
            // rapRPA1
            // 
            this.rapRPA1.Name = "rapRPA1";
            this.rapRPA1.Size = new System.Drawing.Size(256, 22);
            this.rapRPA1.Text = "Rapport RPA &1";
            this.rapRPA1.Click += new System.EventHandler(this.rapRPA1_Click);
            // 
            // rapRPA2
            // 
            this.rapRPA2.Name = "rapRPA2";
            this.rapRPA2.Size = new System.Drawing.Size(256, 22);
            this.rapRPA2.Text = "Rapport RPA &2";
            this.rapRPA2.Click += new System.EventHandler(this.rapRPA2_Click);
            // 
            // mnuControlesRPA
            // 
            this.mnuControlesRPA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbVerifRPA,
            this.rbContRPA});
            this.mnuControlesRPA.Name = "mnuControlesRPA";
            this.mnuControlesRPA.Size = new System.Drawing.Size(231, 22);
            this.mnuControlesRPA.Text = "Contrôles RPA";
            // 
            // rbVerifRPA
            // 
            this.rbVerifRPA.Name = "rbVerifRPA";
            this.rbVerifRPA.Size = new System.Drawing.Size(256, 22);
            this.rbVerifRPA.Text = "&Vérification de RPA";
            this.rbVerifRPA.Click += new System.EventHandler(this.rbVerifRPA_Click);
            // 
            // rbContRPA
            // 
            this.rbContRPA.Name = "rbContRPA";
            this.rbContRPA.Size = new System.Drawing.Size(256, 22);
            this.rbContRPA.Text = "Contr&ôle de RPA";
            this.rbContRPA.Click += new System.EventHandler(this.rbContRPA_Click);
            // 
            // btnRapRPA
            // 
            this.btnRapRPA.Name = "btnRapRPA";
            this.btnRapRPA.Size = new System.Drawing.Size(231, 22);
            this.btnRapRPA.Text = "Imprimer les contrôles RPA";
            this.btnRapRPA.Click += new System.EventHandler(this.btnRapRPA_Click);
            // 
            // btnImprimerAno
            // 
            this.btnImprimerAno.Name = "btnImprimerAno";
            this.btnImprimerAno.Size = new System.Drawing.Size(231, 22);
            this.btnImprimerAno.Text = "&Imprimer le control FAno";
            this.btnImprimerAno.Click += new System.EventHandler(this.btnImprimerAno_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichierParametres,
            this.exporterParametrage,
            this.importerParametrage});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(81, 20);
            this.mnuOptions.Text = "&Paramètres";
            // 
            // mnuFichierParametres
            // 
            this.mnuFichierParametres.Name = "mnuFichierParametres";
            this.mnuFichierParametres.Size = new System.Drawing.Size(147, 22);
            this.mnuFichierParametres.Text = "Fichier de &Paramètres";
            this.mnuFichierParametres.Click += new System.EventHandler(this.mnuFichierParametres_Click);
            // 
            // exporterParametrage
            // 
            this.exporterParametrage.Name = "exporterParametrage";
            this.exporterParametrage.Size = new System.Drawing.Size(147, 22);
            this.exporterParametrage.Text = "&Exporter le paramétrage";
            this.exporterParametrage.Click += new System.EventHandler(this.exporterParametrage_Click);
            // 
            // importerParametrage
            // 
            this.importerParametrage.Name = "importerParametrage";
            this.importerParametrage.Size = new System.Drawing.Size(147, 22);
            this.importerParametrage.Text = "&Importer le paramétrage";
            this.importerParametrage.Click += new System.EventHandler(this.importerParametrage_Click);
            // 
            // mnuAide
            // 
            this.mnuAide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCredSignature,
            this.viewDossier});
            this.mnuAide.Name = "mnuAide";
            this.mnuAide.Size = new System.Drawing.Size(24, 20);
            this.mnuAide.Text = "&?";
            // 
            // mnuCredSignature
            // 
            this.mnuCredSignature.Name = "mnuCredSignature";
            this.mnuCredSignature.Size = new System.Drawing.Size(175, 22);
            this.mnuCredSignature.Text = "&Signature";
            this.mnuCredSignature.Click += new System.EventHandler(this.mnuCredSignature_Click);
            // 
            // viewDossier
            // 
            this.viewDossier.Name = "viewDossier";
            this.viewDossier.Size = new System.Drawing.Size(175, 22);
            this.viewDossier.Text = "&Voir les dossiers";
            this.viewDossier.Click += new System.EventHandler(this.viewDossier_Click);
            // 
            // txtNoFiness
            // 
            this.txtNoFiness.Enabled = false;
            this.txtNoFiness.Location = new System.Drawing.Point(6, 19);
            this.txtNoFiness.MaxLength = 9;
            this.txtNoFiness.Name = "txtNoFiness";
            this.txtNoFiness.Size = new System.Drawing.Size(107, 20);
            this.txtNoFiness.TabIndex = 3;
            this.toolTipAide.SetToolTip(this.txtNoFiness, "Déterminer le finess depuis le fichier HOSPPmsi");
            // 
            // toolTipAide
            // 
            this.toolTipAide.AutomaticDelay = 3000;
            this.toolTipAide.AutoPopDelay = 30000;
            this.toolTipAide.InitialDelay = 100;
            this.toolTipAide.IsBalloon = true;
            this.toolTipAide.ReshowDelay = 600;
            this.toolTipAide.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNoFiness);
            this.groupBox1.Location = new System.Drawing.Point(273, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(127, 51);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "No Finess";
            // 
            // frmPivoine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(864, 423);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mnuMenuPrincipal);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnEPOP);
            this.Controls.Add(this.btnGenFichExport);
            this.Controls.Add(this.btnLancer);
            this.Controls.Add(this.grpFichierAnonymisation);
            this.Controls.Add(this.grpFichierRPA);
            this.Controls.Add(this.grpFichierRPS);
            this.Controls.Add(this.grpPeriodeTraitement);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPivoine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIVOINE";
            this.Load += new System.EventHandler(this.frmPivoine_Load);
            this.grpPeriodeTraitement.ResumeLayout(false);
            this.grpFichierRPS.ResumeLayout(false);
            this.grpFichierRPS.PerformLayout();
            this.grpFichierRPA.ResumeLayout(false);
            this.grpFichierRPA.PerformLayout();
            this.grpFichierAnonymisation.ResumeLayout(false);
            this.grpFichierAnonymisation.PerformLayout();
            this.mnuMenuPrincipal.ResumeLayout(false);
            this.mnuMenuPrincipal.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent, with the tooltip registered in it, so that Dispose can
        /// release the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpPeriodeTraitement;
        private System.Windows.Forms.GroupBox grpFichierRPS;
        private System.Windows.Forms.GroupBox grpFichierRPA;
        private System.Windows.Forms.GroupBox grpFichierAnonymisation;
        private System.Windows.Forms.Button btnLancer;
        private System.Windows.Forms.Button btnGenFichExport;
        /// <summary>
        /// Wired to btnSend_Click, which transmits the export file.
        /// </summary>
        private System.Windows.Forms.Button btnEPOP;
        private System.Windows.Forms.Button btnFermer;
        /// <summary>
        /// Both lists use the DropDownList style, so only loaded entries can be selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cboAnnee;
        private System.Windows.Forms.ComboBox cboTrimestre;
        private System.Windows.Forms.Label lblFRPS;
        private System.Windows.Forms.Button btnChFRPS;
        private System.Windows.Forms.TextBox txtSelFRPS;
        private System.Windows.Forms.Label lblFRPA;
        private System.Windows.Forms.Button btnChFRPA;
        private System.Windows.Forms.TextBox txtSelFRPA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFHospPMSI;
        private System.Windows.Forms.Button btnChFAno;
        private System.Windows.Forms.TextBox txtSelAno;
        private System.Windows.Forms.Button btnChFHospPMSI;
        private System.Windows.Forms.TextBox txtSelFHospPMSI;
        /// <summary>
        /// Shared by the four file pickers and the parameter import, so each use starts from the
        /// previous dialog's state.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenDialog;
        private System.Windows.Forms.MenuStrip mnuMenuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem mnuFichier;
        private System.Windows.Forms.ToolStripMenuItem mnuRecupRapport;
        private System.Windows.Forms.ToolStripMenuItem repTt_RPS;
        private System.Windows.Forms.ToolStripMenuItem repTt_RPA;
        private System.Windows.Forms.ToolStripMenuItem rapAno;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuRapportsRPS;
        private System.Windows.Forms.ToolStripMenuItem rapRPS1;
        private System.Windows.Forms.ToolStripMenuItem rapRPS2;
        private System.Windows.Forms.ToolStripMenuItem mnuControlesRPS;
        private System.Windows.Forms.ToolStripMenuItem rbVerifRPS;
        private System.Windows.Forms.ToolStripMenuItem rbContRPS;
        /// <summary>
        /// A menu item despite its prefix; btnLancer_Click clicks it in code after an RPS run.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem btnRapRPS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuRapportsRPA;
        private System.Windows.Forms.ToolStripMenuItem rapRPA1;
        private System.Windows.Forms.ToolStripMenuItem rapRPA2;
        private System.Windows.Forms.ToolStripMenuItem mnuControlesRPA;
        private System.Windows.Forms.ToolStripMenuItem rbVerifRPA;
        private System.Windows.Forms.ToolStripMenuItem rbContRPA;
        private System.Windows.Forms.ToolStripMenuItem btnRapRPA;
        private System.Windows.Forms.ToolStripMenuItem mnuAide;
        private System.Windows.Forms.ToolStripMenuItem mnuCredSignature;
        private System.Windows.Forms.ToolStripMenuItem viewDossier;
        /// <summary>
        /// Shared by export generation and parameter export. The Description set for export
        /// generation stays in place for later uses.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierParametres;
        private System.Windows.Forms.ToolStripMenuItem exporterParametrage;
        private System.Windows.Forms.ToolStripMenuItem importerParametrage;
        /// <summary>
        /// Disabled and limited to nine characters; only GetInfosTraitement writes to it.
        /// </summary>
        private System.Windows.Forms.TextBox txtNoFiness;
        private System.Windows.Forms.ToolStripMenuItem btnImprimerAno;
        private System.Windows.Forms.ToolTip toolTipAide;
        private System.Windows.Forms.GroupBox groupBox1;

        #endregion

        #region Ajoute de NoFiness
        /// <summary>
        /// Sélectionner l'information pour savoir si il à changer
        /// </summary>
        private bool miseajourInformationTraitement()
        {
            // Saves the selected period, then reads it back to initialize Moteur for the run. It
            // returns false, and btnLancer_Click stops, when Moteur.Initialiser refuses or any
            // step throws.
            int _noTrim = 0;
            string _noFiness = string.Empty;
            string _annee = string.Empty;
            string _trimestre = string.Empty;

            try
            {
                // The same save and title refresh as initialiserParamDate, done here so that the
                // values read back below match the current selection.
                Utils.CalcNoTrimestre(ref _noTrim, cboTrimestre.SelectedIndex);
                Utils.SaveParams(_noTrim, Convert.ToInt32(cboAnnee.SelectedItem));
                GetInfosTraitement();

                //verif si on peux initialiser
                _noFiness = Moteur.ChaineNoFiness;
                _annee = Utils.LireANNEE();
                // The saved quarter is multiplied by three: quarter 2 gives "6" and quarter 4
                // gives "12". A saved value that Convert.ToInt32 cannot parse throws and ends in
                // the catch.
                _trimestre = (Convert.ToInt32(Utils.LireTRIMESTRE()) * 3).ToString();
                // Moteur receives the Finess number from the last file picked, together with the
                // saved year and the derived value; a refusal ends the run before any file is
                // processed.
                if (!Moteur.Initialiser(_noFiness, _annee, _trimestre)) return false;
                return true;
            }
            catch (Exception ex)
            {
                // Shows the period-initialization message followed by the error text, and returns
                // false, so btnLancer_Click restores the cursor and stops.
                string message = Message.INIT_PARAM_DATE;
                message = string.Concat(message, Environment.NewLine, Environment.NewLine, ex.Message);

                MessageBox.Show(message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
    }
}
