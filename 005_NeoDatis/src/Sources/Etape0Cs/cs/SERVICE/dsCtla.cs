using System;
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Contrôles du fichier RPA : une ligne par erreur
    /// </summary>
    public class dsCtla : DataSet
    {
        private ficrpacDataTable _table;

        public dsCtla()
        {
            DataSetName = "dsCtla";
            _table = new ficrpacDataTable();
            Tables.Add(_table);
        }

        public ficrpacDataTable ficrpac
        {
            get { return _table; }
        }

        public class ficrpacDataTable : DataTable
        {
            public ficrpacDataTable() : base("ficrpac")
            {
                Columns.Add("NumLigne", typeof(int));
                Columns.Add("Champ", typeof(string));
                Columns.Add("Libelle", typeof(string));
                Columns.Add("Enregistrement", typeof(string));
            }

            public ficrpacRow AddficrpacRow(int NumLigne, string Champ, string Libelle, string Enregistrement)
            {
                ficrpacRow ligne = (ficrpacRow)NewRow();
                ligne.NumLigne = NumLigne;
                ligne.Champ = Champ;
                ligne.Libelle = Libelle;
                ligne.Enregistrement = Enregistrement;
                Rows.Add(ligne);
                return ligne;
            }

            protected override Type GetRowType()
            {
                return typeof(ficrpacRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ficrpacRow(builder);
            }
        }

        public class ficrpacRow : DataRow
        {
            internal ficrpacRow(DataRowBuilder builder) : base(builder)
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
