/*
 * Dialog for editing the work and backup directories kept by Settings and, when AfficheParamEPop
 * is set, the server address and identifier of the ePOP client configuration. The constructor
 * loads both sources into the fields. Load records the normalized directories once the caller's
 * setters have run. OK always saves the directories, saves the ePOP values only when their group
 * is shown, and warns when the directories differ from the recorded ones.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Quatevia.ePOP3.Interface.Client;

namespace Quatevia.Commun.ParametrageRepertoire
{
    /// <summary>
    /// Paramétrage des répertoires du programme (travail, sauvegarde) et, sur demande,
    /// de la configuration du client ePOP (adresse du serveur, identifiant)
    /// </summary>
    public partial class frmOptions : Form
    {
        /// <summary>
        /// Controls both whether the ePOP group is visible and whether OK saves its values.
        /// </summary>
        private bool _afficheParamEPop;
        /// <summary>
        /// Recorded at Load and compared on OK to decide whether to show the restart notice.
        /// </summary>
        private string _travailInitial = string.Empty;
        private string _sauvegardeInitial = string.Empty;
        private EPOPClientConfiguration _configurationEPOP;

        public frmOptions()
        {
            InitializeComponent();

            // Rereads the file, so the dialog shows its current content rather than values loaded
            // by an earlier Default access.
            Settings.Default.Reload();
            txtTravail.Text = Settings.Default.RepertoireTravail;
            txtSauvegarde.Text = Settings.Default.RepertoireSauvegarde;

            // Loaded even while the group is hidden, so shown values are ready if AfficheParamEPop
            // is set later.
            _configurationEPOP = new EPOPClientConfiguration();
            _configurationEPOP.LoadFromFile();
            txtUrl.Text = _configurationEPOP.Url;
            txtIdentifiant.Text = _configurationEPOP.Identifiant;

            // First layout, with the ePOP group hidden because the flag starts false.
            MettreEnPage();
        }

        /// <summary>
        /// Répertoire de travail en cours : remplit le champ du répertoire de travail
        /// </summary>
        public string RepAncien
        {
            get { return txtTravail.Text; }
            // A value set here before the dialog is shown becomes the reference for the change
            // check, because Load runs afterwards.
            set { txtTravail.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Affiche le groupe des paramètres ePOP
        /// </summary>
        public bool AfficheParamEPop
        {
            get { return _afficheParamEPop; }
            set
            {
                _afficheParamEPop = value;
                MettreEnPage();
            }
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // Normalized so "C:\x" and "C:\x\" compare equal on OK.
            _travailInitial = Normaliser(txtTravail.Text);
            _sauvegardeInitial = Normaliser(txtSauvegarde.Text);
        }

        /// <summary>
        /// Place les boutons sous le dernier groupe affiché
        /// </summary>
        private void MettreEnPage()
        {
            grpEPop.Visible = _afficheParamEPop;

            // Buttons sit 10 pixels below the last visible group. With only the directories group
            // (top 12, height 90, bottom 102), the buttons go to 112 and the client height becomes
            // 112 + 23 + 12 = 147.
            int bas = (_afficheParamEPop ? grpEPop.Bottom : grpRepertoires.Bottom) + 10;
            btnOK.Top = bas;
            btnAnnuler.Top = bas;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, bas + btnOK.Height + 12);
        }

        private void btnParcourirTravail_Click(object sender, EventArgs e)
        {
            ChoisirRepertoire(txtTravail, "Choisissez le répertoire de travail de PIVOINE.");
        }

        private void btnParcourirSauvegarde_Click(object sender, EventArgs e)
        {
            ChoisirRepertoire(txtSauvegarde, "Choisissez le répertoire de sauvegarde de PIVOINE.");
        }

        /// <summary>
        /// Ouvre le sélecteur de répertoire et reporte le choix dans le champ
        /// </summary>
        private void ChoisirRepertoire(TextBox champ, string description)
        {
            using (FolderBrowserDialog dialogue = new FolderBrowserDialog())
            {
                dialogue.Description = description;
                dialogue.ShowNewFolderButton = true;

                // Trailing separators are dropped before the existence check. A field that names
                // no existing folder leaves the dialog's default start.
                string actuel = champ.Text.Trim().TrimEnd('\\', '/');
                if (actuel.Length > 0 && Directory.Exists(actuel))
                {
                    dialogue.SelectedPath = actuel;
                }

                if (dialogue.ShowDialog(this) == DialogResult.OK)
                {
                    champ.Text = dialogue.SelectedPath;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The normalized form is what gets saved, so stored directories end with "\" unless
            // they are empty.
            string travail = Normaliser(txtTravail.Text);
            string sauvegarde = Normaliser(txtSauvegarde.Text);
            string url = txtUrl.Text.Trim();

            // If the ePOP save fails, the directories are already written. Either failure keeps
            // the dialog open.
            try
            {
                Settings.Default.RepertoireTravail = travail;
                Settings.Default.RepertoireSauvegarde = sauvegarde;
                Settings.Default.Save();

                if (_afficheParamEPop)
                {
                    _configurationEPOP.Url = url;
                    _configurationEPOP.Identifiant = txtIdentifiant.Text.Trim();
                    _configurationEPOP.SaveToFile();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Impossible d'enregistrer les paramètres." + Environment.NewLine + Environment.NewLine + ex.Message,
                    "Paramètres", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Informational only: the new values were saved above regardless.
            if (travail != _travailInitial || sauvegarde != _sauvegardeInitial)
            {
                MessageBox.Show("Les nouveaux répertoires seront pris en compte au prochain démarrage de PIVOINE.",
                    "Paramètres", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Chemin de répertoire terminé par un séparateur ("" s'il est vide), comme les
        /// répertoires auxquels le programme ajoute des noms
        /// </summary>
        private static string Normaliser(string repertoire)
        {
            string chemin = (repertoire ?? string.Empty).Trim();
            if (chemin.Length == 0)
            {
                return string.Empty;
            }
            // "D:\Pivoine" becomes "D:\Pivoine\", and "D:/x/" is kept as is.
            if (!chemin.EndsWith("\\") && !chemin.EndsWith("/"))
            {
                chemin += "\\";
            }
            return chemin;
        }
    }
}
