namespace Quatevia.Commun.ParametrageRepertoire
{
    partial class frmOptions
    {
        /// <summary>
        /// Variable nécessaire au concepteur
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.grpRepertoires = new System.Windows.Forms.GroupBox();
            this.lblTravail = new System.Windows.Forms.Label();
            this.txtTravail = new System.Windows.Forms.TextBox();
            this.btnParcourirTravail = new System.Windows.Forms.Button();
            this.lblSauvegarde = new System.Windows.Forms.Label();
            this.txtSauvegarde = new System.Windows.Forms.TextBox();
            this.btnParcourirSauvegarde = new System.Windows.Forms.Button();
            this.grpEPop = new System.Windows.Forms.GroupBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblIdentifiant = new System.Windows.Forms.Label();
            this.txtIdentifiant = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.grpRepertoires.SuspendLayout();
            this.grpEPop.SuspendLayout();
            this.SuspendLayout();
            //
            // grpRepertoires
            //
            this.grpRepertoires.Controls.Add(this.lblTravail);
            this.grpRepertoires.Controls.Add(this.txtTravail);
            this.grpRepertoires.Controls.Add(this.btnParcourirTravail);
            this.grpRepertoires.Controls.Add(this.lblSauvegarde);
            this.grpRepertoires.Controls.Add(this.txtSauvegarde);
            this.grpRepertoires.Controls.Add(this.btnParcourirSauvegarde);
            this.grpRepertoires.Location = new System.Drawing.Point(12, 12);
            this.grpRepertoires.Name = "grpRepertoires";
            this.grpRepertoires.Size = new System.Drawing.Size(496, 90);
            this.grpRepertoires.TabIndex = 0;
            this.grpRepertoires.TabStop = false;
            this.grpRepertoires.Text = "Répertoires";
            //
            // lblTravail
            //
            this.lblTravail.AutoSize = true;
            this.lblTravail.Location = new System.Drawing.Point(10, 25);
            this.lblTravail.Name = "lblTravail";
            this.lblTravail.TabIndex = 0;
            this.lblTravail.Text = "Répertoire de travail :";
            //
            // txtTravail
            //
            this.txtTravail.Location = new System.Drawing.Point(175, 22);
            this.txtTravail.Name = "txtTravail";
            this.txtTravail.Size = new System.Drawing.Size(275, 20);
            this.txtTravail.TabIndex = 1;
            //
            // btnParcourirTravail
            //
            this.btnParcourirTravail.Location = new System.Drawing.Point(456, 20);
            this.btnParcourirTravail.Name = "btnParcourirTravail";
            this.btnParcourirTravail.Size = new System.Drawing.Size(30, 23);
            this.btnParcourirTravail.TabIndex = 2;
            this.btnParcourirTravail.Text = "...";
            this.btnParcourirTravail.UseVisualStyleBackColor = true;
            this.btnParcourirTravail.Click += new System.EventHandler(this.btnParcourirTravail_Click);
            //
            // lblSauvegarde
            //
            this.lblSauvegarde.AutoSize = true;
            this.lblSauvegarde.Location = new System.Drawing.Point(10, 55);
            this.lblSauvegarde.Name = "lblSauvegarde";
            this.lblSauvegarde.TabIndex = 3;
            this.lblSauvegarde.Text = "Répertoire de sauvegarde :";
            //
            // txtSauvegarde
            //
            this.txtSauvegarde.Location = new System.Drawing.Point(175, 52);
            this.txtSauvegarde.Name = "txtSauvegarde";
            this.txtSauvegarde.Size = new System.Drawing.Size(275, 20);
            this.txtSauvegarde.TabIndex = 4;
            //
            // btnParcourirSauvegarde
            //
            this.btnParcourirSauvegarde.Location = new System.Drawing.Point(456, 50);
            this.btnParcourirSauvegarde.Name = "btnParcourirSauvegarde";
            this.btnParcourirSauvegarde.Size = new System.Drawing.Size(30, 23);
            this.btnParcourirSauvegarde.TabIndex = 5;
            this.btnParcourirSauvegarde.Text = "...";
            this.btnParcourirSauvegarde.UseVisualStyleBackColor = true;
            this.btnParcourirSauvegarde.Click += new System.EventHandler(this.btnParcourirSauvegarde_Click);
            //
            // grpEPop
            //
            this.grpEPop.Controls.Add(this.lblUrl);
            this.grpEPop.Controls.Add(this.txtUrl);
            this.grpEPop.Controls.Add(this.lblIdentifiant);
            this.grpEPop.Controls.Add(this.txtIdentifiant);
            this.grpEPop.Location = new System.Drawing.Point(12, 110);
            this.grpEPop.Name = "grpEPop";
            this.grpEPop.Size = new System.Drawing.Size(496, 90);
            this.grpEPop.TabIndex = 1;
            this.grpEPop.TabStop = false;
            this.grpEPop.Text = "Paramètres ePOP";
            this.grpEPop.Visible = false;
            //
            // lblUrl
            //
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(10, 25);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "Adresse du serveur :";
            //
            // txtUrl
            //
            this.txtUrl.Location = new System.Drawing.Point(175, 22);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(311, 20);
            this.txtUrl.TabIndex = 1;
            //
            // lblIdentifiant
            //
            this.lblIdentifiant.AutoSize = true;
            this.lblIdentifiant.Location = new System.Drawing.Point(10, 55);
            this.lblIdentifiant.Name = "lblIdentifiant";
            this.lblIdentifiant.TabIndex = 2;
            this.lblIdentifiant.Text = "Identifiant :";
            //
            // txtIdentifiant
            //
            this.txtIdentifiant.Location = new System.Drawing.Point(175, 52);
            this.txtIdentifiant.Name = "txtIdentifiant";
            this.txtIdentifiant.Size = new System.Drawing.Size(311, 20);
            this.txtIdentifiant.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(342, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnAnnuler
            //
            this.btnAnnuler.Location = new System.Drawing.Point(428, 112);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(80, 23);
            this.btnAnnuler.TabIndex = 3;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            //
            // frmOptions
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new System.Drawing.Size(520, 147);
            this.Controls.Add(this.grpRepertoires);
            this.Controls.Add(this.grpEPop);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnnuler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paramètres de PIVOINE";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.grpRepertoires.ResumeLayout(false);
            this.grpRepertoires.PerformLayout();
            this.grpEPop.ResumeLayout(false);
            this.grpEPop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpRepertoires;
        private System.Windows.Forms.Label lblTravail;
        private System.Windows.Forms.TextBox txtTravail;
        private System.Windows.Forms.Button btnParcourirTravail;
        private System.Windows.Forms.Label lblSauvegarde;
        private System.Windows.Forms.TextBox txtSauvegarde;
        private System.Windows.Forms.Button btnParcourirSauvegarde;
        private System.Windows.Forms.GroupBox grpEPop;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblIdentifiant;
        private System.Windows.Forms.TextBox txtIdentifiant;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnuler;
    }
}
