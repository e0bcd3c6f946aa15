using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Format d'un fichier à longueur fixe (Reference\RPS.fmt, Reference\RPA.fmt) :
    /// un champ par ligne, NomChamp;Taille;TypeCtl;RefCtl;TailleRefCtl;Cadrage;Optionnel
    /// </summary>
    internal class FormatFichier
    {
        private List<CChampFmtFic> _champs = new List<CChampFmtFic>();
        private int _longueur;

        public FormatFichier(string cheminFormat)
        {
            foreach (string ligne in File.ReadAllLines(cheminFormat, Encoding.Default))
            {
                if (ligne.Trim().Length == 0)
                {
                    continue;
                }

                // Each non-blank line needs seven ;-separated zones and an integer Taille,
                // otherwise the constructor throws.
                string[] zones = ligne.Split(';');
                CChampFmtFic champ = new CChampFmtFic();
                champ.NomChamp = zones[0].Trim();
                champ.Taille = int.Parse(zones[1].Trim());
                champ.TypeCtl = zones[2].Trim().ToUpper();
                champ.RefCtl = zones[3].Trim();
                // An empty TailleRefCtl gives 0, with which a V field matches no value. An empty
                // Cadrage means right alignment.
                champ.TailleRefCtl = zones[4].Trim().Length == 0 ? 0 : int.Parse(zones[4].Trim());
                champ.Cadrage = zones[5].Trim().Length == 0 ? "R" : zones[5].Trim().ToUpper();
                champ.Optionnel = zones[6].Trim().ToLower() == "true";
                _champs.Add(champ);
                // Record length is the sum of the field sizes, for example 8 + 20 + 2 = 30.
                _longueur += champ.Taille;
            }
        }

        /// <summary>
        /// Les champs, dans l'ordre de l'enregistrement
        /// </summary>
        public List<CChampFmtFic> Champs
        {
            get { return _champs; }
        }

        /// <summary>
        /// Longueur d'un enregistrement
        /// </summary>
        public int Longueur
        {
            get { return _longueur; }
        }

        /// <summary>
        /// Position (à partir de 0) du champ dans l'enregistrement
        /// </summary>
        public int Position(string nomChamp)
        {
            // The offset is the sum of the preceding sizes: with sizes 8, 20, 2 the third field
            // starts at 28. With a duplicate name the first match wins, and an unknown name
            // throws.
            int position = 0;
            foreach (CChampFmtFic champ in _champs)
            {
                if (champ.NomChamp == nomChamp)
                {
                    return position;
                }
                position += champ.Taille;
            }

            throw new ArgumentException("Champ absent du format : " + nomChamp);
        }

        private CChampFmtFic Champ(string nomChamp)
        {
            return _champs.Find(delegate (CChampFmtFic c) { return c.NomChamp == nomChamp; });
        }

        /// <summary>
        /// Valeur (non retaillée) du champ dans l'enregistrement
        /// </summary>
        public string Valeur(string ligne, string nomChamp)
        {
            // Position is evaluated before Champ, so an unknown name throws ArgumentException here
            // rather than dereferencing null.
            return ligne.Substring(Position(nomChamp), Champ(nomChamp).Taille);
        }

        /// <summary>
        /// Enregistrement dont le champ est remplacé par la valeur, cadrée selon le format (L à gauche, R à droite)
        /// </summary>
        public string Remplacer(string ligne, string nomChamp, string valeur)
        {
            CChampFmtFic champ = Champ(nomChamp);
            // Padding then truncation keeps the record length. With Taille 5, "AB" right-aligned
            // gives "   AB", and "ABCDEFG" keeps "ABCDE".
            string cadree = champ.Cadrage == "L" ? valeur.PadRight(champ.Taille) : valeur.PadLeft(champ.Taille);
            return ligne.Substring(0, Position(nomChamp)) + cadree.Substring(0, champ.Taille) + ligne.Substring(Position(nomChamp) + champ.Taille);
        }

        /// <summary>
        /// Contrôle d'un champ selon son type ; en cas d'erreur, renseigne son ErrMessage et rend false
        /// </summary>
        public static bool ControlerChamp(CChampFmtFic champ, string valeur)
        {
            // The same CChampFmtFic is reused for every line, so the message from the previous
            // call is cleared first.
            champ.ErrMessage = string.Empty;
            // A blank value skips the type check: it is accepted if the field is optional and is
            // an error otherwise.
            if (valeur.Trim().Length == 0)
            {
                if (!champ.Optionnel)
                {
                    champ.ErrMessage = string.Format(Log.ERR_CHAMP_OBLIGATOIRE, champ.NomChamp);
                }
                return champ.ErrMessage.Length == 0;
            }

            // A TypeCtl other than N, D or V gets no check beyond the blank test.
            switch (champ.TypeCtl)
            {
                case "N":
                    // Chiffres (cadrés par des blancs)
                    if (!Regex.IsMatch(valeur.Trim(), "^[0-9]+$"))
                    {
                        champ.ErrMessage = string.Format(Log.ERR_CHAMP_NUMERIQUE, champ.NomChamp, valeur);
                    }
                    break;
                case "D":
                    // Date JJMMAAAA
                    if (!Regex.IsMatch(valeur, "^[0-9]{8}$") || !Utils.CtlDatePsy(valeur))
                    {
                        champ.ErrMessage = string.Format(Log.ERR_CHAMP_DATE, champ.NomChamp, valeur);
                    }
                    break;
                case "V":
                    // Une des valeurs de RefCtl, découpée en morceaux de TailleRefCtl caractères
                    bool trouve = false;
                    // RefCtl is read in chunks TailleRefCtl wide, so "010203" with 2 gives 01, 02,
                    // 03, and a trailing partial chunk is ignored. The value is compared
                    // untrimmed, so only chunks as wide as the field can match.
                    for (int i = 0; champ.TailleRefCtl > 0 && i + champ.TailleRefCtl <= champ.RefCtl.Length; i += champ.TailleRefCtl)
                    {
                        if (champ.RefCtl.Substring(i, champ.TailleRefCtl) == valeur)
                        {
                            trouve = true;
                        }
                    }
                    if (!trouve)
                    {
                        champ.ErrMessage = string.Format(Log.ERR_CHAMP_VALEUR, champ.NomChamp, valeur);
                    }
                    break;
            }

            return champ.ErrMessage.Length == 0;
        }

        /// <summary>
        /// Fin de la période : fin du trimestre indexTrimestre + 1, ou 31 décembre pour l'annuel (index 4)
        /// </summary>
        public static DateTime FinPeriode(int annee, int indexTrimestre)
        {
            // Index 0 to 3 gives months 3, 6, 9, 12, and any other index gives December. For
            // example, index 1 gives 30 June.
            int mois = (indexTrimestre >= 0 && indexTrimestre < 4) ? (indexTrimestre + 1) * 3 : 12;
            return new DateTime(annee, mois, DateTime.DaysInMonth(annee, mois));
        }
    }
}
