/*
 * DataTable of control errors, named by the caller, with four columns and a typed row class. Rows
 * added through AddControleRow have every column set, so the typed getters do not meet DBNull for
 * them.
 */
using System;
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Table des erreurs des contrôles d'un fichier (ficrpss, ficrpac) : une ligne par erreur
    /// </summary>
    public class ControleDataTable : DataTable
    {
        public ControleDataTable(string nomTable) : base(nomTable)
        {
            Columns.Add("NumLigne", typeof(int));
            Columns.Add("Champ", typeof(string));
            Columns.Add("Libelle", typeof(string));
            Columns.Add("Enregistrement", typeof(string));
        }

        /// <summary>
        /// NewRow yields a ControleRow because of the NewRowFromBuilder override; the row is
        /// filled, appended to Rows and returned.
        /// </summary>
        public ControleRow AddControleRow(int NumLigne, string Champ, string Libelle, string Enregistrement)
        {
            ControleRow ligne = (ControleRow)NewRow();
            ligne.NumLigne = NumLigne;
            ligne.Champ = Champ;
            ligne.Libelle = Libelle;
            ligne.Enregistrement = Enregistrement;
            Rows.Add(ligne);
            return ligne;
        }

        protected override Type GetRowType()
        {
            return typeof(ControleRow);
        }

        /// <summary>
        /// NewRow calls this to build each row as a ControleRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ControleRow(builder);
        }
    }

    public class ControleRow : DataRow
    {
        internal ControleRow(DataRowBuilder builder) : base(builder)
        {
        }

        public int NumLigne
        {
            // The int cast throws InvalidCastException if NumLigne holds DBNull; the string
            // properties return null instead.
            get { return (int)this["NumLigne"]; }
            set { this["NumLigne"] = value; }
        }

        public string Champ
        {
            get { return this["Champ"] as string; }
            set { this["Champ"] = value; }
        }

        public string Libelle
        {
            get { return this["Libelle"] as string; }
            set { this["Libelle"] = value; }
        }

        public string Enregistrement
        {
            get { return this["Enregistrement"] as string; }
            set { this["Enregistrement"] = value; }
        }
    }
}
