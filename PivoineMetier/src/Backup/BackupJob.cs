using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QUATEVIA.API.PP.Commun.Utils;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;

namespace Backup
{
    partial class BackupJob
    {
        public BackupJob()
        { }

        /// <summary>
        /// Runs the four steps in order and stops at the first failure. An exception from the first
        /// three steps is shown to the user and turned into false. ZipBackupFolders and
        /// WriteIntegrityReport show their own errors.
        /// </summary>
        public static bool RunBackup()
        {
            string MessPourCatch = "Erreur détectée dans SpzQuateviaKernel.cs:MethodesPivoine.cs:RealiserArchivePiv";

            try
            {
                // This must run first. The copies below use File.Copy without overwrite, which
                // throws if a file from an earlier run is still in the target folder.
                SuppressionRepertoires();
                CopieFichiersACompacter();
                CompacteFichiersWorks();

                // If zipping fails, no integrity report is written.
                if (!ZipBackupFolders())
                {
                    return false;
                }
                // Both file lists are read after zipping, from the same two folders that were just
                // archived.
                return WriteIntegrityReport(Directory.GetFiles(Folders.BackupInputFolder), Directory.GetFiles(Folders.WksSauvOut));
            }
            catch (Exception ex)
            {
                string Titre = "ERREUR ArchiPiv: ";
                string Mess = MessPourCatch;
                Mess += Environment.NewLine + Environment.NewLine;
                Mess += ex.Message;

                MessageBox.Show(Mess, Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// On effectue d'abord la suppression de tous les fichiers éventuels des répertoires :
        /// - work\ArchiPiv\Entree (repertoire RepWksSauvIn)
        /// - work\ArchiPiv\Sortie (repertoire RepWksSauvOut) 
        /// Ces deux répertoires pourraient en effet contenir des fichiers issus d'un précédent traitement pivoine effectué 
        /// sur le même PC.
        /// 
        /// On s'assure aussi de la création des répertoires RepWksSavInetRepWksSavOut
        /// </summary>        
        private static void SuppressionRepertoires()
        {
            // Creates a missing folder and otherwise empties it. Only top-level files are removed;
            // subfolders stay.
            if (!Directory.Exists(Folders.BackupInputFolder))
            {
                Directory.CreateDirectory(Folders.BackupInputFolder);
            }
            else
            {
                Util.SupprimeFichiers(Folders.BackupInputFolder);
            }
            

            if (!Directory.Exists(Folders.WksSauvOut))
            {
                Directory.CreateDirectory(Folders.WksSauvOut);
            }
            else
            {
                Util.SupprimeFichiers(Folders.WksSauvOut);
            }
        }

        #region "Opérations préparatoire à l'archivage : copie des fichiers dans currentjobs et jobs "

        /// <summary>
        /// On copie dans le répertoire RepWksSauvIn tout ce qui sera sauvegardé pour l'utilisateur final.             
        /// </summary>
        private static void CopieFichiersACompacter()
        {
            string copie = string.Empty;

            // Every copy is named from the processing root. For example, root "123456789_2016_3"
            // gives "123456789_2016_3.rps" in the input backup folder.
            string DestIn = Folders.BackupInputFolder + Moteur.ChaineRacineNomTraitement;
            if (Moteur.BoolTraitementRPS)
            {
                File.Copy(Moteur.FichierRPS, DestIn + ".rps");
                File.Copy(Moteur.FichierAnoHosp, DestIn + ".anohosp");
                // When no HOSP-PMSI file was supplied, the one generated in the workspace is saved
                // instead. One of the two must exist, or File.Copy throws.
                if (File.Exists(Moteur.FichierHospPmsi))
                {
                    File.Copy(Moteur.FichierHospPmsi, DestIn + ".hosppmsi");
                }
                else
                {
                    copie = Folders.WorkspaceFolder + Moteur.FichierHospPmsiGenere;
                    File.Copy(copie, DestIn + Moteur.FichierHospPmsiGenere);
                }

                // The control code files are optional and are backed up only when present.
                copie = Folders.WorkspaceFolder + Moteur.CodeControleBdRFCalcule;
                if (File.Exists(copie))
                {
                    File.Copy(copie, DestIn + ".orgctrlbd");
                }
            }

            if (Moteur.BoolTraitementRPA)
            {
                File.Copy(Moteur.FichierRPA, DestIn + ".rpa");
                copie = Folders.WorkspaceFolder + Moteur.CodeControleAnoIdRFCalcule;
                if (File.Exists(copie))
                {
                    File.Copy(copie, DestIn + ".orgctrlano");
                }
            }
        }

        /// <summary>
        /// On copie dans le répertoire de travail les fichiers issus du traitement, ainsi que les fichiers de inbox
        /// dans session\in, puis on copie l'ensemble de ces fichiers dans RepWksSauvOut (work\ArchiPiv\Sortie).
        /// </summary>
        private static void CompacteFichiersWorks()
        {
            List<string> UniquementJob = new List<string>();
            // Root for the workspace copies. Each suffix gives a name distinct from the source
            // file sitting in the same folder.
            string DestIn = Folders.WorkspaceFolder + Moteur.ChaineRacineNomTraitement;
         

            //Uniquement si on a eu un traitement pivoine
            if (Moteur.BoolTraitementRPS)
            {
                //On copie ensuite dans session.in de work les différents fichiers ... (on récupère au passage leur chemin pour les copier plus tard dans "jobs" 
                File.Copy(Folders.WorkspaceFolder + Moteur.FichierReRaff, DestIn + Moteur.ChaineExtensionFichierReRaffIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionFichierReRaffIn);

                File.Copy(Folders.WorkspaceFolder + Moteur.FichierReCor, DestIn + Moteur.ChaineExtensionFichierReCorIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionFichierReCorIn);

                File.Copy(Folders.WorkspaceFolder + Moteur.CritCorrPmsi, DestIn + Moteur.ChaineExtensionCritIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionCritIn);

                File.Copy(Folders.WorkspaceFolder + Moteur.CritRejetPmsi, DestIn + Moteur.ChaineExtensionCritRejIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionCritRejIn);
            }

            if (Moteur.BoolTraitementRPA)
            {
                //On copie ensuite dans session.in de work les différents fichiers ... (on récupère au passage leur chemin pour les copier plus tard dans "jobs" 
                File.Copy(Folders.WorkspaceFolder + Moteur.FichierAnoId, DestIn + Moteur.ChaineExtensionAnoIdIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionAnoIdIn);

                File.Copy(Folders.WorkspaceFolder + Moteur.FichierAnoIdCor, DestIn + Moteur.ChaineExtensionAnoIdCorIn);
                UniquementJob.Add(DestIn + Moteur.ChaineExtensionAnoIdCorIn);
            }

            //On récupère les fichiers de jobs   
            //On récupère maintenant les fichiers du répertoire travail: ils peuvent avoir été utilisé pour alimenter la bd rf
            string[] ListeFichierIn = Directory.GetFiles(Folders.Travail + @"inbox\");
            // Inbox files go to session\in with the root prefixed. The path kept in the list is
            // the inbox original, so the output folder receives each file under its inbox name.
            foreach (string fichierIn in ListeFichierIn)
            {
                FileInfo fileInformation = new FileInfo(fichierIn);
                File.Copy(fichierIn, Folders.Travail + @"session\in\" + Moteur.ChaineRacineNomTraitement + fileInformation.Name);
                UniquementJob.Add(fichierIn);
            }
            //////////////////////////////////////////////////////////////
            //          DEBUT Copie de session.in dans Archive\OUT      //
            //////////////////////////////////////////////////////////////
            //On copie dans la liste UniquementJob
            string lRepSrc;
            string lRepDest;
            // CopieFichier returns false for a missing source, so an absent file is skipped
            // without error. It also replaces an existing target.
            foreach (string cheminFichier in UniquementJob)
            {
                if (!String.IsNullOrEmpty(cheminFichier))
                {
                    lRepSrc = Path.GetFileName(cheminFichier);
                    lRepDest = Folders.WksSauvOut + lRepSrc;
                    Util.CopieFichier(cheminFichier, lRepDest);
                }
            }
            //////////////////////////////////////////////////////////////
            //          FIN Copie de session.in dans Archive\OUT        //
            //////////////////////////////////////////////////////////////

        }

        #endregion

        /// <summary>
        /// Méthode qui réalise deux zip placés dans le repertoire sauvegarde.
        /// 
        /// - Le premier zip comprend les fichiers rps; rpa; hosppmsi...(tout ce qui été demandé par l'utilisateur en lecture).
        ///  
        /// - Le second zip comprend les fichiers générés par le traitement.
        /// </summary>
        public static bool ZipBackupFolders()
        {
            string MessPourCatch = "Erreur détectée dans SpzQuateviaKernel.cs:MethodesPivoine.cs:GereZipSauveArchive";

            try
            {
                // Both archives share one timestamp. For example, root "123456789_2016_3" at
                // 14:07:09 on 5 March 2016 gives "PivoineIn_123456789_2016_3.20160305140709.zip"
                // and "PivoineOut_123456789_2016_3.20160305140709_OUT.zip".
                string cheminDebutFichierZip = Moteur.ChaineRacineNomTraitement + ".";
                string nomZip = cheminDebutFichierZip + Util.CalculChaineDateHeureTraitement();
                string cheminFichierZipPivoineIn = nomZip + ".zip";
                string cheminFichierZipPivoineOut = nomZip + "_OUT.zip";
                //zip des entrées (utilisé pour la version de validation Pivoine 
                QuateviaZipNetLib zip = new QuateviaZipNetLib();
                zip.FolderToZip = Folders.BackupInputFolder;
                zip.ZipFileName = Folders.Sauvegarde + BackupJob.NomFichierArchiveIn + cheminFichierZipPivoineIn;
                zip.ZipFolder();

                //zip des sorties (utilisé pour la version de validation Pivoine 
                zip = new QuateviaZipNetLib();
                zip.FolderToZip = Folders.WksSauvOut;
                zip.ZipFileName = Folders.Sauvegarde + BackupJob.NomFichierArchiveOut + cheminFichierZipPivoineOut;
                zip.ZipFolder();            
                return true;
            }
            catch (Exception ex)
            {
                string Titre = "ARCHIVE PIVOINE: ";
                string Mess = MessPourCatch;

                Mess += Environment.NewLine + Environment.NewLine;
                Mess += ex.Message;

                MessageBox.Show(Mess, Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Méthode qui effectue le calcul de la signature datim sur les fichiers formatés en prod correspondant pour le transfert
        /// </summary>
        public static bool WriteIntegrityReport(string[] rep1, string[] rep2)
        {
            //Toujours réinitialiser la signature datim, sinon elle ne sera pas remise à blanc à chaque lot
            Moteur.ChaineSignatureDatim = string.Empty;

            ArrayList tabFichier = new ArrayList();
            //Repertoire work\ArchiPiv\Entree (ou sortie) de prod. C'est là qu'on place temporairement les fichiers de prod pour 
            //réaliser la signature Datim        
            string rep = Folders.WorkspaceFolder + WksArchivPivIn;
            string repFicTemp = Folders.WorkspaceFolder + FichierTempCalculIntegriteDatim;

            tabFichier.AddRange(rep1);
            tabFichier.AddRange(rep2);
           
            if (!Directory.Exists(rep))
            {
                Directory.CreateDirectory(rep);
            }

            // Files are copied into one temporary folder by name only, so a name found in both
            // lists keeps the second copy. Files ending in the excluded suffixes never reach the
            // signature.
            for (int i = 0; i < tabFichier.Count; i++)
            {                
                string fic = tabFichier[i].ToString();
                string[] tab = fic.Split(@"\".ToCharArray());
                string ficSource = tab[tab.Length - 1];
                if (!ficSource.EndsWith(Moteur.ChaineExtensionRs_Aso) &&
                    !ficSource.EndsWith(Moteur.ChaineExtensionTrs) &&
                    !ficSource.EndsWith(Moteur.ChaineExtensionIndiv))
                {
                    // File.Copy without overwrite throws on an existing target, hence the delete
                    // first.
                    if (File.Exists(rep + Moteur.ChaineCarCoupure + ficSource))
                    {
                        File.Delete(rep + Moteur.ChaineCarCoupure + ficSource);
                    }

                    File.Copy(tabFichier[i].ToString(), rep + Moteur.ChaineCarCoupure + ficSource);
                }
            }

            //La fonction qui suit pouvant rendre les fichiers .sass pour RF02019Opéra fonctionne en fonction de l'ordre alphabétique.
            //On doit donc trier le tableau
            string[] tabInit = Directory.GetFiles(rep);
            // Array.Sort on strings uses the current culture's comparison. A different comparer
            // can change the order and so the signature.
            Array.Sort(tabInit);
            // The writer truncates the file from a previous run. It is opened before the try, so a
            // failure to open it goes to the handler in RunBackup.
            StreamWriter stIntegriteDatim = new StreamWriter(repFicTemp, false, Encoding.Default);

            try
            {
                // The file gets three lines in fixed order: datim signature, version signature,
                // then the count of distinct anonymous numbers.
                Moteur.ChaineSignatureDatim = UtilPOP.ControlIntegrite.CalculVersion(tabInit);

                stIntegriteDatim.WriteLine(Moteur.ChaineSignatureDatim);
                stIntegriteDatim.WriteLine(Moteur.ChaineSignatureVersion);
                stIntegriteDatim.WriteLine(Moteur.EntierNbNumAnoDistincts);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur détectée dans SpzQuateviaKernel.cs:MethodesPivoine.cs:GereIntegriteEtMetadonneesDatim: Impossible d'obtenir les signatures de sécurité datim et version" + Environment.NewLine + ex.Message, "ERREUR ARCHIVE PIVOINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // This runs after the return value is set. It closes the report, deletes every
                // file copied into the temporary folder, then removes the folder, which
                // Directory.Delete requires to be empty.
                stIntegriteDatim.Close();
                System.IO.DirectoryInfo tmpDir = new DirectoryInfo(rep);
                System.IO.FileInfo[] fileTmp = tmpDir.GetFiles(Moteur.maskFichierSass);
                foreach (System.IO.FileInfo fi in fileTmp)
                { fi.Delete(); }
                Directory.Delete(rep);
            }
        }

     
    }
}
