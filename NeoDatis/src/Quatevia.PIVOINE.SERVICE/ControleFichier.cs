/*
 * Checks a fixed-width RPS or RPA file line by line and sorts each non-blank line into the
 * accepted or rejected list. A line first passes a preliminary check (length equal to the format
 * length, then the period date), and only then a field-by-field check through
 * FormatFichier.ControlerChamp. Each error goes both to a report delegate and to the Erreurs
 * table, and three summary lines go to RapportPreliminaire at the end. A delegate or Erreurs left
 * null throws NullReferenceException when used. Counters and lists are never reset, so a second
 * call adds to the first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Contrôle d'un fichier RPS ou RPA, ligne par ligne : contrôle préliminaire (longueur, date dans la période),
    /// puis contrôle du format de chaque champ
    /// </summary>
    internal class ControleFichier
    {
        private List<string> _lignesAcceptees = new List<string>();
        private List<string> _lignesRejetees = new List<string>();
        private int _nbLues;
        private int _nbVides;

        /// <summary>Rapport des erreurs préliminaires (numéro de ligne, motif)</summary>
        public Action<string> RapportListe;

        /// <summary>Rapport des erreurs de format (numéro de ligne, champ, motif)</summary>
        public Action<string> RapportFormat;

        /// <summary>Enregistrements en erreur de format</summary>
        public Action<string> EnregistrementFormat;

        /// <summary>Rapport préliminaire (fichier, période, décompte des lignes)</summary>
        public Action<string> RapportPreliminaire;

        /// <summary>Table de contrôle : une ligne par erreur (numéro de ligne, champ, libellé, enregistrement)</summary>
        public ControleDataTable Erreurs;

        public List<string> LignesAcceptees
        {
            get { return _lignesAcceptees; }
        }

        public List<string> LignesRejetees
        {
            get { return _lignesRejetees; }
        }

        public int NbLues
        {
            get { return _nbLues; }
        }

        public int NbVides
        {
            get { return _nbVides; }
        }

        public void Controler(string fichier, FormatFichier format, string champPeriode, DateTime debut, DateTime fin)
        {
            using (StreamReader lecteur = new StreamReader(fichier, Encoding.Default))
            {
                string ligne;
                while ((ligne = lecteur.ReadLine()) != null)
                {
                    // This is incremented before the blank test so report line numbers match
                    // positions in the file; after one call, NbLues equals accepted plus rejected
                    // plus blank lines.
                    _nbLues++;
                    if (ligne.Trim().Length == 0)
                    {
                        _nbVides++;
                        continue;
                    }

                    // Contrôle préliminaire
                    string champ = string.Empty;
                    string erreur = null;
                    // Example: if the format's field sizes add up to 120, a 118-character line is
                    // rejected here and its fields are never checked.
                    if (ligne.Length != format.Longueur)
                    {
                        erreur = string.Format(Message.ERREUR_101, ligne.Length, format.Longueur);
                    }
                    else
                    {
                        DateTime date;
                        string valeur = format.Valeur(ligne, champPeriode);
                        // A value that does not parse as ddMMyyyy passes this step and is left to
                        // the field checks. The bounds are inclusive, so a date equal to debut or
                        // fin is accepted.
                        if (DateTime.TryParseExact(valeur, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) && (date < debut || date > fin))
                        {
                            // champ stays empty for a length error, because no single field is at
                            // fault.
                            champ = champPeriode;
                            erreur = string.Format(Log.ERR_PERIODE, valeur, champPeriode, debut.ToString("dd/MM/yyyy"), fin.ToString("dd/MM/yyyy"));
                        }
                    }

                    if (erreur != null)
                    {
                        RapportListe(string.Format(Log.LIGNE_ERREUR_PRELIMINAIRE, _nbLues, erreur));
                        Erreurs.AddControleRow(_nbLues, champ, erreur, ligne);
                        _lignesRejetees.Add(ligne);
                        continue;
                    }

                    // Contrôle du format, champ par champ
                    bool formatOk = true;
                    // Every field is checked even after a failure, so one line can yield several
                    // report lines and table rows but is rejected only once.
                    foreach (CChampFmtFic champFormat in format.Champs)
                    {
                        // ControlerChamp writes ErrMessage on the shared field object, so it is
                        // read right away, before the next check overwrites it.
                        if (!FormatFichier.ControlerChamp(champFormat, format.Valeur(ligne, champFormat.NomChamp)))
                        {
                            formatOk = false;
                            RapportFormat(string.Format(Log.LIGNE_ERREUR_FORMAT, _nbLues, champFormat.NomChamp, champFormat.ErrMessage));
                            Erreurs.AddControleRow(_nbLues, champFormat.NomChamp, champFormat.ErrMessage, ligne);
                        }
                    }

                    if (formatOk)
                    {
                        _lignesAcceptees.Add(ligne);
                    }
                    else
                    {
                        // Only format failures reach EnregistrementFormat; preliminary rejections
                        // do not.
                        EnregistrementFormat(ligne);
                        _lignesRejetees.Add(ligne);
                    }
                }
            }

            RapportPreliminaire(string.Format(Log.RAPPORT_PRELIMINAIRE_FICHIER, fichier));
            RapportPreliminaire(string.Format(Log.RAPPORT_PRELIMINAIRE_PERIODE, debut.ToString("dd/MM/yyyy"), fin.ToString("dd/MM/yyyy")));
            RapportPreliminaire(string.Format(Log.RAPPORT_PRELIMINAIRE_NB, _nbLues, _lignesAcceptees.Count, _lignesRejetees.Count, _nbVides));
        }
    }
}
