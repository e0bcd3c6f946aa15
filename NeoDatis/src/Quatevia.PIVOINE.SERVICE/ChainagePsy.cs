/*
 * Turns two fixed-format input files into one fixed-width result file plus an XML error log, using
 * a database as the working area. HospPMSI and AnoHosp each check their file line by line, write
 * the accepted lines to a work file in the temp directory, and bulk-load that file into a table
 * through GestionBase. TableSSr and AnoSsr then build further tables from the loaded ones, remove
 * conflicting or duplicate rows, and write each anomaly to the chaining report. CreerResultat
 * joins everything into the final table, writes the result file and fills the AnoDataSet exposed
 * by AnoLog, and SupprimerTablesTravail drops the work tables. The public CreerANO runs these
 * steps in that fixed order, because each one reads tables made by the ones before it. The path
 * and FINESS properties must be set before the call.
 */
using System.Configuration;
using System.Text;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Quatevia.PIVOINE.COMMON;
using Quatevia.Pivoine.DAL;
using Quatevia.Pmsi.Pivoine.Metier;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Stateful and meant for a single CreerANO run: the path and FINESS properties are inputs, and
    /// AnoLog is read afterwards.
    /// </summary>
    public class ChainagePsy
    {
        /// <summary>
        /// Every database step of the run goes through this one GestionBase, so tables created by
        /// one step are still there for the next.
        /// </summary>
        public ChainagePsy()
        {
            GestionBase = new GestionBase();
        }

        /// <summary>
        /// Stays null until CreerResultat completes its loop, and each run replaces it with a new
        /// data set.
        /// </summary>
        public AnoDataSet AnoLog
        {
            get
            {
                return _anoLog;
            }
        }

        private string _anoHospFile;

        /// <summary>
        /// Prefixed directly, with no separator added, to the name of the XML log that
        /// CreerResultat writes.
        /// </summary>
        public string chaineRepTrav
        {
            get { return _chaineRepTrav; }
            set { _chaineRepTrav = value; }
        }

        /// <summary>
        /// Written at the start of every result line, right-padded to 9 characters; a longer value
        /// widens the line instead of being cut.
        /// </summary>
        public string chaineFINESS_EJ
        {
            get { return _chaineFINESS_EJ; }
            set { _chaineFINESS_EJ = value; }
        }

        /// <summary>
        /// Written second on every result line, right-padded to 9 characters like chaineFINESS_EJ.
        /// </summary>
        public string chaineFINESS_GEO
        {
            get { return _chaineFINESS_GEO; }
            set { _chaineFINESS_GEO = value; }
        }

        public string chaineReferenceDir
        {
            get { return _chaineReferenceDir; }
            set { _chaineReferenceDir = value; }
        }

        public string chaineLogFile
        {
            get { return _chaineLogFile; }
            set { _chaineLogFile = value; }
        }

        public string chaineOutputDir
        {
            get { return _chaineOutputDir; }
            set { _chaineOutputDir = value; }
        }

        /// <summary>
        /// Path of the file read by AnoHosp; it must exist, or a FileNotFoundException is thrown
        /// before any processing starts.
        /// </summary>
        public string AnoHosp_File
        {
            get { return _anoHospFile; }
            set { _anoHospFile = value; }
        }

        /// <summary>
        /// Path of the file read by HospPMSI, with the same existence check as AnoHosp_File.
        /// </summary>
        public string chaineHospPMSI_File
        {
            get { return _chaineHospPMSI_File; }
            set { _chaineHospPMSI_File = value; }
        }

        public string accesBD
        {
            get { return _accesBD; }
            set { _accesBD = value; }
        }

        /// <summary>
        /// CreerResultat deletes and rewrites this file, then hands the path to Moteur.FichierAno
        /// once everything has succeeded.
        /// </summary>
        public string chaineResultFile
        {
            get { return _chaineResultFile; }
            set { _chaineResultFile = value; }
        }

        public string chaineFicTra
        {
            get { return _chaineFicTra; }
            set { _chaineFicTra = value; }
        }

        private string _chaineHospPMSI_File;
        private string _accesBD;
        private string _chaineLogFile;
        private string _chaineReferenceDir;
        private string _chaineResultFile;
        private string _chaineOutputDir;
        private string _chaineFicTra;
        private string _chaineRepTrav;
        private string _chaineFINESS_EJ;
        private string _chaineFINESS_GEO;
        /// <summary>
        /// Shared by every step; the SQL in Requete runs against whatever this instance is
        /// connected to.
        /// </summary>
        private GestionBase GestionBase;
        /// <summary>
        /// Filled by CreerResultat: one TYPE_ERREUR row per control 1 to 6, and one ERREUR row per
        /// nonzero control digit found in the result rows.
        /// </summary>
        private AnoDataSet _anoLog;

        /// <summary>
        /// A line is accepted only if it is exactly 135 characters long and its characters 8 to 15
        /// equal MagicSign_8 computed over the 119 characters from index 16 to the end. Any other
        /// length is rejected before Substring can run, because &amp;&amp; short-circuits.
        /// </summary>
        private bool EstUneLigneAnoHospOKChaine(string ligneChaine)
        {
            bool retour = false;
            if (ligneChaine.Length == 135 && MagicSign.MagicSign_8(ligneChaine.Substring(16)) == ligneChaine.Substring(8, 8))
            {
                retour = true;
            }

            return retour;
        }

        /// <summary>
        /// Single entry point for the AnoHosp line check, so the loop in AnoHosp does not depend on
        /// how the check is done.
        /// </summary>
        private bool EstUneLigneAnoHospOK(string ligne)
        {
            return EstUneLigneAnoHospOKChaine(ligne);
        }

        /// <summary>
        /// First checks the AnoHosp file and copies its accepted lines, without their 16-character
        /// prefix, into a temp work file. It then writes the counts to the report, creates the
        /// AnoHosp table, loads the work file into it with five fixed-width fields, and runs
        /// DELETE_ANO_HOSP. Any failure inside the try is rethrown wrapped, with the
        /// FonctionAnoHosp message as context.
        /// </summary>
        private void AnoHosp()
        {
            // Thrown before the try, so at this level it is not wrapped; CreerANO wraps it once.
            if (!System.IO.File.Exists(AnoHosp_File))
            {
                throw new System.IO.FileNotFoundException(ConfigurationManager.AppSettings["TRACES.AnoHosp_FichierAnoHosp"], AnoHosp_File);
            }

            try
            {
                // Kept so the same work file can be reopened at the load step, which rebuilds the
                // path from this value and the same configuration key.
                string tempPath = System.IO.Path.GetTempPath();

                // On ecrit dans le rapport
                PivoineManager.RapportChainageSejour(Log.RCS_P2_RAPPORT_CHAINAGE_SEJOUR);

                // On efface le fichier de travail et le fichier de resultat s'il existe
                string fichTravail = System.IO.Path.GetTempPath() + ConfigurationManager.AppSettings["TRACES.AnoHosp_FichierTravail"];
                // File.Delete does not throw when the file does not exist, so a first run with no
                // leftover work file goes through.
                System.IO.File.Delete(fichTravail);
                // Not in a using block; it is closed explicitly before the work file is reopened
                // for reading, so that everything written is flushed first.
                System.IO.StreamWriter stWritTravail = new System.IO.StreamWriter(fichTravail, false, Encoding.Default);

                // On traite le fichier AnoHosp
                System.IO.StreamReader stReadAnoHosp = new System.IO.StreamReader(AnoHosp_File, System.Text.Encoding.Default);
                string ligneAnoHosp = string.Empty;
                int nbLuLigne;
                int nbLigneOK = 0;
                int nbLigneKO = 0;
                int nbLigneVide = 0;
                nbLuLigne = nbLigneOK = nbLigneKO = nbLigneVide = 0;
                // Each line is counted as read and falls into exactly one of three groups: empty
                // lines are ignored, valid lines are copied, and any other line is counted as KO
                // and sent to the error report one by one.
                while ((ligneAnoHosp = stReadAnoHosp.ReadLine()) != null)
                {
                    nbLuLigne++;
                    if (ligneAnoHosp.Length == 0)
                    {
                        // la ligne est vide
                        nbLigneVide++;
                    }
                    else if (EstUneLigneAnoHospOK(ligneAnoHosp))
                    {
                        nbLigneOK++;
                        // Accepted lines are 135 characters long, so this pads them to 138. After
                        // the 16-character prefix is removed they are 122 characters, which is
                        // exactly 4+17+20+78+3, the field widths declared for the load.
                        if (ligneAnoHosp.Length == 135)
                        {
                            ligneAnoHosp += "   ";
                        }
                        // Drops the first 8 characters and the 8-character signature checked by
                        // EstUneLigneAnoHospOKChaine, keeping only the data part.
                        ligneAnoHosp = ligneAnoHosp.Remove(0, 16);
                        stWritTravail.WriteLine(ligneAnoHosp);
                    }
                    else
                    {
                        // la ligne est incorrecte
                        nbLigneKO++;
                        {
                            // Ligne KO
                            PivoineManager.ErreurAnoHospChainageSejour(ligneAnoHosp);
                        }
                    }
                }
                // Empty lines go into the read total but not into the OK or KO counts; they are
                // reported separately below.
                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR, nbLuLigne, nbLigneOK, nbLigneKO));

                if (nbLigneKO > 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR);
                }

                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nbLigneVide));
                PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);

                // The report is written before this point, so the counts appear even when the
                // zero-valid-lines check below aborts the step.
                stWritTravail.Close();
                stReadAnoHosp.Close();

                // A file with no valid line stops the whole run here, even if its only problem is
                // empty or badly formed lines.
                if (nbLigneOK == 0)
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.AnoHospFichierVide"] + System.Environment.NewLine + ConfigurationManager.AppSettings["MESSAGE.AnoHospFichierIncorrect"]);
                }

                // The table must exist before the load below runs its insert query.
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableAnoHosp"]);
                }

                using (System.IO.StreamReader stReadTravail = new System.IO.StreamReader(tempPath + ConfigurationManager.AppSettings["TRACES.AnoHosp_FichierTravail"]))
                {
                    // Liste des formats des champs
                    System.Collections.Generic.List<Quatevia.Pivoine.DAL.Format> listeFormat = new System.Collections.Generic.List<Quatevia.Pivoine.DAL.Format>();
                    // Field widths in the order of the work line: 4, 17, 20, 78 and 3 characters,
                    // 122 in all.
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("TYPEMSG", 4, System.Data.DbType.String, false));
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("EXE_SOC_ID", 17, System.Data.DbType.String, true));
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("RSA_NUM", 20, System.Data.DbType.String, true));
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("PAS_NDA", 78, System.Data.DbType.String, false));
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("PAS_NUMDOS", 3, System.Data.DbType.String, true));

                    // Reads the work file through the still-open reader and runs the insert query
                    // for its lines with these formats; a false result aborts the step.
                    if (!GestionBase.InsertionParFichierParFormat(Requete.INSERTION_ANO_HOSP, stReadTravail, listeFormat))
                    {
                        throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionAnoHospOK"]);
                    }
                }

                // On supprime les lignes sup
                if (!GestionBase.Delete(Requete.DELETE_ANO_HOSP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuppressionDoublonsAnoHopsOK"]);
                }
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.FonctionAnoHosp"]);
            }
        }

        /// <summary>
        /// Rewrites three single-character markers of a line and returns the new string. At
        /// position 4, 'A' or a space becomes '1'. At position 5, '0' or 'O' becomes a space. At
        /// position 6, 'D' becomes '1' and 'd' becomes '3'. For example "ABCDA0Dxyz" becomes "ABCD1
        /// 1xyz". The line needs at least 7 characters, otherwise Substring throws.
        /// </summary>
        private string HospPmsiEtLigneValide(string ligne)
        {
            // Mise en forme de la ligne si necessaire pour avoir les NDA en AAAAPMSI   YYYY
            if (ligne.Substring(4, 1) == "A" || ligne.Substring(4, 1) == " ")
            {
                // Remove then Insert at the same index swaps one character and leaves the length
                // unchanged, so the later positions do not move.
                ligne = ligne.Remove(4, 1);
                ligne = ligne.Insert(4, "1");
            }

            // Nettoyage des 0 en cas de NDA NUMERIQUES 
            if (ligne.Substring(5, 1) == "0" || ligne.Substring(5, 1) == "O")
            {
                ligne = ligne.Remove(5, 1);
                ligne = ligne.Insert(5, " ");
            }

            // On la bonne marque au niveau des DOSS pour l'injection du NDA dans le futur fichier
            if (ligne.Substring(6, 1) == "D")
            {
                // Case matters here: upper and lower 'D' get different replacements, and any other
                // character at position 6 is left as it is.
                ligne = ligne.Remove(6, 1);
                ligne = ligne.Insert(6, "1");
            }
            else if (ligne.Substring(6, 1) == "d")
            {
                ligne = ligne.Remove(6, 1);
                ligne = ligne.Insert(6, "3");
            }
            return ligne;
        }

        /// <summary>
        /// Loads the HospPMSI file: accepts lines of 21 to 40 characters, pads them to 40, and
        /// bulk-loads them as two 20-character fields. It then runs two updates and a delete
        /// against the new table, and each one aborts the step if it returns false.
        /// </summary>
        private void HospPMSI()
        {
            // As in AnoHosp, a missing file throws before the try and is wrapped only by CreerANO.
            if (!System.IO.File.Exists(chaineHospPMSI_File))
            {
                throw new System.IO.FileNotFoundException(ConfigurationManager.AppSettings["TRACES.HospPMSI_FichierHospPMSI"], chaineHospPMSI_File);
            }

            try
            {
                string tempPath = System.IO.Path.GetTempPath();

                // On ecrit dans le rapport
                PivoineManager.RapportChainageSejour(Log.RCS_P1_RAPPORT_CHAINAGE_SEJOUR);

                // On efface le fichier de travail et le fichier de resultat s'il existe
                string fichTravail = System.IO.Path.GetTempPath() + ConfigurationManager.AppSettings["TRACES.HospPMSI_FichierTravail"];
                System.IO.File.Delete(fichTravail);
                System.IO.StreamWriter stWritTravail = new System.IO.StreamWriter(fichTravail, false, Encoding.Default);

                // On traite le fichier HospPMSI1
                System.IO.StreamReader stReadHospPmsi = new System.IO.StreamReader(chaineHospPMSI_File, System.Text.Encoding.Default);
                string ligneHospPmsi = string.Empty;
                int nbLuLigne;
                int nbLigneOK = 0;
                int nbLigneKO = 0;
                int nbLigneVide = 0;
                nbLuLigne = nbLigneOK = nbLigneKO = nbLigneVide = 0;
                while ((ligneHospPmsi = stReadHospPmsi.ReadLine()) != null)
                {
                    nbLuLigne++;
                    if (ligneHospPmsi.Length == 0)
                    {
                        // la ligne est vide
                        nbLigneVide++;
                    }
                    else if (ligneHospPmsi.Length > 20 && ligneHospPmsi.Length < 41)
                    {
                        nbLigneOK++;

                        // For example, a 25-character line gets 15 trailing spaces, so every work
                        // line is exactly 40 characters, matching the two 20-character fields
                        // declared below.
                        stWritTravail.WriteLine(ligneHospPmsi.PadRight(40));
                    }
                    else
                    {
                        // la ligne est incorrecte
                        nbLigneKO++;
                        {
                            // Ligne KO
                            PivoineManager.ErreurHospPmsiChainageSejour(ligneHospPmsi);
                        }
                    }
                }
                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR, nbLuLigne, nbLigneOK, nbLigneKO));

                if (nbLigneKO > 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR);
                }

                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nbLigneVide));
                PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);

                // The writer must be closed before the work file is reopened for the load, or the
                // last buffered lines would not be read.
                stWritTravail.Close();
                stReadHospPmsi.Close();

                // As in AnoHosp, having no acceptable line stops the run after the report has been
                // written.
                if (nbLigneOK == 0)
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.HospPmsiFichierVide"] + System.Environment.NewLine + ConfigurationManager.AppSettings["MESSAGE.HospPmsiFichierInCorrect"]);
                }

                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_HOSP_PMSI))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableHospPmsi"]);
                }

                using (System.IO.StreamReader stReadTravail = new System.IO.StreamReader(tempPath + ConfigurationManager.AppSettings["TRACES.HospPMSI_FichierTravail"]))
                {
                    // Liste des formats des champs
                    System.Collections.Generic.List<Quatevia.Pivoine.DAL.Format> listeFormat = new System.Collections.Generic.List<Quatevia.Pivoine.DAL.Format>();
                    // Two fields of 20 characters each cover the 40-character padded line.
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("IDENTIFIANT", 20, System.Data.DbType.String, true));
                    listeFormat.Add(new Quatevia.Pivoine.DAL.Format("ADMINISTRATIF", 20, System.Data.DbType.String, true));

                    if (!GestionBase.InsertionParFichierParFormat(Requete.INSERT_HOSP_PMSI, stReadTravail, listeFormat))
                    {
                        throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionHospPmsiOK"]);
                    }
                }

                // These run only after the load, in this order: UPDATE_HOSP_PMSI_TRIMIDADMIN, then
                // UPDATE_HOSP_PMSI_TRIMNOSEJ, then DELETE_HOSP_PMSI_NOSEJ. Each has its own
                // message key, so an error shows which query failed.
                if (!GestionBase.Update(Requete.UPDATE_HOSP_PMSI_TRIMIDADMIN))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.TrimIdAdmin"]);
                }

                if (!GestionBase.Update(Requete.UPDATE_HOSP_PMSI_TRIMNOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.TrimNoSej"]);
                }

                if (!GestionBase.Delete(Requete.DELETE_HOSP_PMSI_NOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuppressionValeurNulleHospPmsiOK"]);
                }
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte l'erreur
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.HospPmsi"]);
            }
        }

        /// <summary>
        /// Returns month then year as "MMYYYY": month 7 becomes "07" and the year is left-padded to
        /// four digits, six characters in all. Parsing uses DateTime.Parse with the current
        /// culture.
        /// </summary>
        private string CalendarToString_MMYYYY(string dateEnString)
        {
            string retour = string.Empty;
            try
            {
                System.DateTime dtdate = System.DateTime.Parse(dateEnString);
                System.Int32 iMois = dtdate.Month;
                retour = iMois.ToString().PadLeft(2, '0') + dtdate.Year.ToString().PadLeft(4, '0');
            }
            catch
            {
                // Any parse failure, a null input included, gives six spaces, so the result line
                // keeps its width instead of the run stopping.
                retour = "".PadLeft(6);
            }

            return retour;
        }

        /// <summary>
        /// Passes the number and date to Utils.calcidsej and forces its result to exactly six
        /// characters. PadLeft(6) left-pads a short value with spaces, for example "AB12" becomes "
        /// AB12", and Substring(0, 6) keeps the first six characters of a longer one, for example
        /// "ABCDEFGH" becomes "ABCDEF".
        /// </summary>
        private string CreationIDSejourParNumMedicalEtDate(string AnoHospMNum, System.DateTime date)
        {
            string retour = string.Empty;
            try
            {
                retour = Utils.calcidsej(AnoHospMNum, date);
                // The sixth character and the first five are written to different places on the
                // result line, so both parts must always be there.
                return retour.PadLeft(6).Substring(0, 6);
            }
            catch (System.Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.TrimNoSej"]);
            }
        }

        /// <summary>
        /// Builds the final table from the work tables created by the earlier steps, reads it back,
        /// and writes one fixed-width result line per row. It also collects the errors for controls
        /// 1 to 6 in a new AnoDataSet, saves that as XML, and publishes the result path. It must
        /// run after TableSSr and AnoSsr, and before SupprimerTablesTravail drops their tables.
        /// </summary>
        private void CreerResultat()
        {
            // Declared outside the try so the finally block can close it even when a database step
            // fails after it is opened.
            System.IO.StreamWriter stWritANOFINAL = null;
            try
            {
                // On efface le fichier resultat s'il existe
                System.IO.File.Delete(chaineResultFile);

                // Ouverture du fichier resultat pour ecriture
                stWritANOFINAL = new System.IO.StreamWriter(chaineResultFile, false, Encoding.Default);

                // Creation de la table finale
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_FINAL))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.TableAnoFinal"]);
                }

                // Creation de l'index de la table transitoire infoSej
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_INFOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexAnoFinal"]);
                }

                // Creation de l'index sur la table AnoPmsi
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANO_PMSI_NOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexAnoPmsi"]);
                }

                // Insertion dans table finale
                if (!GestionBase.Insertion(Requete.INSERT_ANO_FINAL))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertAnoFinal"]);
                }

                // Insertion des ligne manquantes
                if (!GestionBase.Insertion(Requete.INSERT_ANO_FINAL2))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertAnoFinal2"]);
                }

                // Creation de l'index de la table finale
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANOFIN))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexAnoFinal"]);
                }

                // Recuperation du resultat final dans la base
                System.Collections.Generic.List<System.Collections.Generic.List<object>> listeResultat = GestionBase.Selection(Requete.SELECT_ANO_FINAL);

                // Initialisation des types erreur au cas ou on en aurait pas et donc en ayant pas de reference
                _anoLog = new AnoDataSet();
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow1 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow1.NumControl = 1;
                newTypeErreurRow1.LibType = Message.LIB_TYPE1;
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow2 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow2.NumControl = 2;
                newTypeErreurRow2.LibType = Message.LIB_TYPE2;
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow3 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow3.NumControl = 3;
                newTypeErreurRow3.LibType = Message.LIB_TYPE3;
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow4 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow4.NumControl = 4;
                newTypeErreurRow4.LibType = Message.LIB_TYPE4;
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow5 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow5.NumControl = 5;
                newTypeErreurRow5.LibType = Message.LIB_TYPE5;
                AnoDataSet.TYPE_ERREURRow newTypeErreurRow6 = _anoLog.TYPE_ERREUR.NewTYPE_ERREURRow();
                newTypeErreurRow6.NumControl = 6;
                newTypeErreurRow6.LibType = Message.LIB_TYPE6;

                // Counter N goes into the NbErreur of type row N after the loop.
                int nbErreur1 = 0;
                int nbErreur2 = 0;
                int nbErreur3 = 0;
                int nbErreur4 = 0;
                int nbErreur5 = 0;
                int nbErreur6 = 0;

                // On boucle pour analyser et mettre en forme les résulats
                foreach (System.Collections.Generic.List<object> ligne in listeResultat)
                {
                    // Calcul de l'identifiant sejour
                    string chEJSejour = CreationIDSejourParNumMedicalEtDate(ligne[0].ToString().PadLeft(17), System.Convert.ToDateTime(ligne[1]));
                    // récupération et mise en forme des dates d'entrée et de sortie
                    System.DateTime dtSEJ = System.Convert.ToDateTime(ligne[1]);
                    // The result line is, in order: FINESS_EJ (9), FINESS_GEO (9), the configured
                    // FINESS value plus column 6, MMYYYY (6), the control code zero-padded to 6,
                    // the sixth character of the sejour id, column 0 (17), the first five
                    // characters of the id, the sequence (6), the entry date (8), the exit date
                    // (8), and column 5 (78). PadLeft and PadRight never shorten a value, so
                    // longer values widen the line.
                    System.DateTime dtSHO = System.Convert.ToDateTime(ligne[2]);
                    // A default DateTime, the same value as DateTime.MinValue, is the marker for a
                    // missing exit date; Convert.ToDateTime gives this value for a null cell.
                    System.DateTime dtDate = new System.DateTime();
                    // DDMMYYYY with zero padding: day 5 and month 3 give "0503", followed by the
                    // four-digit year, eight characters in all.
                    string chDDD = ((dtSEJ.Day).ToString().PadLeft(2, '0')) + ((dtSEJ.Month).ToString().PadLeft(2, '0')) + ((dtSEJ.Year).ToString().PadLeft(4, '0'));
                    string chDSH = "";
                    if (dtSHO == dtDate)
                    {
                        // Eight spaces keep the exit-date field as wide as a real DDMMYYYY value.
                        chDSH = "        ";
                    }
                    else
                    {
                        chDSH = ((dtSHO.Day).ToString().PadLeft(2, '0')) + ((dtSHO.Month).ToString().PadLeft(2, '0')) + ((dtSHO.Year).ToString().PadLeft(4, '0'));
                    }

                    // Ecriture de la ligne dans le fichier resultat
                    stWritANOFINAL.WriteLine("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}", chaineFINESS_EJ.PadRight(9), chaineFINESS_GEO.PadRight(9), System.Configuration.ConfigurationSettings.AppSettings["FINESS_ANO_FINAL.FINESS_EJ"] + ligne[6].ToString(), CalendarToString_MMYYYY(ligne[1].ToString()), ligne[3].ToString().PadLeft(6, '0'), chEJSejour.Substring(5, 1), ligne[0].ToString().PadLeft(17, ' '), chEJSejour.Substring(0, 5).PadLeft(5), ligne[4].ToString().PadLeft(6, '0'), chDDD, chDSH, ligne[5].ToString().PadLeft(78, ' '));

                    //compte des erreurs control par contrôle                    
                    string chiffreControle = ligne[3].ToString().Substring(0, 1);
                    // Character i (0 to 5) of column 3 is the result of control i+1, and "0" means
                    // the control passed. These checks read the unpadded text of the column, so it
                    // needs at least six characters.
                    if (chiffreControle != "0")
                    {
                        // A row is created for every nonzero digit and added after the switch. For
                        // a digit no case matches, the row is still added, but with no code or
                        // control number set and no count incremented.
                        AnoDataSet.ERREURRow newErreur1Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur1Row.NumSejour = chEJSejour;
                        newErreur1Row.NumSequentiel = ligne[4].ToString();
                        // For control 1, digits 1, 2 and 3 map to CODE_RETOUR_11, 12 and 13. Any
                        // other digit counts only if it equals the string returned by
                        // NativeHelper.DecryptString for this control, in which case it records
                        // CODE_RETOUR_9.
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur1Row.LibCodeRetour = Message.CODE_RETOUR_11;
                                newErreur1Row.NumControl = 1;
                                nbErreur1 = nbErreur1 + 1;
                                break;
                            case "2":
                                newErreur1Row.LibCodeRetour = Message.CODE_RETOUR_12;
                                newErreur1Row.NumControl = 1;
                                nbErreur1 = nbErreur1 + 1;
                                break;
                            case "3":
                                newErreur1Row.LibCodeRetour = Message.CODE_RETOUR_13;
                                newErreur1Row.NumControl = 1;
                                nbErreur1 = nbErreur1 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16212))
                                {
                                    newErreur1Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur1Row.NumControl = 1;
                                    nbErreur1 = nbErreur1 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur1Row);
                    }

                    // Control 2 works the same way with digits 1 and 2 (CODE_RETOUR_21 and 22),
                    // and its own DecryptString value for CODE_RETOUR_9.
                    chiffreControle = ligne[3].ToString().Substring(1, 1);
                    if (chiffreControle != "0")
                    {
                        AnoDataSet.ERREURRow newErreur2Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur2Row.NumSejour = chEJSejour;
                        newErreur2Row.NumSequentiel = ligne[4].ToString();
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur2Row.LibCodeRetour = Message.CODE_RETOUR_21;
                                newErreur2Row.NumControl = 2;
                                nbErreur2 = nbErreur2 + 1;
                                break;
                            case "2":
                                newErreur2Row.LibCodeRetour = Message.CODE_RETOUR_22;
                                newErreur2Row.NumControl = 2;
                                nbErreur2 = nbErreur2 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16236))
                                {
                                    newErreur2Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur2Row.NumControl = 2;
                                    nbErreur2 = nbErreur2 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur2Row);
                    }

                    // Control 3 recognises digits 1 and 2 (CODE_RETOUR_31 and 32), with the same
                    // CODE_RETOUR_9 fallback.
                    chiffreControle = ligne[3].ToString().Substring(2, 1);
                    if (chiffreControle != "0")
                    {
                        AnoDataSet.ERREURRow newErreur3Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur3Row.NumSejour = chEJSejour;
                        newErreur3Row.NumSequentiel = ligne[4].ToString();
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur3Row.LibCodeRetour = Message.CODE_RETOUR_31;
                                newErreur3Row.NumControl = 3;
                                nbErreur3 = nbErreur3 + 1;
                                break;
                            case "2":
                                newErreur3Row.LibCodeRetour = Message.CODE_RETOUR_32;
                                newErreur3Row.NumControl = 3;
                                nbErreur3 = nbErreur3 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16260))
                                {
                                    newErreur3Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur3Row.NumControl = 3;
                                    nbErreur3 = nbErreur3 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur3Row);
                    }

                    // Control 4 has only digit 1 (CODE_RETOUR_41) besides the CODE_RETOUR_9
                    // fallback.
                    chiffreControle = ligne[3].ToString().Substring(3, 1);
                    if (chiffreControle != "0")
                    {
                        AnoDataSet.ERREURRow newErreur4Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur4Row.NumSejour = chEJSejour;
                        newErreur4Row.NumSequentiel = ligne[4].ToString();
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur4Row.LibCodeRetour = Message.CODE_RETOUR_41;
                                newErreur4Row.NumControl = 4;
                                nbErreur4 = nbErreur4 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16278))
                                {
                                    newErreur4Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur4Row.NumControl = 4;
                                    nbErreur4 = nbErreur4 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur4Row);
                    }

                    // Control 5 recognises digits 1, 2 and 3 (CODE_RETOUR_51, 52 and 53), with the
                    // same fallback.
                    chiffreControle = ligne[3].ToString().Substring(4, 1);
                    if (chiffreControle != "0")
                    {
                        AnoDataSet.ERREURRow newErreur5Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur5Row.NumSejour = chEJSejour;
                        newErreur5Row.NumSequentiel = ligne[4].ToString();
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur5Row.LibCodeRetour = Message.CODE_RETOUR_51;
                                newErreur5Row.NumControl = 5;
                                nbErreur5 = nbErreur5 + 1;
                                break;
                            case "2":
                                newErreur5Row.LibCodeRetour = Message.CODE_RETOUR_52;
                                newErreur5Row.NumControl = 5;
                                nbErreur5 = nbErreur5 + 1;
                                break;
                            case "3":
                                newErreur5Row.LibCodeRetour = Message.CODE_RETOUR_53;
                                newErreur5Row.NumControl = 5;
                                nbErreur5 = nbErreur5 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16308))
                                {
                                    newErreur5Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur5Row.NumControl = 5;
                                    nbErreur5 = nbErreur5 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur5Row);
                    }

                    // Control 6 has only digit 1 (CODE_RETOUR_61) besides the fallback.
                    chiffreControle = ligne[3].ToString().Substring(5, 1);
                    if (chiffreControle != "0")
                    {
                        AnoDataSet.ERREURRow newErreur6Row = _anoLog.ERREUR.NewERREURRow();
                        newErreur6Row.NumSejour = chEJSejour;
                        newErreur6Row.NumSequentiel = ligne[4].ToString();
                        switch (chiffreControle)
                        {
                            case "1":
                                newErreur6Row.LibCodeRetour = Message.CODE_RETOUR_61;
                                newErreur6Row.NumControl = 6;
                                nbErreur6 = nbErreur6 + 1;
                                break;
                            default:
                                if (chiffreControle == NativeInterop.NativeHelper.DecryptString(16326))
                                {
                                    newErreur6Row.LibCodeRetour = Message.CODE_RETOUR_9;
                                    newErreur6Row.NumControl = 6;
                                    nbErreur6 = nbErreur6 + 1;
                                }
                                break;
                        }
                        _anoLog.ERREUR.Rows.Add(newErreur6Row);
                    }
                }

                // The counts are set only now, once every row has been seen, so each one is the
                // total for the whole result.
                newTypeErreurRow1.NbErreur = nbErreur1;
                newTypeErreurRow2.NbErreur = nbErreur2;
                newTypeErreurRow3.NbErreur = nbErreur3;
                newTypeErreurRow4.NbErreur = nbErreur4;
                newTypeErreurRow5.NbErreur = nbErreur5;
                newTypeErreurRow6.NbErreur = nbErreur6;

                // Added in control order 1 to 6, after the ERREUR rows.
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow1);
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow2);
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow3);
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow4);
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow5);
                _anoLog.TYPE_ERREUR.Rows.Add(newTypeErreurRow6);

                // The file name is chaineRepTrav, then the configured log name, then a suffix from
                // NativeHelper.DecryptString. IgnoreSchema writes only the data, with no inline
                // XSD.
                _anoLog.WriteXml(chaineRepTrav + System.Configuration.ConfigurationSettings.AppSettings["TRACES.AnoHosp_FichierMoteurLog"] + NativeInterop.NativeHelper.DecryptString(16360), System.Data.XmlWriteMode.IgnoreSchema);

                // Set only after the result file and the log are complete, so a failure earlier in
                // this method leaves Moteur.FichierAno unchanged.
                Moteur.FichierAno = chaineResultFile;
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte l'erreur
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.CreationResultat"]);
            }
            finally
            {
                // Runs on success and on failure alike; after a failure, the result file keeps
                // whatever lines were already written.
                if (stWritANOFINAL != null)
                {
                    stWritANOFINAL.Close();
                }
            }
        }

        /// <summary>
        /// Builds the infoSej and TmpTabCor tables and then reports three groups of anomalies: the
        /// RPS rows from SELECT_NOSEJ_SUP_1, the rows from SELECT_IDADMIN_SUP_1, and the HospPMSI
        /// rows from SELECT_NOSEJ_HOSP_PMSI. Between these it deletes rows and removes duplicates
        /// from AnoHosp, and it deletes every HospPMSI row whose number is listed in the third
        /// group. It needs the tables loaded by HospPMSI and AnoHosp.
        /// </summary>
        private void TableSSr()
        {
            // Counts the rows listed in the current group and is reset to zero between groups;
            // zero makes the group report its no-error line.
            int nbLigne = 0;
            try
            {
                // On ecrit dans le rapport
                PivoineManager.RapportChainageSejour(Log.RCS_P3_RAPPORT_CHAINAGE_SEJOUR);

                // On cree la table infoSej avant de commencer
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_INFOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableInfoSej"]);
                }

                if (!GestionBase.Insertion(Requete.INSERTION_INFOSEJ_TABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionValeurDernierSsrNational1"]);
                }

                // Creation de l'index sur noSej
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_NOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexInfoSejNoSej"]);
                }

                // Creation de la table temp
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_TMPTABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableTempTabCor"]);
                }

                // Insertion dans la table temp de la table infoSej
                if (!GestionBase.Insertion(Requete.INSERTION_TMPTABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionInfoSej"]);
                }

                // Creation de l'index sur la table infoSej
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_TMPTABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexInfoSejTmpTabCor"]);
                }

                // Runs after the copy into TmpTabCor and its index, so the copy still holds the
                // rows this delete removes from infoSej.
                if (!GestionBase.Delete(Requete.DELETE_INFOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuprInfoSej"]);
                }

                // RPS même NumSej diff DateEnt
                System.Collections.Generic.List<System.Collections.Generic.List<object>> lignes = GestionBase.Selection(Requete.SELECT_NOSEJ_SUP_1);

                // The header is always written, followed by one line per row and, when there are
                // no rows, the no-error line.
                PivoineManager.RapportChainageSejour(Log.RCS_P3_RPS_MEME_NUMSEJ_DATEDIF);
                foreach (System.Collections.Generic.List<object> ligne in lignes)
                {
                    nbLigne = nbLigne + 1;
                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF, ligne[0].ToString()));
                }

                if (nbLigne == 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);
                }

                nbLigne = 0;

                // Read before the index and delete steps below, so every offending row is listed
                // even though DELETE_ANOHOSP_IDADMIN then changes AnoHosp.
                System.Collections.Generic.List<System.Collections.Generic.List<object>> lignes2 = GestionBase.Selection(Requete.SELECT_IDADMIN_SUP_1);

                // Meme NumAdmi mais PatientID Diff
                PivoineManager.RapportChainageSejour(Log.RCS_P3_ANOHOSP_NUMADM_PATIENTDIF);
                foreach (System.Collections.Generic.List<object> ligne in lignes2)
                {
                    nbLigne = nbLigne + 1;
                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF, ligne[0].ToString()));
                }

                // Creation de l'index sur les champs de travail
                if (!GestionBase.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_IDADMIN))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexIdAdmin"]);
                }

                // Creation de l'index sur les champs de travail
                if (!GestionBase.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_NOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexIdAdmin"]);
                }

                // Runs after the conflicting rows have been reported, so the report still shows
                // what is removed here.
                if (!GestionBase.Delete(Requete.DELETE_ANOHOSP_IDADMIN))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuprAnoHosp"]);
                }

                // Creation de la table temp
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP_TMP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableTempAnoHopsTmp"]);
                }

                // Insertion dans la table AnoHopsTmp de la table AnoHosp
                if (!GestionBase.Insertion(Requete.INSERT_ANO_HOSP_TMP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionAnoHosp"]);
                }

                // Empties AnoHosp completely; its rows now exist only in AnoHospTmp until the
                // reinsert below.
                if (!GestionBase.Delete(Requete.DELETE_ALL_ANO_HOSP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuprAnoHosp"]);
                }

                // Insertion dans la table AnoHosp sans doublons
                if (!GestionBase.Insertion(Requete.INSERT_ANO_HOSP_WO_DOUB))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionAnoHospWithoutDoubleon"]);
                }

                // Still reports the count from the SELECT_IDADMIN_SUP_1 group, which was set
                // before the deduplication steps above.
                if (nbLigne == 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);
                }

                nbLigne = 0;

                // NoSej Diff DateEnt

                System.Collections.Generic.List<System.Collections.Generic.List<object>> lignes3 = GestionBase.Selection(Requete.SELECT_NOSEJ_HOSP_PMSI);

                PivoineManager.RapportChainageSejour(Log.RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF);

                // Every row is reported before any is deleted, so the full list appears even if
                // one of the deletes below fails.
                foreach (System.Collections.Generic.List<object> ligne in lignes3)
                {
                    nbLigne = nbLigne + 1;
                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF, ligne[0].ToString()));
                }

                foreach (System.Collections.Generic.List<object> ligne in lignes3)
                {
                    // The value is put straight into the SQL text, so each single quote is doubled
                    // to keep it inside the quoted literal. One delete runs per listed row.
                    if (!GestionBase.Delete(string.Format(Requete.DELETE_HOSP_PMSI_PAR_NOSEJ, ligne[0].ToString().Replace("'", "''"))))
                    {
                        throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.SuprHospPmsi"]);
                    }
                }

                if (nbLigne == 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);
                }

                nbLigne = 0;
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte l'erreur
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.SsrNational1"]);
            }
        }

        /// <summary>
        /// Creates the AnoPmsi table, indexes AnoHosp, and fills AnoPmsi with INSERT_ANO_PMSI. It
        /// then reports each row returned by SELECT_HOSP_PMSI under the header for numbers missing
        /// from AnoHosp, or the no-error line when there are none. Its tables are read later by
        /// CreerResultat.
        /// </summary>
        private void AnoSsr()
        {
            int nbLigne = 0;
            try
            {
                // On ecrit dans le rapport
                PivoineManager.RapportChainageSejour(Log.RCS_P4_NUMADM_NON_PRESENT_ANOHOSP);

                // Creation de la table temporaire AnoPmsi
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANOPMSI))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.CreationTableTempAnoPmsi"]);
                }

                // Creation de l'index sur la table AnoHosp
                if (!GestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANOHOSP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.IndexAnoHosp"]);
                }

                // Insertion dans la table AnoPmsi
                if (!GestionBase.Insertion(Requete.INSERT_ANO_PMSI))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.InsertionAnoPmsi"]);
                }

                // Read after AnoPmsi is filled, so the rows listed depend on the tables as they
                // are after TableSSr's deletions.
                System.Collections.Generic.List<System.Collections.Generic.List<object>> lignes = GestionBase.Selection(Requete.SELECT_HOSP_PMSI);

                foreach (System.Collections.Generic.List<object> ligne in lignes)
                {
                    nbLigne = nbLigne + 1;
                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP, ligne[0].ToString()));
                }

                if (nbLigne == 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P4_AUCUNE_ERREUR);
                }
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte l'erreur
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.AnoHosp"]);
            }
        }

        /// <summary>
        /// Drops twelve tables one after another through GestionBase.Delete; the first one that
        /// fails stops the sequence and leaves the rest in place.
        /// </summary>
        private void SupprimerTablesTravail()
        {
            // Suppression de la table AnoFinal
            try
            {
                if (!GestionBase.Delete(Requete.DROP_TABLE_ANO_FINAL))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableAnoFinal"]);
                }

                // Suppression de la table AnoHosp
                if (!GestionBase.Delete(Requete.DROP_TABLE_ANO_HOSP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableAnoHosp"]);
                }

                // Suppression de la table AnoHospTmp
                if (!GestionBase.Delete(Requete.DROP_TABLE_ANO_HOSP_TMP))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableAnoHospTmp"]);
                }

                // Suppression de la table AnoPmsi
                if (!GestionBase.Delete(Requete.DROP_TABLE_ANO_PMSI))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableAnoPmsi"]);
                }

                // Suppression de la table HospPMSI
                if (!GestionBase.Delete(Requete.DROP_TABLE_HOSP_PMSI))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableHospPmsi"]);
                }

                // Suppression de la table infoSej
                if (!GestionBase.Delete(Requete.DROP_INFOSEJ))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableInfoSej"]);
                }

                // Suppression de la table des doublons sejours
                if (!GestionBase.Delete(Requete.DROP_RPS))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableRps"]);
                }

                // Suppression de la table des erreurs
                if (!GestionBase.Delete(Requete.DROP_ERR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableErr"]);
                }

                // Suppression de la table VarErr
                if (!GestionBase.Delete(Requete.DROP_VARERR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableVarErr"]);
                }

                // Suppression de la table Var
                if (!GestionBase.Delete(Requete.DROP_VAR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableVar"]);
                }

                // Suppression de la table TabCor
                if (!GestionBase.Delete(Requete.DROP_TABLE_TABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableTabCor"]);
                }

                // Suppression de la table TmpTabCor
                if (!GestionBase.Delete(Requete.DROP_TABLE_TMPTABCOR))
                {
                    throw new System.Exception(ConfigurationManager.AppSettings["MESSAGE.DropTableTmpTabCor"]);
                }
            }
            catch (System.Exception e)
            {
                // Wrapped with the SqlSuppressionTable message; CreerANO then wraps it again.
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.SqlSuppressionTable"]);
            }
        }

        /// <summary>
        /// The one public entry point: it writes the report header and then runs the six steps in a
        /// fixed order, because each step reads the tables built by those before it. The work
        /// tables are dropped only if every step succeeds, so after a failure they remain in the
        /// database.
        /// </summary>
        public void CreerANO()
        {
            // Any exception is wrapped again with the Chainage message. A step failure therefore
            // arrives nested two levels deep, except the missing-file exceptions, which are
            // wrapped only here.
            try
            {
                // On ecrit la ligne d'entete dans le rapport
                PivoineManager.RapportChainageSejour(string.Format(Log.ENTETE_RAPPORT_CHAINAGE_SEJOUR, System.DateTime.Now.ToString()));

                // On prepare les fichier pour INFOSej, sinon les requetes bloquent
                HospPMSI();

                // On prepare les fichier pour TABCOR, sinon les requetes bloquent
                AnoHosp();

                // Le premier fichier est pret, on cree la table INFOSEJ
                TableSSr();

                // On prepare et on croise les fichiers restants hormis le premier deja traite
                AnoSsr();

                // On cree le resultat
                CreerResultat();

                // enfin on efface les tables temporaires
                SupprimerTablesTravail();
            }
            catch (System.Exception e)
            {
                // On a eu un pb, on remonte l'erreur
                throw new Quatevia.PIVOINE.COMMON.PivoineException((e.Message), e, ConfigurationManager.AppSettings["MESSAGE.Chainage"]);
            }
        }
    }
}
