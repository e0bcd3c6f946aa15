using System;
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Contrôles du fichier RPS : une ligne par erreur
    /// </summary>
    public class dsCtls : DataSet
    {
        private ficrpssDataTable _table;

        public dsCtls()
        {
            DataSetName = "dsCtls";
            _table = new ficrpssDataTable();
            Tables.Add(_table);
        }

        public ficrpssDataTable ficrpss
        {
            get { return _table; }
        }

        public class ficrpssDataTable : DataTable
        {
            public ficrpssDataTable() : base("ficrpss")
            {
                Columns.Add("NumLigne", typeof(int));
                Columns.Add("Champ", typeof(string));
                Columns.Add("Libelle", typeof(string));
                Columns.Add("Enregistrement", typeof(string));
            }

            public ficrpssRow AddficrpssRow(int NumLigne, string Champ, string Libelle, string Enregistrement)
            {
                ficrpssRow ligne = (ficrpssRow)NewRow();
                ligne.NumLigne = NumLigne;
                ligne.Champ = Champ;
                ligne.Libelle = Libelle;
                ligne.Enregistrement = Enregistrement;
                Rows.Add(ligne);
                return ligne;
            }

            protected override Type GetRowType()
            {
                return typeof(ficrpssRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ficrpssRow(builder);
            }
        }

        public class ficrpssRow : DataRow
        {
            internal ficrpssRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int NumLigne
            {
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
}
