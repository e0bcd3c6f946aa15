/*
 * Static helpers for a Windows Forms program: file housekeeping, date checks, reading the year and
 * period chosen on screen, and fixed-width line normalisation. Most file helpers swallow
 * exceptions and either return false or show a warning box, so callers see a result, not an error.
 * The normalisation entry points read a file line by line and upper-case each line. Each line goes
 * through MiseEnNormalisationLigne, which asks InitPlages for the column layout matching a type
 * code. Each column listed in that layout is trimmed and re-padded in place. RecuperePeriode
 * writes the chosen year and period into static Moteur properties, which other code then reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quatevia.Pmsi.Pivoine.Metier.Securite;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
namespace Quatevia.Pmsi.Pivoine.Metier.Utilite
{
   public  class Util
    {

        /// <summary>
        /// SUPPRESSION D'UN FICHIER
        /// </summary>
        /// <param name="fic">path</param>
        public static void Suppr(string fic)
        {

            try
            {
                // The FileInfo constructor throws on a null or malformed path; the catch turns
                // that into a warning box, as it does for a failed delete.
                System.IO.FileInfo f = new System.IO.FileInfo(fic);

                // A missing file is not an error: nothing is deleted and no message appears.
                if (f.Exists)
                {
                    f.Delete();
                }

            }
            catch
            {
                MessageBox.Show("Impossible de supprimer le fichier : " + fic, "UTILISATION FICHIER", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        /// <summary>
        /// Verifier si le fichier existe
        /// </summary>
        public static bool ExisteFichier(string sPathFic)
        {
            try
            {
                // Any exception, such as from a null or badly formed path, is caught below and
                // reported as "does not exist".
                System.IO.FileInfo f = new System.IO.FileInfo(sPathFic);

                if (f.Exists)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// COPIE D'UN FICHIER SOURCE VERS UN FICHIER DESTINATION
        /// </summary>
        public static bool CopieFichier(String sPath1, String sPath2)
        {
            try
            {
                // A missing source returns false without touching the destination.
                if (Util.ExisteFichier(sPath1))
                {
                    if (Util.ExisteFichier(sPath2))
                    {
                        // Suppr reports its own failure in a message box and does not throw, so
                        // the copy below still runs and its overwrite flag is what finally
                        // replaces the destination.
                        Util.Suppr(sPath2);
                    }
                    System.IO.File.Copy(sPath1, sPath2, true);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Recuperer la date sous forme de chaine YYYYMMDDHHMMSS
        /// </summary>
        public static string CalculChaineDateHeureTraitement()
        {
            // Builds a 14-character timestamp: year, month, day, hour, minute, second. The time at
            // 9:05:03 gives "090503" at the end.
            char[] separateurs = { '/', ':' };
            DateTime d = DateTime.Now;

            // The invariant culture and fixed pattern always give day, month and year as parts 0,
            // 1 and 2 after splitting on '/'. That lets the return line reorder them as year,
            // month, day.
            string[] dd = d.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture).Split(separateurs);

            return dd[2].PadLeft(4, '0') + dd[1].PadLeft(2, '0') + dd[0].PadLeft(2, '0')
                                  + d.Hour.ToString().PadLeft(2, '0') + d.Minute.ToString().PadLeft(2, '0') + d.Second.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// AFFICHE UN FICHIER
        /// </summary>
        /// <param name="fic">path</param>
        public static void Affiche(String fic)
        {

            try
            {
                if (ExisteFichier(fic))
                {
                    // Process.Start on a file path opens it with whatever program the system
                    // associates with its type.
                    System.Diagnostics.Process.Start(fic);
                }
                else
                {
                    // The not-found message does not include the path; the catch below does.
                    MessageBox.Show("le fichier : \n Est introuvable dans le répertoire / configuration !!", "AFFICHAGE DU FICHIER", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            catch
            {
                MessageBox.Show("Le fichier : " + fic, "AFFICHAGE DU FICHIER", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        /// <summary>
        /// RENOMMER UN FICHIER
        /// </summary>
        public static bool Rename(string ficSource, string ficDest)
        {
            try
            {
                // Done as copy then delete rather than a move, so the destination is replaced
                // whatever already sits there.
                if (System.IO.File.Exists(ficSource))
                {
                    // A failed delete here only shows a warning; the overwriting copy on the next
                    // line is still attempted.
                    Util.Suppr(ficDest);
                    System.IO.File.Copy(ficSource, ficDest, true);
                    // If this delete fails, the method returns false even though the destination
                    // copy already exists, leaving both files in place.
                    System.IO.File.Delete(ficSource);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        ///<summary>
        /// Supprimer les fichiers temporaires
        /// </summary> 
        public static void SuppressionFichiersTemporaires(string sPath)
        {
            // Paths are built by plain string concatenation, not Path.Combine, so any separator
            // must already be present in sPath or in the constant names. Each deletion is
            // independent: a failure shows a warning and the rest still run.
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_FINESS1);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_FINESS);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_MEMSEJ);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_META);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_MEMPMSI);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RETOUR);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RSA);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RAPSER);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RSF);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_PATHO);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_CONTROLE);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RAPA);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_RAPSV);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CR_VALO);
            Util.Suppr(sPath + MonConstante.fichier_quatevia.CC_MAJOR);

        }
        /// <summary>
        /// Supprimer les fichiers d'un répertoire
        /// </summary> 
        public static void SupprimeFichiers(string sDir)
        {
            // These lines sit outside the try, so a missing or unreadable directory throws to the
            // caller instead of showing the message.
            DirectoryInfo dir = new DirectoryInfo(sDir);
            FileInfo[] files = dir.GetFiles();

            try
            {
                // Only the directory's own files are deleted, not subdirectories. The first
                // failure stops the loop, and files deleted before it stay deleted.
                for (int i = 0; i < files.Length; i++)
                    files[i].Delete();
            }
            catch (Exception)
            {
                MessageBox.Show("Erreur dans la suppression du répertoire :" + dir.Name);
            }
        }

        /// <summary>
        /// Écrit le contenu du fichier en paramètre dans le StreamWriter
        /// </summary>
        public static void ConcatFic(string sNomFic, System.IO.StreamWriter swFic)
        {
            if (System.IO.File.Exists(sNomFic))
            {
                // The file is read with the system's default ANSI code page, as the normalisation
                // methods also do.
                using (StreamReader srFic = new StreamReader(sNomFic, Encoding.Default))
                {
                    // WriteLine adds a line break after the whole content. A source that already
                    // ends with a line break therefore leaves an empty line in the output.
                    swFic.WriteLine(srFic.ReadToEnd() );
                }
            }
        }

        /// <summary>
        /// Vérifier si le fichier est vide
        /// </summary>
        public static bool TestFichierVide(string cheminFichier)
        {
            // The file counts as empty when its first read finds no character. A missing or
            // unreadable file throws to the caller; it is not reported as empty.
            StreamReader sr = null;
            bool retour = true;
            try
            {
                sr = new StreamReader(cheminFichier);
                if (sr.Peek() != -1)
                {
                    retour = false;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The reader is closed on both paths, including when the exception is rethrown.
                if (sr != null)
                    sr.Close();
            }
            return retour;
        }//fin de méthode

        /// <summary>
        /// Vérifie si une chaine ressemble à une date au format DD/MM/YYYY
        /// </summary>
        public static bool IsDate(string laDate)
        {
            try
            {
                // ParseExact with "dd/MM/yyyy" needs the whole string to match the pattern
                // exactly, with '/' separators. A null, empty or differently shaped string throws
                // and gives false.
                CultureInfo provider = new CultureInfo("fr-FR", true);
                DateTime.ParseExact(laDate, "dd/MM/yyyy", provider, DateTimeStyles.None);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Vérifie si la date de fin d'une plage est bien supérieure à celle de début
        /// </summary>
        public static bool ControlePeriode(string dateDebut, string dateFin)
        {
            try
            {
                DateTime dd;
                DateTime df;
                CultureInfo provider = new CultureInfo("fr-FR", true);
                dd = DateTime.ParseExact(dateDebut, "dd/MM/yyyy", provider, DateTimeStyles.None);
                df = DateTime.ParseExact(dateFin, "dd/MM/yyyy", provider, DateTimeStyles.None);
                // Compare > 0 means the start is after the end, so a range whose two dates are
                // equal is accepted. Either date failing to parse also gives false, through the
                // catch.
                if (DateTime.Compare(dd, df) > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
             }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Modifie le fichier passé en paramètre pour sa mise en normalisation
        /// </summary>
        public static void MiseEnNormalisation(string ficEnt, string ficSor, string message)
        {
            
            StreamReader fe = null;
            StreamWriter fw = null;
            string ligne = string.Empty;
            try
            {
                // One builder is shared by every line of the file and cleared before each use, so
                // it is reused instead of being allocated per field.
                StringBuilder sbAux = new StringBuilder();
                fe = new StreamReader(ficEnt, Encoding.Default);
                fw = new StreamWriter(ficSor, false, Encoding.Default);
                while ((ligne = fe.ReadLine()) != null) 
                {
                    // The type code is the first three characters of the line, taken from the
                    // original text rather than the upper-cased one, so matching against the
                    // installation constants is case-sensitive. Lines shorter than three
                    // characters are padded with spaces first, so Substring cannot fail.
                    fw.WriteLine(MiseEnNormalisationLigne(ligne.ToUpper(), ligne.PadRight(3).Substring(0, 3), sbAux));
                }
            }
            catch (Exception ex)
            {
                // Any read or write failure is wrapped with a generic message; the original
                // exception is kept as the inner exception.
                throw new Exception("Une erreur systeme est survenue lors de la mise en normalisation", ex);
            }
            finally
            {
                if (fe != null)
                    fe.Close();
                if (fw != null)
                    fw.Close();
            }
        }//fin de méthode

        /// <summary>
        /// Modifie le fichier passé en paramètre pour sa mise en normalisation
        /// </summary>
        public static void MiseEnNormalisationHPP(string ficEnt, string ficSor, string message)
        {

            StreamReader fe = null;
            StreamWriter fw = null;
            string ligne = string.Empty;
            try
            {
                StringBuilder sbAux = new StringBuilder();
                fe = new StreamReader(ficEnt, Encoding.Default);
                fw = new StreamWriter(ficSor, false, Encoding.Default);
                while ((ligne = fe.ReadLine()) != null)
                {
                    // Every line uses the same fixed type code, so the column layout only applies
                    // if that code equals one of the cases in InitPlages; otherwise lines are only
                    // upper-cased.
                    fw.WriteLine(MiseEnNormalisationLigne(ligne.ToUpper(), "HPP", sbAux));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur systeme est survenue lors de la mise en normalisation", ex);
            }
            finally
            {
                if (fe != null)
                    fe.Close();
                if (fw != null)
                    fw.Close();
            }
        }//fin de méthode

        /// <summary>
        /// Modifie le fichier passé en paramètre pour sa mise en normalisation
        /// </summary>
        public static void MiseEnNormalisationANOHOSP(string ficEnt, string ficSor, string message)
        {

            StreamReader fe = null;
            StreamWriter fw = null;
            string ligne = string.Empty;
            try
            {
                StringBuilder sbAux = new StringBuilder();
                fe = new StreamReader(ficEnt, Encoding.Default);
                fw = new StreamWriter(ficSor, false, Encoding.Default);
                while ((ligne = fe.ReadLine()) != null)
                {
                    // Same as the HPP variant, but with the "ANOHOSP" type code for every line.
                    fw.WriteLine(MiseEnNormalisationLigne(ligne.ToUpper(), "ANOHOSP", sbAux));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur systeme est survenue lors de la mise en normalisation", ex);
            }
            finally
            {
                if (fe != null)
                    fe.Close();
                if (fw != null)
                    fw.Close();
            }
        }//fin de méthode

        /// <summary>
        /// Modifie la ligne en paramètre pour la normaliser
        /// </summary>
        static string MiseEnNormalisationLigne(string ligne, string type, StringBuilder sbAux)
        {
            List<FixedField> OReferences = new List<FixedField>();
            try
            {
                // An unmatched type gives an empty list, so the loop is skipped and the
                // upper-cased line is returned unchanged.
                OReferences = InitPlages(type, OReferences);

                sbAux.Remove(0, sbAux.Length);
                foreach (FixedField OReference in OReferences)
                {
                    if (OReference == null)
                    {
                        return ligne;
                    }
                    sbAux.Remove(0, sbAux.Length);
                    // The line is rebuilt as prefix, then the re-padded field, then the suffix.
                    // The field is cut at exactly Length characters and Trim can only shorten it,
                    // so padding brings it back to Length. Line length is therefore kept, and the
                    // offsets of later fields stay valid.
                    sbAux.Append(ligne.Substring(0, OReference.Start));
                    if (OReference.Justification == FixedField.Alignment.GAUCHE)
                    {
                        // Left justification moves the text to the start of the field. For
                        // example, "  AB" in a 4-wide field becomes "AB  ".
                        sbAux.Append(ligne.Substring(OReference.Start, OReference.Length).Trim().PadRight(OReference.Length, OReference.PadChar));
                    }
                    if (OReference.Justification == FixedField.Alignment.DROITE)
                    {
                        // Right justification moves it to the end: "12  " in a 4-wide field
                        // becomes "  12".
                        sbAux.Append(ligne.Substring(OReference.Start, OReference.Length).Trim().PadLeft(OReference.Length, OReference.PadChar));
                    }

                    sbAux.Append(ligne.Substring(OReference.Start + OReference.Length));
                    ligne = sbAux.ToString();
                }
                return ligne;
            }
            catch
            {
                // A line too short for a field makes Substring throw. The fields already rewritten
                // stay in ligne, and the rest of the line is returned as it is.
                return ligne;
            }
            finally
            {
                OReferences = null;
            }
        }//fin de méthode

        /// <summary>
        /// Renvoi les références utilisées pour la mise en normalisation
        /// </summary>
        /// <param name="type">code du format de la ligne</param>
        /// <param name="OReferences"></param>
        static List<FixedField> InitPlages(string type, List<FixedField> OReferences)
        {
            // Returns, in the order they are applied, the column layouts for a type code. Each
            // field sets a start offset (zero-based), a width, a justification and a pad
            // character. The list is cleared before being refilled.
            try
            {
                switch (type)
                {
                    case MonConstante.installation.val2009:
                    case MonConstante.installation.val2010:
                    case MonConstante.installation.val2011:
                    case MonConstante.installation.val2012:
                        OReferences.Clear();
                        //Le NAM
                        FixedField OReferenceNAM = new FixedField();
                        FixedField OReferenceDNN = new FixedField();
                        FixedField OReferenceNAI = new FixedField();
                        // Covers columns 105 to 108, right-justified.
                        OReferenceDNN.Start = 105;
                        OReferenceDNN.Length = 4;
                        OReferenceDNN.Justification = FixedField.Alignment.DROITE;
                        OReferenceDNN.PadChar = ' ';
                        // Covers columns 158 to 161, right-justified.
                        OReferenceNAI.Start = 158;
                        OReferenceNAI.Length = 4;
                        OReferenceNAI.Justification = FixedField.Alignment.DROITE;
                        OReferenceNAI.PadChar = ' ';
                        OReferences.Add(OReferenceNAM);
                        OReferences.Add(OReferenceDNN);
                        OReferences.Add(OReferenceNAI);
                        //Les VLETTR
                        FixedField OReferenceVLE = new FixedField();
                        // Covers columns 41 to 60, right after the default field, so the two do
                        // not overlap.
                        OReferenceVLE.Start = 41;
                        OReferenceVLE.Length = 20;
                        OReferenceVLE.Justification = FixedField.Alignment.GAUCHE;
                        OReferenceVLE.PadChar = ' ';
                        OReferences.Add(OReferenceVLE);
                        break;
                    case MonConstante.installation.val2013:
                    case MonConstante.installation.val2014:
                        OReferences.Clear();
                        //Le NAM
                        FixedField OReferenceNAM2 = new FixedField();
                        FixedField OReferenceDNN2 = new FixedField();
                        OReferenceDNN2.Start = 105;
                        OReferenceDNN2.Length = 4;
                        OReferenceDNN2.Justification = FixedField.Alignment.DROITE;
                        OReferenceDNN2.PadChar = ' ';
                        FixedField OReferenceNAI2 = new FixedField();
                        OReferenceNAI2.Start = 158;
                        OReferenceNAI2.Length = 4;
                        OReferenceNAI2.Justification = FixedField.Alignment.DROITE;
                        OReferenceNAI2.PadChar = ' ';
                        OReferences.Add(OReferenceNAM2);
                        OReferences.Add(OReferenceDNN2);
                        OReferences.Add(OReferenceNAI2);
                        FixedField OReferenceVLE2 = new FixedField();
                        // Same layout as the earlier years, except this field is 9 wide (columns
                        // 41 to 49) and right-justified instead of left-justified.
                        OReferenceVLE2.Start = 41;
                        OReferenceVLE2.Length = 9;
                        OReferenceVLE2.Justification = FixedField.Alignment.DROITE;
                        OReferenceVLE2.PadChar = ' ';
                        OReferences.Add(OReferenceVLE2);
                        break;
                    case MonConstante.installation.val2015:
                        OReferences.Clear();
                        FixedField OReferenceChamp1 = new FixedField();
                        // Two adjacent left-justified 20-wide fields: columns 0 to 19 and 20 to
                        // 39.
                        OReferenceChamp1.Start = 0;
                        OReferenceChamp1.Length = 20;
                        OReferenceChamp1.Justification = FixedField.Alignment.GAUCHE;
                        OReferenceChamp1.PadChar = ' ';
                        OReferences.Add(OReferenceChamp1);
                        FixedField OReferenceChamp2 = new FixedField();
                        OReferenceChamp2.Start = 20;
                        OReferenceChamp2.Length = 20;
                        OReferenceChamp2.Justification = FixedField.Alignment.GAUCHE;
                        OReferenceChamp2.PadChar = ' ';
                        OReferences.Add(OReferenceChamp2);
                        break;
                    case MonConstante.installation.val2016:
                        OReferences.Clear();
                        FixedField OReferenceChamp3 = new FixedField();
                        // A single left-justified field over columns 37 to 56.
                        OReferenceChamp3.Start = 37;
                        OReferenceChamp3.Length = 20;
                        OReferenceChamp3.Justification = FixedField.Alignment.GAUCHE;
                        OReferenceChamp3.PadChar = ' ';
                        OReferences.Add(OReferenceChamp3);
                        break;
                    default:
                        break;
                }
                return OReferences;
            }
            catch
            {
                return OReferences;
            }
        }//fin de méthode

        /// <summary>
        /// Describes one fixed-width column of a line for MiseEnNormalisationLigne. Start is a
        /// zero-based character offset, Length is the column width, and PadChar fills the side
        /// opposite the justification.
        /// </summary>
        private class FixedField
        {
            public enum Alignment
            {
                GAUCHE = 0,
                DROITE = 1
            }

            public int Start;
            public int Length;
            public Alignment Justification;
            public char PadChar;

            /// <summary>
            /// These defaults describe columns 21 to 40, left-justified, space padded; InitPlages
            /// relies on them for fields it creates without setting anything.
            /// </summary>
            public FixedField()
            {
                Start = 21;
                Length = 20;
                Justification = Alignment.GAUCHE;
                PadChar = ' ';
            }
        }

        /// <summary>
        /// Récupération de l'année et de la période en fonction de la méthode de saisie
        /// </summary>
        public static bool RecuperePeriode(ComboBox cbAnnee, ComboBox cbPeriode)
        {
            string text;
            string erreur;
            int indexCombo;
            try
            {
                #region Recuperer les paramètres annee et periode
                // Only a blank year or no selected period gives false here; the year text itself
                // is not validated as a number.
                text = cbAnnee.Text.Trim();
                indexCombo = cbPeriode.SelectedIndex;
                if (text == string.Empty || indexCombo < 0)
                {
                    return false;
                }
                else
                {
                    Moteur.ChaineAnnee = text;
                    // The period is the selected index plus one, modulo 13. Index 0 gives "1" and
                    // index 11 gives "12"; index 12, a thirteenth entry if the list has one, gives
                    // "0".
                    Moteur.ChainePeriode = Convert.ToString((indexCombo + 1) % 13);
                    // Uses the already-stored ChaineNoFiness and the year just assigned, so it
                    // must come after ChaineAnnee is set. With the year text "X" and index 2 the
                    // result is ChaineNoFiness + "_X_3".
                    Moteur.ChaineRacineNomTraitement = Moteur.ChaineNoFiness + "_" + Moteur.ChaineAnnee + "_" + Moteur.ChainePeriode;
                    return true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                #region Formater et afficher le message d'erreur
                //Création de la chaîne permettant de décrire tous les exceptions sur une seule chaîne.
                // Initialisation du message d'exception
                erreur = "La période renseignée n'est pas valide"
                    + "\nPour mener à bien le traitement merci de saisir dans les zones:"
                    + "\n- Zone 'Période' : le mois pour lequel les contrôles doivent être exécutés";
                // The help text is shown together with the exception's own message, followed by a
                // false return; callers never receive the exception.
                erreur += "\n- Zone 'Année' : l'année correspondant à la période indiquée";
                // Concaténation du message de l'erreur
                erreur = erreur + Environment.NewLine + Environment.NewLine + ex.Message;
                // Affichage du message
                MessageBox.Show(erreur, "Controle des fichiers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
                #endregion
            }
        }
    }
}
