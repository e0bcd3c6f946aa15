using System;
using System.IO;
using System.Windows.Forms;
using GestionArchivePop;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;
using System.Runtime.CompilerServices;

namespace ArchiveBuilding
{
	
	internal class ArchiveBuilder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveBuilder()
		{
			this.archive = new ePOPArchive();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BuildArchive()
		{
			string trait = Folders.Export + Moteur.ChaineRacineNomTraitement + ".tra";
			if (File.Exists(trait))
			{
				File.Delete(trait);
			}
			try
			{
				this.archive.Finess = Moteur.ChaineNoFiness;
				this.archive.Annee = Moteur.ChaineAnnee;
				this.archive.Periode = Moteur.ChainePeriode;
				this.archive.ArchiveFilePath = trait;
				this.archive.ApplicationCible = "EPOP";
				this.archive.ChampPMSI = "MCO";
				this.archive.Statut = "DEFINITIF";
				this.archive.TypeArchive = "INDIVIDUELLE";
				this.archive.ApplicationGeneratrice = Application.ProductName + " " + Application.ProductVersion;
				this.archive.SignatureApplicationGeneratrice = Moteur.ChaineSignatureVersion;
				this.archive.NbPartiesArchive = "1";
				this.archive.NumeroArchive = "1";
				this.archive.DatafileName = "Pivoine.TRA.mco";
				string text = Folders.WorkspaceFolder + "WorkTemp_Archive\\";
				if (!Directory.Exists(text))
				{
					Directory.CreateDirectory(text);
				}
				else
				{
					Util.SupprimeFichiers(text);
				}
				this.archive.RepertoireTemporaire = text;
				this.archive.ArchiveID = Moteur.ChaineSignatureDatim;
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddFile(string cheminFichier)
		{
			this.archive.ajoutFichier(cheminFichier);
		}

		private ePOPArchive archive;
	}

}
