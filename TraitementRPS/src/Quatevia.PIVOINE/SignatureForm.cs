using System;
using System.Windows.Forms;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Affichage des signatures ePOP et de version de l'application
    /// </summary>
    public class SignatureForm : System.Windows.Forms.Form
    {
        public SignatureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Définit la signature de la bibliothèque ePOP affichée
        /// </summary>
        public void DefinirSignatureEpop(string signature)
        {
            // A null signature shows as an empty box, because TextBox turns a null Text into an
            // empty string.
            txtSignatureEpop.Text = signature;
        }

        /// <summary>
        /// Définit la signature de version de l'application affichée
        /// </summary>
        public void DefinirSignatureVersion(string signature)
        {
            txtSignatureVersion.Text = signature;
        }

        /// <summary>
        /// The text boxes are read-only, so the signatures can be selected and copied but not
        /// edited. Because the OK button carries DialogResult.OK, it closes the dialog when it is
        /// shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSignatureEpop = new System.Windows.Forms.Label();
            this.txtSignatureEpop = new System.Windows.Forms.TextBox();
            this.lblSignatureVersion = new System.Windows.Forms.Label();
            this.txtSignatureVersion = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSignatureEpop
            // 
            this.lblSignatureEpop.AutoSize = true;
            this.lblSignatureEpop.Location = new System.Drawing.Point(12, 15);
            this.lblSignatureEpop.Text = "Signature ePOP :";
            // 
            // txtSignatureEpop
            // 
            this.txtSignatureEpop.Location = new System.Drawing.Point(130, 12);
            this.txtSignatureEpop.ReadOnly = true;
            this.txtSignatureEpop.Size = new System.Drawing.Size(260, 20);
            // 
            // lblSignatureVersion
            // 
            this.lblSignatureVersion.AutoSize = true;
            this.lblSignatureVersion.Location = new System.Drawing.Point(12, 45);
            this.lblSignatureVersion.Text = "Signature version :";
            // 
            // txtSignatureVersion
            // 
            this.txtSignatureVersion.Location = new System.Drawing.Point(130, 42);
            this.txtSignatureVersion.ReadOnly = true;
            this.txtSignatureVersion.Size = new System.Drawing.Size(260, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(315, 75);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // SignatureForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(404, 110);
            this.Controls.Add(this.lblSignatureEpop);
            this.Controls.Add(this.txtSignatureEpop);
            this.Controls.Add(this.lblSignatureVersion);
            this.Controls.Add(this.txtSignatureVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signature";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSignatureEpop;
        private System.Windows.Forms.TextBox txtSignatureEpop;
        private System.Windows.Forms.Label lblSignatureVersion;
        private System.Windows.Forms.TextBox txtSignatureVersion;
        private System.Windows.Forms.Button btnOK;
    }
}
