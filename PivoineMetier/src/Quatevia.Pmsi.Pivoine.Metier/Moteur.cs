/*
 * Holds the process-wide run state as static fields and drives the main processing steps.
 * InitialiserRep must run before anything that uses the Folders paths it assigns, and Initialiser
 * must run before anything that reads the root name built from finess, year and period. Lancer
 * counts distinct numbers, then runs backup and restore; ArchiveBuilder and the export method read
 * the same static values. The folder, launch and export methods catch exceptions, show a message
 * box and return false instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Quatevia.ePOP3;
using Quatevia.PIVOINE.COMMON;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;

namespace Quatevia.Pmsi.Pivoine.Metier
{
	
	public class Moteur
	{
		/// <summary>Fichier HOSP-PMSI généré dans le workspace</summary>
		public const string FichierHospPmsiGenere = ".hosppmsigen";

		/// <summary>Codes de contrôle calculés (facultatifs)</summary>
		public const string CodeControleBdRFCalcule = "CodeControleBdRF.txt";
		public const string CodeControleAnoIdRFCalcule = "CodeControleAnoIdRF.txt";

		/// <summary>Fichiers de travail du workspace et suffixes de leurs copies</summary>
		public const string FichierReRaff = "RPS_ANONYME.txt";
		public const string ChaineExtensionFichierReRaffIn = ".rpsa.in";
		public const string FichierReCor = "RPS_CORRESPONDANCE.txt";
		public const string ChaineExtensionFichierReCorIn = ".rpscor.in";
		public const string CritCorrPmsi = "RPS_CORRECTS.txt";
		public const string ChaineExtensionCritIn = ".crit.in";
		public const string CritRejetPmsi = "RPS_REJETS.txt";
		public const string ChaineExtensionCritRejIn = ".critrej.in";
		public const string FichierAnoId = "RPA_ANONYME.txt";
		public const string ChaineExtensionAnoIdIn = ".rpaa.in";
		public const string FichierAnoIdCor = "RPA_CORRESPONDANCE.txt";
		public const string ChaineExtensionAnoIdCorIn = ".rpacor.in";

		/// <summary>Suffixes exclus de la signature datim</summary>
		public const string ChaineExtensionRs_Aso = ".rsaso";
		public const string ChaineExtensionTrs = ".trs";
		public const string ChaineExtensionIndiv = ".indiv";

		public const string ChaineCarCoupure = "\\";
		public const string maskFichierSass = "*.*";

		/// <summary>
		/// Each property below is a plain get/set over a static field with no validation, so a
		/// value persists for the whole process until it is overwritten.
		/// </summary>
		public static string ChaineSignatureVersion
		{
			get { return Moteur.signatureVersion; }
			set { Moteur.signatureVersion = value; }
		}

		public static string ChaineNoFiness
		{
			get { return Moteur.noFiness; }
			set { Moteur.noFiness = value; }
		}

		public static string ChaineNoFinessGeo
		{
			get { return Moteur.noFinessGeo; }
			set { Moteur.noFinessGeo = value; }
		}

		public static string ChaineAnnee
		{
			get { return Moteur.annee; }
			set { Moteur.annee = value; }
		}

		public static string ChainePeriode
		{
			get { return Moteur.periode; }
			set { Moteur.periode = value; }
		}

		public static string ChaineRacineNomTraitement
		{
			get { return Moteur.racineNomTraitement; }
			set { Moteur.racineNomTraitement = value; }
		}

		public static string FichierRPS
		{
			get { return Moteur.fichierRPS; }
			set { Moteur.fichierRPS = value; }
		}

		public static string FichierAnoHosp
		{
			get { return Moteur.fichierAnoHosp; }
			set { Moteur.fichierAnoHosp = value; }
		}

		public static string FichierHospPmsi
		{
			get { return Moteur.fichierHospPmsi; }
			set { Moteur.fichierHospPmsi = value; }
		}

		public static string FichierRPA
		{
			get { return Moteur.fichierRPA; }
			set { Moteur.fichierRPA = value; }
		}

		public static bool BoolTraitementOk
		{
			get { return Moteur.traitementOk; }
			set { Moteur.traitementOk = value; }
		}

		public static bool BoolTraitementRPS
		{
			get { return Moteur.traitementRPS; }
			set { Moteur.traitementRPS = value; }
		}

		public static bool BoolTraitementRPA
		{
			get { return Moteur.traitementRPA; }
			set { Moteur.traitementRPA = value; }
		}

		public static string FichierAno
		{
			get { return Moteur.fichierAno; }
			set { Moteur.fichierAno = value; }
		}

		public static string FichierTRA
		{
			get { return Moteur.fichierTRA; }
			set { Moteur.fichierTRA = value; }
		}

		public static string ChaineSignatureDatim
		{
			get { return Moteur.signatureDatim; }
			set { Moteur.signatureDatim = value; }
		}

		public static int EntierNbNumAnoDistincts
		{
			get { return Moteur.nbNumAnoDistincts; }
			set { Moteur.nbNumAnoDistincts = value; }
		}

		public static bool Initialiser(string finess, string annee, string periode)
		{
			// The flags are reset, so BoolTraitementRPS is false after every call. A caller
			// wanting the distinct-number count must set it to true after Initialiser and before
			// Lancer.
			Moteur.BoolTraitementOk = true;
			Moteur.BoolTraitementRPS = false;
			Moteur.BoolTraitementRPA = false;
			Moteur.ChaineNoFiness = finess;
			Moteur.ChaineAnnee = annee;
			Moteur.ChainePeriode = periode;
			// The three parts are joined with underscores; for example, finess F, annee A and
			// periode P give F_A_P. Both the archive and the export .tra paths are built from this
			// value.
			Moteur.ChaineRacineNomTraitement = Moteur.ChaineNoFiness + "_" + Moteur.ChaineAnnee + "_" + Moteur.ChainePeriode;
			return true;
		}

		public static bool Lancer()
		{
			bool result;
			try
			{
				// With RPS processing on, a counting failure returns at once without backup or
				// restore, since the counter has already shown its own message. Otherwise the
				// count is set to zero so a value from an earlier run is not carried over.
				if (Moteur.BoolTraitementRPS)
				{
					if (!DistinctNumbers.DistinctNumberCounter.CountDistinctNumbers())
					{
						return false;
					}
				}
				else
				{
					Moteur.EntierNbNumAnoDistincts = 0;
				}
				// Restore is attempted only after backup succeeds; the first false stops the chain
				// and makes the result false.
				if (!Backup.BackupJob.RunBackup())
				{
					result = false;
				}
				else if (!Restore.RestoreJob.RestoreFiles())
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				string message = "Problème durant le traitement de Pivoine !";
				message = message + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			return result;
		}

		public static bool InitialiserRep()
		{
			bool result;
			try
			{
				// Every working path derives from Folders.Travail, which must already be set, and
				// each ends with a backslash so file names can be appended directly.
				// Folders.Sauvegarde is created below but not assigned here.
				Folders.WorkspaceFolder = Folders.Travail + "Work\\";
				Folders.BackupInputFolder = Folders.Travail + "Work_SauvIn\\";
				Folders.WksSauvOut = Folders.Travail + "Work_SauvOut\\";
				Folders.WksTmp = Folders.Travail + "Work_Tmp\\";
				Folders.Log = Folders.Travail + "Log\\";
				Folders.Export = Folders.Travail + "Export\\";
				Folders.Ref = Folders.Travail + "Reference\\";
				Folders.Sys = Folders.Travail + "System\\";
				Folders.DatabaseFolder = Folders.Travail + "BD\\";
				// Each folder is created only when missing, so existing contents are kept;
				// emptying the workspace and export folders happens in
				// NettoyageRepAvantTraitement.
				if (!Directory.Exists(Folders.Travail))
				{
					Directory.CreateDirectory(Folders.Travail);
				}
				if (!Directory.Exists(Folders.WorkspaceFolder))
				{
					Directory.CreateDirectory(Folders.WorkspaceFolder);
				}
				if (!Directory.Exists(Folders.BackupInputFolder))
				{
					Directory.CreateDirectory(Folders.BackupInputFolder);
				}
				if (!Directory.Exists(Folders.WksSauvOut))
				{
					Directory.CreateDirectory(Folders.WksSauvOut);
				}
				if (!Directory.Exists(Folders.WksTmp))
				{
					Directory.CreateDirectory(Folders.WksTmp);
				}
				if (!Directory.Exists(Folders.Sauvegarde))
				{
					Directory.CreateDirectory(Folders.Sauvegarde);
				}
				if (!Directory.Exists(Folders.Log))
				{
					Directory.CreateDirectory(Folders.Log);
				}
				if (!Directory.Exists(Folders.Export))
				{
					Directory.CreateDirectory(Folders.Export);
				}
				if (!Directory.Exists(Folders.Sys))
				{
					Directory.CreateDirectory(Folders.Sys);
				}
				if (!Directory.Exists(Folders.Ref))
				{
					Directory.CreateDirectory(Folders.Ref);
				}
				if (!Directory.Exists(Folders.DatabaseFolder))
				{
					Directory.CreateDirectory(Folders.DatabaseFolder);
				}
				if (!Directory.Exists(Folders.Travail + "inbox\\"))
				{
					Directory.CreateDirectory(Folders.Travail + "inbox\\");
				}
				// CreateDirectory also builds missing parent folders, so this single call creates
				// session as well.
				if (!Directory.Exists(Folders.Travail + "session\\in\\"))
				{
					Directory.CreateDirectory(Folders.Travail + "session\\in\\");
				}
				// Files in the Reference folder under Folders.Demarrage are copied into the work
				// Reference folder with overwrite, so every call refreshes them. If the source
				// folder is missing, the call throws and the method returns false.
				foreach (string fichier in Directory.GetFiles(Folders.Demarrage + "Reference\\"))
				{
					FileInfo fileInfo = new FileInfo(fichier);
					File.Copy(fileInfo.FullName, Folders.Ref + fileInfo.Name, true);
				}
				result = true;
			}
			catch (Exception ex)
			{
				string message = "Problème durant l'initialisation des répertoires de travail !";
				message = message + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			return result;
		}

		public static bool NettoyageRepAvantTraitement()
		{
			bool result;
			try
			{
				// File.Delete does not throw when data.mdb is absent, but it does throw when the
				// BD folder itself is missing, so InitialiserRep has to run first.
				Util.SupprimeFichiers(Folders.WorkspaceFolder);
				Util.SupprimeFichiers(Folders.Export);
				File.Delete(Folders.DatabaseFolder + "data.mdb");
				// PivoineManager is pointed at the work root and reconfigured only after the
				// cleanup above succeeds; an earlier exception skips this step.
				PivoineManager.RepTrav = Folders.Travail;
				PivoineManager.ReConfigure();
				result = true;
			}
			catch (Exception ex)
			{
				string message = "Problème durant le nettoyage des répertoires de travail !";
				message = message + Environment.NewLine + Environment.NewLine + ex.Message;
				MessageBox.Show(message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			return result;
		}

		public static bool GenererFichierExport(string repExport, string nomFic)
		{
			Basket basket = new Basket("");
			// This is the same .tra path ArchiveBuilder.BuildArchive writes, so the archive must
			// already exist for the current root name. Otherwise adding or exporting it can throw,
			// and the method returns false.
			string fichierTra = Folders.Export + Moteur.ChaineRacineNomTraitement + ".tra";
			bool result;
			try
			{
				basket.AddFile(fichierTra);
				basket.Export(repExport);
				result = true;
			}
			catch (Exception ex)
			{
				string message = "Erreur de récupération du fichier afin de le copier" + ex.Message;
				MessageBox.Show(message, "Erreur dur génération du fichier ePop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// These are static, so one set of run values is shared by every caller in the process.
		/// Initialiser overwrites only the three flags and the finess, annee, periode and root name
		/// values; the others keep whatever was last set.
		/// </summary>
		private static string signatureVersion;

		private static string noFiness;

		private static string noFinessGeo;

		private static string annee;

		private static string periode;

		private static string racineNomTraitement;

		private static string fichierRPS;

		private static string fichierAnoHosp;

		private static string fichierHospPmsi;

		private static string fichierRPA;

		private static bool traitementOk;

		private static bool traitementRPS;

		private static bool traitementRPA;

		private static string fichierAno;

		private static string fichierTRA;

		private static string signatureDatim;

		private static int nbNumAnoDistincts;
	}
}
