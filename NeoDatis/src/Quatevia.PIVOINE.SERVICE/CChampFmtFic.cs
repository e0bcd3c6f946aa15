using System;
using System.Data.Common;

namespace Quatevia.PIVOINE.SERVICE
{
    public class CChampFmtFic
    {
        /// <summary>
        /// Nom de champ
        /// </summary>
        public string NomChamp { get; set; }
        /// <summary>
        /// Taille du champ
        /// </summary>
        public int Taille { get; set; }
        /// <summary>
        /// Type de contrôle
        /// </summary>
        public string TypeCtl { get; set; }
        /// <summary>
        /// Reférence de contrôle
        /// </summary>
        public string RefCtl { get; set; }
        /// <summary>
        /// Taille de la référence de controle
        /// </summary>
        public int TailleRefCtl { get; set; }
        /// <summary>
        /// Cadrage d'un champ : L=Left R=Right(par défaut)
        /// </summary>
        public string Cadrage { get; set; }
        /// <summary>
        /// Champ optionnel : true ou false(par défaut)
        /// </summary>
        public bool Optionnel { get; set; }

        /// <summary>
        /// Backing field of ErrMessage, so a write through either one shows in the other.
        /// </summary>
        public string errmess;
        /// <summary>
        /// Message d'erreur
        /// </summary>
        public string ErrMessage { get { return errmess; } set { errmess = value; } }



        public CChampFmtFic()
        {
            // The chained assignment leaves these four strings empty rather than null; Taille and
            // TailleRefCtl stay 0, Optionnel stays false, and the error message stays null.
            NomChamp =
            TypeCtl =
            RefCtl =
            Cadrage = string.Empty;


        }
    }
}
