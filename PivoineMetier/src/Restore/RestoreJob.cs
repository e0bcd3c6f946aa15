/*
 * Bundles backup archive files from the backup output folder, plus one workspace file, into a
 * single archive through ArchiveBuilder. Failures during the search, add or build steps are shown
 * in a message box and returned as false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ArchiveBuilding;
using Quatevia.Pmsi.Pivoine.Metier;
using Backup;

namespace Restore
{
    partial class RestoreJob
    {
        public RestoreJob()
        { }

        public static bool RestoreFiles()
        {
            string MessPourCatch = "Erreur détectée dans SpzQuateviaKernel.cs:ProgStopPivoinWin.cs:RestoreFiles";
            ArchiveBuilder archive = new ArchiveBuilder();
            // Each entry is used as a file search pattern in Folders.WksSauvOut, not as a literal
            // file name.
            string[] tabExt = { BackupJob.NomFichierArchiveIn, BackupJob.NomFichierArchiveCompletIn, BackupJob.NomFichierArchiveOut, BackupJob.NomFichierArchiveCompletOut, NomFichierMd5Sum };
            try
            {
                foreach (string ext in tabExt)
                {
                    string[] tabFic = Directory.GetFiles(Folders.WksSauvOut, ext);
                    // A pattern with no match is skipped. With several matches, only the first
                    // returned file is added.
                    if (tabFic.Length != 0)
                    {
                        archive.AddFile(tabFic[0]);
                    }
                }

                // Added without an existence check, unlike the matches above, so any exception
                // from adding or building ends in the catch below.
                string fichierAjout = Folders.WorkspaceFolder + "bdn7002a.in";
                archive.AddFile(fichierAjout);
                archive.BuildArchive();
                return true;
            }
            catch (Exception ex)
            {
                string Titre = "ERREUR ARCHIVE PIVOINE: ";
                string Mess = MessPourCatch;
                Mess += Environment.NewLine + Environment.NewLine;
                Mess += ex.Message;

                MessageBox.Show(Mess, Titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
