/*
 * Fills an archive object's metadata from the static run state in Moteur and asks it to build a
 * .tra file in the export folder. Failures are reported only through message boxes, and nothing is
 * returned. AddFile passes paths to the same archive instance that BuildArchive configures.
 * BuildArchive reads Moteur's root name, finess, period and signature values, so those must be set
 * before it runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GestionArchivePop;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;

namespace ArchiveBuilding
{
	
	internal class ArchiveBuilder
	{
		public ArchiveBuilder()
		{
			this.archive = new ePOPArchive();
		}

		public void BuildArchive()
		{
			// Export folder + root name + ".tra"; for example, root F_A_P gives Export\F_A_P.tra,
			// the same path Moteur.GenererFichierExport picks up. The delete runs outside the try,
			// so an IO error here reaches the caller instead of the message box.
			string fichierTra = Folders.Export + Moteur.ChaineRacineNomTraitement + ".tra";
			if (File.Exists(fichierTra))
			{
				File.Delete(fichierTra);
			}
			try
			{
				this.archive.Finess = Moteur.ChaineNoFiness;
				this.archive.Annee = Moteur.ChaineAnnee;
				this.archive.Periode = Moteur.ChainePeriode;
				this.archive.ArchiveFilePath = fichierTra;
				this.archive.ApplicationCible = "EPOP";
				this.archive.ChampPMSI = "MCO";
				this.archive.Statut = "DEFINITIF";
				this.archive.TypeArchive = "INDIVIDUELLE";
				this.archive.ApplicationGeneratrice = Application.ProductName + " " + Application.ProductVersion;
				this.archive.SignatureApplicationGeneratrice = Moteur.ChaineSignatureVersion;
				this.archive.NbPartiesArchive = "1";
				this.archive.NumeroArchive = "1";
				this.archive.DatafileName = "Pivoine.TRA.mco";
				// The temporary folder is created when absent; an existing one is handed to
				// Util.SupprimeFichiers before being reused.
				string repertoireTemporaire = Folders.WorkspaceFolder + "WorkTemp_Archive\\";
				if (!Directory.Exists(repertoireTemporaire))
				{
					Directory.CreateDirectory(repertoireTemporaire);
				}
				else
				{
					Util.SupprimeFichiers(repertoireTemporaire);
				}
				this.archive.RepertoireTemporaire = repertoireTemporaire;
				this.archive.ArchiveID = Moteur.ChaineSignatureDatim;
				// A false return triggers the first message; exceptions from this call or from the
				// setters above land in the catch instead.
				if (!this.archive.construitArchive())
				{
					MessageBox.Show("Erreur à la création de l'archive xml !", "Archive XML", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erreur à la création de l'archive !" + Environment.NewLine + ex.Message, "Archive XML", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public void AddFile(string cheminFichier)
		{
			this.archive.ajoutFichier(cheminFichier);
		}

		private ePOPArchive archive;
	}

}
